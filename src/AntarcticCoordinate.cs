using System;
using System.Globalization;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One latitude or longitude. LocationValue counts millionths of a degree from -90 (latitude)
    /// or -180 (longitude), so it orders the same way the angles do. Files hold signed decimal
    /// degrees; the GUI shows and takes "D MM'SS.hh" and also takes decimal degrees.
    /// </summary>
    public class AntarcticCoordinate
    {
        private bool bLatitude;
        private decimal degree;

        public AntarcticCoordinate(bool bLatitude)
        {
            this.bLatitude = bLatitude;
        }

        private decimal Limit
        {
            get { return bLatitude ? 90m : 180m; }
        }

        public uint LocationValue
        {
            get { return (uint)Math.Round((degree + Limit) * 1000000m); }
        }

        public override string ToString()
        {
            return GpsDms.ToDmsString(degree);
        }
        public string ToDegString()
        {
            return degree.ToString("F6", CultureInfo.InvariantCulture);
        }
        public string ToHpdbString()
        {
            return ToDegString();
        }
        public bool TryParseFromHpdb(string sz)
        {
            decimal d;
            if (decimal.TryParse(sz, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && InRange(d))
            {
                degree = d;
                return true;
            }
            return false;
        }
        public bool TryParse(string sz)
        {
            decimal d;
            if (TryParseGui(sz, out d))
            {
                degree = d;
                return true;
            }
            return false;
        }
        public bool IsValidated(string sz)
        {
            decimal d;
            return TryParseGui(sz, out d);
        }

        private bool TryParseGui(string sz, out decimal d)
        {
            if (GpsDms.TryDmsParse(sz, out d, bLatitude))
            {
                return true;
            }
            return decimal.TryParse(sz, NumberStyles.Float, CultureInfo.InvariantCulture, out d) && InRange(d);
        }
        private bool InRange(decimal d)
        {
            return -Limit <= d && d <= Limit;
        }
    }
}
