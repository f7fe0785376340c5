/*
 * Defines three profile list items, each setting a title, a default row and a table of two-string
 * rows on top of ListItme; row order decides which entry the default index names.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The clock and GPS format items of a profile.
    /// </summary>
    public class TimeFormatItme : ListItme
    {
        public TimeFormatItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Time Format";
            // Index 0 makes the 12H row the default.
            DefaultIndex = 0;
            table = new ParameterTable[] {
                new ParameterTable("12H", "12H"),
                new ParameterTable("24H", "24H"),
            };
        }
    }

    /// <summary>
    /// Row order follows LocFormat: degrees, minutes and seconds first, then decimal degrees.
    /// </summary>
    public class GpsFormatItme : ListItme
    {
        public GpsFormatItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "GPS Format";
            // Index 0 picks the DMS row.
            DefaultIndex = 0;
            table = new ParameterTable[] {
                new ParameterTable("DMS", "DMS"),
                new ParameterTable("DEG", "Degrees"),
            };
        }
    }

    /// <summary>
    /// The five GPS baud rates run from 4800 to 57600, and index 0 makes 4800 the default.
    /// </summary>
    public class GpsBaudrateItme : ListItme
    {
        public GpsBaudrateItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "GPS Baud Rate";
            DefaultIndex = 0;
            table = new ParameterTable[] {
                new ParameterTable("4800", "4800"),
                new ParameterTable("9600", "9600"),
                new ParameterTable("19200", "19200"),
                new ParameterTable("38400", "38400"),
                new ParameterTable("57600", "57600"),
            };
        }
    }
}
