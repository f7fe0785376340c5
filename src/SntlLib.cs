using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace HomePatrol_Sentinel
{
    public static class SntlLib
    {
        static readonly string[] DateFormats = { "MM/dd/yyyy HH:mm:ss", "MM/dd/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy" };

        /// <summary>
        /// Reads the month-first dates the program writes, with or without the time; dt is
        /// DateTime.MinValue when the text is not such a date.
        /// </summary>
        public static bool TryConvertStringToDateTime(string sz, out DateTime dt)
        {
            return DateTime.TryParseExact(sz, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
        }

        /// <summary>
        /// Every file under the folder; none when the folder is missing.
        /// </summary>
        public static List<string> GetUpdaterList(string dir)
        {
            List<string> files = new List<string>();
            if (Directory.Exists(dir))
            {
                files.AddRange(Directory.GetFiles(dir, "*", SearchOption.AllDirectories));
            }
            return files;
        }
    }
}
