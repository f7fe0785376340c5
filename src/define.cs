namespace HomePatrol_Sentinel
{
    public static class define
    {
        /// <summary>
        /// The scanner models; update files start with one of these names.
        /// </summary>
        public static string[] ModelNames = { "HomePatrol-1" };
    }
}
