namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A three-part version such as "1.02.03"; a leading "V" is allowed when parsing.
    /// </summary>
    public class FirmVersion
    {
        public int Major;
        public int Middle;
        public int Minor;

        /// <summary>
        /// v is always set; text that does not parse gives 0.00.00.
        /// </summary>
        public static bool TryParse(string sz, out FirmVersion v)
        {
            v = new FirmVersion();
            string[] parts = sz.Trim().TrimStart('V', 'v').Split('.');
            int major, middle, minor;
            if (parts.Length == 3 && int.TryParse(parts[0], out major)
                && int.TryParse(parts[1], out middle) && int.TryParse(parts[2], out minor))
            {
                v.Major = major;
                v.Middle = middle;
                v.Minor = minor;
                return true;
            }
            return false;
        }

        public int CompareTo(FirmVersion other)
        {
            if (Major != other.Major) return Major.CompareTo(other.Major);
            if (Middle != other.Middle) return Middle.CompareTo(other.Middle);
            return Minor.CompareTo(other.Minor);
        }

        public override string ToString()
        {
            return Major + "." + Middle.ToString("D2") + "." + Minor.ToString("D2");
        }
    }
}
