using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A trunked system: its line, its area lines, the unit ids, the talk group departments, the
    /// sites and the fleet map, written in that order.
    /// </summary>
    public class hpdbTrunk : hpdbSystem
    {
        public hpdbUGroup UGroup;
        public List<hpdbTGroup> TGroupList = new List<hpdbTGroup>();
        public List<hpdbSite> SiteList = new List<hpdbSite>();
        public hpdbFleetMap hpdbFleetMap;

        public hpdbTrunk(HpDB_Node parent)
            : base(parent)
        {
            UGroup = new hpdbUGroup(this);
            hpdbFleetMap = new hpdbFleetMap(this);
            CommandTag = "Trunk";
            FileItems = new ItemClass[] { MyId, ParentId, NameTag, Avoid, SystemType, TrunkScanMode, AlertOption,
                StatusBit, P25Nac };
        }

        public static List<string> GetFileItemTags()
        {
            return new List<string> { "Trunk", "AreaState", "AreaCounty", "U-Group", "UnitId", "T-Group", "TGID",
                "Site", "T-Freq", "BandPlan_Mot", "FleetMap" };
        }

        /// <summary>
        /// T-Group and Site lines start a new department or site; the lines under them go to the
        /// newest one.
        /// </summary>
        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
            base.ReadFile(CmdTag, MyId, ParentId, Parameter);
            switch (CmdTag)
            {
                case "U-Group":
                case "UnitId":
                    UGroup.ReadFile(CmdTag, MyId, ParentId, Parameter);
                    break;
                case "T-Group":
                    TGroupList.Add(new hpdbTGroup(this));
                    TGroupList[TGroupList.Count - 1].ReadFile(CmdTag, MyId, ParentId, Parameter);
                    break;
                case "TGID":
                    if (TGroupList.Count > 0) TGroupList[TGroupList.Count - 1].ReadFile(CmdTag, MyId, ParentId, Parameter);
                    break;
                case "Site":
                    SiteList.Add(new hpdbSite(this));
                    SiteList[SiteList.Count - 1].ReadFile(CmdTag, MyId, ParentId, Parameter);
                    break;
                case "T-Freq":
                case "BandPlan_Mot":
                    if (SiteList.Count > 0) SiteList[SiteList.Count - 1].ReadFile(CmdTag, MyId, ParentId, Parameter);
                    break;
                case "FleetMap":
                    hpdbFleetMap.ReadFile(CmdTag, MyId, ParentId, Parameter);
                    break;
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            base.WriteFile(hFile);
            UGroup.WriteFile(hFile);
            foreach (hpdbTGroup group in TGroupList)
            {
                group.WriteFile(hFile);
            }
            foreach (hpdbSite site in SiteList)
            {
                site.WriteFile(hFile);
            }
            hpdbFleetMap.WriteFile(hFile);
        }

        public override void WriteAvoidFile(StreamWriter hFile)
        {
            base.WriteAvoidFile(hFile);
            UGroup.WriteAvoidFile(hFile);
            hpdblib.WriteAvoidFile(TGroupList, hFile);
            hpdblib.WriteAvoidFile(SiteList, hFile);
        }

        /// <summary>
        /// One id marks the system itself; more ids lead to the unit ids, to a department and its
        /// talk group, or to a site.
        /// </summary>
        public override void LoadAvoidFile(string CmdTag, List<string> Parameter)
        {
            base.LoadAvoidFile(CmdTag, Parameter);
            if (Parameter.Count > 1)
            {
                hpdblib.LoadAvoidFile(new List<hpdbUGroup> { UGroup }, CmdTag, Parameter);
                hpdblib.LoadAvoidFile(TGroupList, CmdTag, Parameter);
                hpdblib.LoadAvoidFile(SiteList, CmdTag, Parameter);
            }
        }

        public override void AppendFavorite(FavoriteRoot FavoriteList)
        {
            flTrunk copy = new flTrunk(FavoriteList);
            UGroup.CopyTo(copy.UGroup);
            foreach (hpdbTGroup group in TGroupList)
            {
                copy.TGroupList.Add(group.CopyTo(copy));
            }
            foreach (hpdbSite site in SiteList)
            {
                copy.SiteList.Add(site.CopyTo(copy));
            }
            hpdbFleetMap.AppendFavorite(copy);
            AppendCopy(copy, FavoriteList);
        }
    }

    /// <summary>
    /// The copy of a trunked system that a favorites list holds.
    /// </summary>
    public class flTrunk : hpdbTrunk
    {
        public flTrunk(HpDB_Node parent)
            : base(parent)
        {
        }
    }
}
