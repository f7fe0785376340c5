using System.Collections.Generic;
using System.IO;
using System.Text;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One discovery session folder. Its *.log files hold one record a line, the record's tag
    /// first; the voice files sit in sub-folders.
    /// </summary>
    public abstract class dclv_Session_Base : HpDB_Node
    {
        public List<dclv_SummaryBase> SummerList = new List<dclv_SummaryBase>();
        public List<dclv_DetailBase> DetailList = new List<dclv_DetailBase>();
        private string szPathName;
        private string[] LogFiles = new string[0];
        private List<HpDB_Node> Records = new List<HpDB_Node>();

        public dclv_Session_Base(HpDB_Node parent)
            : base(parent)
        {
            Title = "Session";
        }

        protected abstract dclv_SummaryBase NewSummary();
        protected abstract dclv_DetailBase NewDetail();

        public virtual void Setup(string szPathName)
        {
            this.szPathName = szPathName;
            NameTag.FromHpdb(dclv.GetLastPart(szPathName));
        }

        public string GetPathName()
        {
            return szPathName;
        }

        /// <summary>
        /// Reads the summary and detail records of every log file, in file name order; lines of
        /// any other tag are skipped.
        /// </summary>
        public virtual void LoadRunInfo()
        {
            SummerList.Clear();
            DetailList.Clear();
            Records.Clear();
            string SummaryTag = NewSummary().GetCommandTag();
            string DetailTag = NewDetail().GetCommandTag();
            string[] files = Directory.GetFiles(szPathName, "*.log");
            System.Array.Sort(files);
            LogFiles = files;
            foreach (string file in files)
            {
                foreach (string line in File.ReadAllLines(file, Encoding.ASCII))
                {
                    string[] items = line.Split('\t');
                    if (items[0] == SummaryTag)
                    {
                        dclv_SummaryBase summary = NewSummary();
                        summary.ReadFile(items[0], items);
                        SummerList.Add(summary);
                        Records.Add(summary);
                    }
                    else if (items[0] == DetailTag)
                    {
                        dclv_DetailBase detail = NewDetail();
                        detail.ReadFile(items[0], items);
                        DetailList.Add(detail);
                        Records.Add(detail);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the log files read by LoadRunInfo back: each summary or detail line from its
        /// record while the record is still in SummerList or DetailList, other lines unchanged;
        /// the dropped records then leave Records, which stays in step with the files' lines.
        /// </summary>
        public virtual void SaveRunInfo()
        {
            string SummaryTag = NewSummary().GetCommandTag();
            string DetailTag = NewDetail().GetCommandTag();
            HashSet<HpDB_Node> kept = new HashSet<HpDB_Node>(SummerList);
            kept.UnionWith(DetailList);
            int next = 0;
            foreach (string file in LogFiles)
            {
                string[] lines = File.ReadAllLines(file, Encoding.ASCII);
                using (StreamWriter sw = new StreamWriter(file, false, Encoding.ASCII))
                {
                    foreach (string line in lines)
                    {
                        string tag = line.Split('\t')[0];
                        if (tag != SummaryTag && tag != DetailTag)
                        {
                            sw.WriteLine(line);
                            continue;
                        }
                        HpDB_Node record = Records[next++];
                        if (kept.Contains(record))
                        {
                            record.WriteFile(sw);
                        }
                    }
                }
            }
            Records.RemoveAll(record => !kept.Contains(record));
        }

        /// <summary>
        /// Deletes the session folder and takes the session out of its category.
        /// </summary>
        public virtual void Remove()
        {
            FileLib.ForceDeleteDirectory(szPathName);
            dclv_Category category = Parent as dclv_Category;
            if (category != null)
            {
                category.SessionList.Remove(this);
            }
        }
    }

    public class dclv_Session_Conv : dclv_Session_Base
    {
        public dclv_Session_Conv(HpDB_Node parent)
            : base(parent)
        {
        }
        protected override dclv_SummaryBase NewSummary()
        {
            return new dclv_SummaryConv(this);
        }
        protected override dclv_DetailBase NewDetail()
        {
            return new dclv_DetailConv(this);
        }
    }

    public class dclv_Session_Trunk : dclv_Session_Base
    {
        public dclv_Session_Trunk(HpDB_Node parent)
            : base(parent)
        {
        }
        protected override dclv_SummaryBase NewSummary()
        {
            return new dclv_SummaryTrunk(this);
        }
        protected override dclv_DetailBase NewDetail()
        {
            return new dclv_DetailTrunk(this);
        }
    }
}
