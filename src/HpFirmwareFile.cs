/*
 * Collects firmware file names, parses a three-part version from each name, and sorts them so the
 * newest entry sits last. GetNewest and GetOldFiles read list positions, so they give meaningful
 * results only after SortByVersion has run. GetOldFiles returns a new list holding every entry but
 * the last and leaves ScnList unchanged.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class HpFirmwareFile
    {
        public List<HpFirmwareElement> ScnList = new List<HpFirmwareElement>();

        public void Append(string FileName)
        {
            ScnList.Add(new HpFirmwareElement(FileName));
        }

        public void SortByVersion()
        {
            ScnList.Sort(CompareOrderVersion);
        }

        public HpFirmwareElement GetNewest()
        {
            if (ScnList.Count == 0)
            {
                return null;
            }
            return ScnList[ScnList.Count - 1];
        }
        
        public List<HpFirmwareElement> GetOldFiles()
        {
            List<HpFirmwareElement> OldList = new List<HpFirmwareElement>();
            OldList.AddRange(ScnList);
            if (OldList.Count > 0)
            {
                OldList.RemoveAt(OldList.Count - 1);
            }
            return OldList;
        }

        /// <summary>
        /// Sorts ascending by Version, then by file name, so equal versions still order
        /// deterministically. Null entries sort first.
        /// </summary>
        private static int CompareOrderVersion<T>(T x, T y) where T : HpFirmwareElement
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

    public class HpFirmwareElement
    {
        public string FileName;
        public FirmVersion Version = new FirmVersion();

        public HpFirmwareElement(string FileName)
        {
            this.FileName = FileName;
            string[] split = FileName.Split(new char[]{'_', '.'});
            int len = split.Length;
            // Tokens are counted from the end, so directories or extra underscores in front don't
            // matter. For example, "X_V1_02_03.bin" splits into X, V1, 02, 03 and bin, and passes
            // "V1.02.03" to the parser. Names with fewer than five tokens skip the parse call.
            if (len >= 5)
            {
                string Ver = split[len - 4] + "."
                    + split[len - 3] + "."
                    + split[len - 2];
                FirmVersion.TryParse(Ver, out Version);
            }
        }

    } // public class HpFirmwareElement
} // namespace HomePatrol_Sentinel
