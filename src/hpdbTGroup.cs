using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A talk group department of a trunked system and its talk groups.
    /// </summary>
    public class hpdbTGroup : HpDB_Node
    {
        public LocationItem Latitude;
        public LocationItem Longitude;
        public UserRangeItme Range;
        public List<hpdbTgid> TgidList = new List<hpdbTgid>();

        public hpdbTGroup()
            : this(null)
        {
        }
        public hpdbTGroup(HpDB_Node parent)
            : base(parent)
        {
            Latitude = new LocationItem(this, true);
            Longitude = new LocationItem(this, false);
            Range = new UserRangeItme(this);
            CommandTag = "T-Group";
            Title = "Department";
            NameTag.Title = "Department Name";
            Sdbn_Level = SDBN_LEVEL.Department;
            FileItems = new ItemClass[] { MyId, ParentId, NameTag, Avoid, Latitude, Longitude, Range };
            GuiItems = new ItemClass[] { NameTag, Avoid, Latitude, Longitude, Range };
        }

        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
            base.ReadFile(CmdTag, MyId, ParentId, Parameter);
            if (CmdTag == "TGID")
            {
                hpdbTgid tgid = new hpdbTgid(this);
                TgidList.Add(tgid);
                tgid.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            base.WriteFile(hFile);
            foreach (hpdbTgid tgid in TgidList)
            {
                tgid.WriteFile(hFile);
            }
        }

        public override void WriteAvoidFile(StreamWriter hFile)
        {
            base.WriteAvoidFile(hFile);
            hpdblib.WriteAvoidFile(TgidList, hFile);
        }

        public override void LoadAvoidFile(string CmdTag, List<string> Parameter)
        {
            base.LoadAvoidFile(CmdTag, Parameter);
            if (Parameter.Count > 1)
            {
                hpdblib.LoadAvoidFile(TgidList, CmdTag, Parameter);
            }
        }

        public hpdbTGroup CopyTo(HpDB_Node Parent)
        {
            hpdbTGroup copy = hpdblib.CopyItems(this, new hpdbTGroup(Parent));
            foreach (hpdbTgid tgid in TgidList)
            {
                copy.TgidList.Add(hpdblib.CopyItems(tgid, new hpdbTgid(copy)));
            }
            return copy;
        }
    }

    /// <summary>
    /// A location group of talk groups.
    /// </summary>
    public class hpdbLGroup : hpdbTGroup
    {
        public hpdbLGroup(HpDB_Node parent)
            : base(parent)
        {
            CommandTag = "L-Group";
        }
    }
}
