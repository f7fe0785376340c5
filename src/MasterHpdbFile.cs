/*
 * Tracks master HPDB archive names, takes a DateTime from each name, and keeps the archives sorted
 * oldest first so the last entry is the newest. The parsing matches the help file rule except that
 * five tokens are enough, which fits names of the form MasterHpdb_aa_bb_cccc.gz.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class MasterHpdbFile
    {
        private List<MasterHpdbFileElement> MasterFileList = new List<MasterHpdbFileElement>();

        public void Append(string FileName)
        {
            MasterFileList.Add(new MasterHpdbFileElement(FileName));
        }

        public void SortByVersion()
        {
            MasterFileList.Sort(CompareOrderVersion);
        }

        public MasterHpdbFileElement GetNewest()
        {
            if (MasterFileList.Count == 0)
            {
                return null;
            }
            return MasterFileList[MasterFileList.Count - 1];
        }
        
        /// <summary>
        /// Returns a separate list, so callers such as the deletion code can act on it without
        /// changing MasterFileList.
        /// </summary>
        public List<MasterHpdbFileElement> GetOldFiles()
        {
            List<MasterHpdbFileElement> OldList = new List<MasterHpdbFileElement>();
            OldList.AddRange(MasterFileList);
            if (OldList.Count > 0)
            {
                OldList.RemoveAt(OldList.Count - 1);
            }
            return OldList;
        }

        /// <summary>
        /// Earlier dates sort first, and equal dates are ordered by file name. Null entries and
        /// unparsed names (DateTime.MinValue) end up at the front.
        /// </summary>
        private static int CompareOrderVersion<T>(T x, T y) where T : MasterHpdbFileElement
        {
            if ((x == null) && (y == null)) return 0;
            else if (x == null) return -1;
            else if (y == null) return 1;
            else
            {
                if (x.Version > y.Version) return 1;
                else if (x.Version < y.Version) return -1;
                return string.Compare(x.FileName, y.FileName);
            }
        }
    }

    public class MasterHpdbFileElement
    {
        public string FileName;
        public DateTime Version;

        public MasterHpdbFileElement(string FileName)
        {
            this.FileName = FileName;
            Version = new DateTime();
            string[] split = FileName.Split(new char[] { '_', '.' });
            int len = split.Length;
            // For example, "MasterHpdb_aa_bb_cccc.gz" splits into MasterHpdb, aa, bb, cccc and gz,
            // which gives "aa/bb/cccc". The placeholder name "MasterHpdb_0001_01_01.gz" fails the
            // 2-2-4 length test and keeps DateTime.MinValue.
            if (len >= 5)
            {
                if ((split[len - 4].Length == 2)
                    && (split[len - 3].Length == 2)
                    && (split[len - 2].Length == 4))
                {
                    string Ver = split[len - 4] + "/"
                        + split[len - 3] + "/"
                        + split[len - 2];
                    SntlLib.TryConvertStringToDateTime(Ver, out Version);
                }
            }
        }
    } // public class MasterHpdbFileElement
} // namespace HomePatrol_Sentinel
