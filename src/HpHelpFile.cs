/*
 * Gathers help file names, takes a DateTime from three numeric tokens in each name, and orders the
 * files by that value, oldest first. After SortByVersion the last entry is the newest. GetOldFiles
 * returns a copy of all the other entries and leaves the private list intact.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class HpHelpFile
    {
        private List<HpHelpFileElement> HelpFileList = new List<HpHelpFileElement>();

        public void Append(string FileName)
        {
            HelpFileList.Add(new HpHelpFileElement(FileName));
        }

        public void SortByVersion()
        {
            HelpFileList.Sort(CompareOrderVersion);
        }

        public HpHelpFileElement GetNewest()
        {
            if (HelpFileList.Count == 0) return null;
            return HelpFileList[HelpFileList.Count - 1];
        }
        
        public List<HpHelpFileElement> GetOldFiles()
        {
            List<HpHelpFileElement> OldList = new List<HpHelpFileElement>();
            OldList.AddRange(HelpFileList);
            if (OldList.Count > 0)
            {
                OldList.RemoveAt(OldList.Count - 1);
            }
            return OldList;
        }

        /// <summary>
        /// Orders by date, with equal dates falling back to file name order; null entries sort
        /// first. Names that could not be parsed all share DateTime.MinValue, so they sort before
        /// any dated file.
        /// </summary>
        private static int CompareOrderVersion<T>(T x, T y) where T : HpHelpFileElement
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
    } // public class HpHelpFile

    public class HpHelpFileElement
    {
        public string FileName;
        public DateTime Version;

        public HpHelpFileElement(string FileName)
        {
            this.FileName = FileName;
            Version = new DateTime();
            string[] split = FileName.Split(new char[] { '_', '.' });
            int len = split.Length;
            // The name needs at least six tokens, and the three tokens before the extension must
            // be 2, 2 and 4 characters long. For example, "N_Help_aa_bb_cccc.hphml" splits into
            // six tokens and yields "aa/bb/cccc". Any other shape leaves Version at default
            // DateTime.
            if (len >= 6)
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

    } // public class HpHelpFileElement
} // namespace HomePatrol_Sentinel
