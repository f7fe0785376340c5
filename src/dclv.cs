using System;

namespace HomePatrol_Sentinel {
    /// <summary>
    /// Functions common to this project
    /// </summary>
    static class dclv {

        /// <summary>
        /// Empty segments from doubled or trailing separators are skipped, so "C:\a\b\" gives "b".
        /// Both separators count, since folder listings join names with '/' on other systems.
        /// Null when no segment has text.
        /// </summary>
        internal static string GetLastPart(string folder)
        {
            string Last = null;
            string[] Parts = folder.Split(new char[] { '\\', '/' });

            for (int i = Parts.Length - 1; i >= 0; i--) {
                if (!String.IsNullOrEmpty(Parts[i])) {
                    Last = Parts[i];
                    break;
                }
            }

            return Last;
        }
    }
}
