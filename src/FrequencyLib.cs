using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Frequencies in Hz and the bands the scanner receives.
    /// </summary>
    public static class FrequencyLib
    {
        static readonly uint[,] Bands = {
            { 25000000, 512000000 },
            { 758000000, 824000000 },
            { 849000000, 869000000 },
            { 894000000, 960000000 },
            { 1240000000, 1300000000 },
        };

        public static uint ToUInt32(decimal mhz)
        {
            return (uint)Math.Round(mhz * 1000000m);
        }

        /// <summary>
        /// True inside one of the bands, or for 0 when bAccept0MHz is set.
        /// </summary>
        public static bool IsValidated(uint freq, bool bAccept0MHz)
        {
            if (freq == 0) return bAccept0MHz;
            for (int i = 0; i < Bands.GetLength(0); i++)
            {
                if (Bands[i, 0] <= freq && freq <= Bands[i, 1]) return true;
            }
            return false;
        }

        /// <summary>
        /// The same check on text in MHz; text that is not a number is refused.
        /// </summary>
        public static bool IsValidated(string freq, bool bAccept0MHz)
        {
            decimal mhz;
            return TryParse(freq, out mhz) && IsValidated(ToUInt32(mhz), bAccept0MHz);
        }

        /// <summary>
        /// Only the outer edges count: anything from the lowest to the highest band edge.
        /// </summary>
        public static bool IsInRange(string freq, bool bAccept0MHz)
        {
            decimal mhz;
            if (!TryParse(freq, out mhz)) return false;
            uint hz = ToUInt32(mhz);
            if (hz == 0) return bAccept0MHz;
            return Bands[0, 0] <= hz && hz <= Bands[Bands.GetLength(0) - 1, 1];
        }

        /// <summary>
        /// MHz text whose value in Hz fits a uint, so ToUInt32 can take it.
        /// </summary>
        public static bool TryParse(string freq, out decimal mhz)
        {
            return decimal.TryParse(freq, out mhz) && 0 <= mhz && mhz < 4294;
        }
    }
}
