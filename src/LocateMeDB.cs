/*
 * Keeps "LM" and "LM_Frequency" lines as raw fields and writes them back without interpreting
 * them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class LocateMeDb : HpDB_Node
    {
        public List<String> StoreData = new List<string>();

        public LocateMeDb(HpDB_Node parent)
            : base(parent)
        {
            CommandTag = "LM";
        }
        public override void ReadFile(String CmdTag, IdItme MyId, IdItme ParentId, String[] Parameter)
        {
            if ((CmdTag == CommandTag) || (CmdTag == "LM_Frequency"))
            {
                // Every field, the tag included, is appended, so several matching lines accumulate
                // in one list.
                foreach (string sz in Parameter)
                {
                    StoreData.Add(sz);
                }
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string sz in StoreData)
            {
                sb.Append(sz + "\t");
            }
            // All stored fields go out as one tab-joined line. Trimming also drops empty trailing
            // fields, so "LM", "a", "" comes back as "LM\ta".
            hFile.WriteLine(sb.ToString().TrimEnd(new char[] { '\t' }));
        }

        public static List<String> GetFileItemTags()
        {
            List<String> sz = new List<string>();
            sz.Add("LM");
            sz.Add("LM_Frequency");
            return sz;
        }
    }
}
