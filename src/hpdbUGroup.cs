using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The unit ids of a trunked system. Nothing is written while it holds none.
    /// </summary>
    public class hpdbUGroup : HpDB_Node
    {
        public List<hpdbUnitId> UnitIdList = new List<hpdbUnitId>();

        public hpdbUGroup(HpDB_Node parent)
            : base(parent)
        {
            CommandTag = "U-Group";
            NameTag.FromHpdb("Unit IDs");
            Sdbn_Level = SDBN_LEVEL.Department;
        }

        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
            base.ReadFile(CmdTag, MyId, ParentId, Parameter);
            if (CmdTag == "UnitId")
            {
                hpdbUnitId unit = new hpdbUnitId(this);
                UnitIdList.Add(unit);
                unit.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            if (UnitIdList.Count > 0)
            {
                base.WriteFile(hFile);
                foreach (hpdbUnitId unit in UnitIdList)
                {
                    unit.WriteFile(hFile);
                }
            }
        }

        /// <summary>
        /// Fills Copy, the unit group of another system, with this group's fields and units.
        /// </summary>
        public void CopyTo(hpdbUGroup Copy)
        {
            hpdblib.CopyItems(this, Copy);
            foreach (hpdbUnitId unit in UnitIdList)
            {
                Copy.UnitIdList.Add(hpdblib.CopyItems(unit, new hpdbUnitId(Copy)));
            }
        }
    }

    /// <summary>
    /// One radio's unit id and its name.
    /// </summary>
    public class hpdbUnitId : HpDB_Node
    {
        public TextboxItem UnitId;

        public hpdbUnitId(HpDB_Node parent)
            : base(parent)
        {
            UnitId = new TextboxItem(this, "Unit ID");
            CommandTag = "UnitId";
            FileItems = new ItemClass[] { MyId, ParentId, NameTag, Avoid, UnitId };
        }
    }
}
