using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A department of a conventional system and its channels.
    /// </summary>
    public class hpdbCGroup : HpDB_Node
    {
        public LocationItem Latitude;
        public LocationItem Longitude;
        public UserRangeItme Range;
        public List<hpdbCFrequency> CFrequencyList = new List<hpdbCFrequency>();

        public hpdbCGroup()
            : this(null)
        {
        }
        public hpdbCGroup(HpDB_Node parent)
            : base(parent)
        {
            Latitude = new LocationItem(this, true);
            Longitude = new LocationItem(this, false);
            Range = new UserRangeItme(this);
            CommandTag = "C-Group";
            Title = "Department";
            NameTag.Title = "Department Name";
            Sdbn_Level = SDBN_LEVEL.Department;
            FileItems = new ItemClass[] { MyId, ParentId, NameTag, Avoid, Latitude, Longitude, Range };
            GuiItems = new ItemClass[] { NameTag, Avoid, Latitude, Longitude, Range };
        }

        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
            base.ReadFile(CmdTag, MyId, ParentId, Parameter);
            if (CmdTag == "C-Freq")
            {
                hpdbCFrequency channel = new hpdbCFrequency(this);
                CFrequencyList.Add(channel);
                channel.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            base.WriteFile(hFile);
            foreach (hpdbCFrequency channel in CFrequencyList)
            {
                channel.WriteFile(hFile);
            }
        }

        public override void WriteAvoidFile(StreamWriter hFile)
        {
            base.WriteAvoidFile(hFile);
            hpdblib.WriteAvoidFile(CFrequencyList, hFile);
        }

        public override void LoadAvoidFile(string CmdTag, List<string> Parameter)
        {
            base.LoadAvoidFile(CmdTag, Parameter);
            if (Parameter.Count > 1)
            {
                hpdblib.LoadAvoidFile(CFrequencyList, CmdTag, Parameter);
            }
        }

        /// <summary>
        /// A new department under Parent with the same fields and copies of the channels.
        /// </summary>
        public hpdbCGroup CopyTo(HpDB_Node Parent)
        {
            hpdbCGroup copy = hpdblib.CopyItems(this, new hpdbCGroup(Parent));
            foreach (hpdbCFrequency channel in CFrequencyList)
            {
                copy.CFrequencyList.Add(hpdblib.CopyItems(channel, new hpdbCFrequency(copy)));
            }
            return copy;
        }
    }
}
