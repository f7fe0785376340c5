/*
 * Collects PC application package names, parses a three-part FirmVersion from each name the same
 * way firmware names are parsed, and sorts them ascending so the newest is last. GetNewest and
 * GetOldFiles depend on that sort. The static CurrentVersion property supplies a fixed version
 * object to compare against.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class PcApplicationFile
    {
        public List<Version_m_mm_mm_format> FilesList = new List<Version_m_mm_mm_format>();

        public void Append(string FileName)
        {
            FilesList.Add(new Version_m_mm_mm_format(FileName));
        }

        public void SortByVersion()
        {
            FilesList.Sort(CompareOrderVersion);
        }

        public Version_m_mm_mm_format GetNewest()
        {
            if (FilesList.Count == 0)
            {
                return null;
            }
            return FilesList[FilesList.Count - 1];
        }

        /// <summary>
        /// Builds a new instance on each read, so changing the returned object doesn't affect later
        /// reads. The empty file name splits into a single token and skips parsing, then Major,
        /// Middle and Minor are set to 2, 3 and 2.
        /// </summary>
        public static Version_m_mm_mm_format CurrentVersion
        {
            get
            {
                Version_m_mm_mm_format v = new Version_m_mm_mm_format("");
                v.Version.Major = 2;
                v.Version.Middle = 3;
                v.Version.Minor = 2;
                return v;
            }
        }

        public List<Version_m_mm_mm_format> GetOldFiles()
        {
            List<Version_m_mm_mm_format> OldList = new List<Version_m_mm_mm_format>();
            OldList.AddRange(FilesList);
            if (OldList.Count > 0)
            {
                OldList.RemoveAt(OldList.Count - 1);
            }
            return OldList;
        }

        /// <summary>
        /// Sorts ascending by version, with file name as the tiebreak. Null entries sort first.
        /// </summary>
        private static int CompareOrderVersion<T>(T x, T y) where T : Version_m_mm_mm_format
        {
            if ((x == null) && (y == null)) return 0;
            else if (x == null) return -1;
            else if (y == null) return 1;
            else
            {
                int ret = x.Version.CompareTo(y.Version);
                if (ret != 0) return ret;
                return string.Compare(x.FileName, y.FileName);
            }
        }
    }

    public class Version_m_mm_mm_format
    {
        public string FileName;
        public FirmVersion Version = new FirmVersion();

        public Version_m_mm_mm_format(string FileName)
        {
            this.FileName = FileName;
            string[] split = FileName.Split(new char[] { '_', '.' });
            int len = split.Length;
            // The version comes from the three tokens before the extension. For example,
            // "X_V2_03_02.app" passes "V2.03.02" to FirmVersion.TryParse. Shorter names skip the
            // parse call.
            if (len >= 5)
            {
                string Ver = split[len - 4] + "."
                    + split[len - 3] + "."
                    + split[len - 2];
                FirmVersion.TryParse(Ver, out Version);
            }
        }

    }
}
