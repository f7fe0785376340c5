/*
 * Models a system node of the HomePatrol database: system name, avoid flag, type, trunk scan mode,
 * emergency alert, status bit and P25 NAC items, plus the AreaState and AreaCounty lines that
 * belong to the system. ReadFile sends area lines into the two lists, and WriteFile writes the
 * system line followed by those areas. CreateFavorites and AppendCopy support copying a system
 * into a favorites list, copying its areas along with it.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// HomePatrol database
    /// </summary>
    public class hpdbSystem : HpDB_Node
    {
        public SystemTypeItem SystemType;
        public TrunkScanModeItem TrunkScanMode;
        public EmergencyAlertOptionItem AlertOption;
        public TrunkStatusBitItem StatusBit;
        public TrunkP25NacItme P25Nac;
        //
        //
        internal List<hpdbAreaState> AreaStateList = new List<hpdbAreaState>();
        //
        internal List<hpdbAreaCounty> AreaCountyList = new List<hpdbAreaCounty>();
        //
        public hpdbSystem() : base(null)
        {
            // Both constructors run the same setup, so a system created without a parent has the
            // same items.
            Initialize();
        }
        public hpdbSystem(HpDB_Node parent) : base(parent)
        {
            Initialize();
        }
        private void Initialize()
        {
            SystemType = new SystemTypeItem(this);
            TrunkScanMode = new TrunkScanModeItem(this);
            AlertOption = new EmergencyAlertOptionItem(this);
            StatusBit = new TrunkStatusBitItem(this);
            P25Nac = new TrunkP25NacItme(this);
            //
            Title = "System";
            // The name title and duplicate check are set on the inherited NameTag; a duplicate
            // system name is treated as an error.
            Sdbn_Level = SDBN_LEVEL.System;
            NameTag.Title = "System Name";
            NameTag.DuplicationLevel = DuplicateAlert.Error;
            //
            AlertOption.Title = "Emergency Alert";
        }
        //
        internal override ItemClass[] GuiItems
        {
            get
            {
                // Display order in the grid; the inherited NameTag and Avoid items lead.
                ItemClass[] items = {
                    NameTag,
                    Avoid,
                    SystemType,
                    TrunkScanMode,
                    AlertOption,
                    StatusBit,
                    P25Nac,
                };
                return items;
            }
        }
        //
        public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
        {
            // Returns a new empty system under the favorites parent; its fields and areas are
            // filled separately, as AppendCopy does.
            SntlDB_Node node = new hpdbSystem(Parent as HpDB_Node);
            return node;
        }
        //
        public virtual void ImportTo(FavoriteRoot FavoriteList)
        {
            // Import goes through AppendFavorite from the base node.
            AppendFavorite(FavoriteList);
        }
        //
        /// <summary>
        /// The system's own line, then its AreaState and AreaCounty lines.
        /// </summary>
        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
            // The base class handles every line first; the checks below add an area child only for
            // AreaState or AreaCounty tags.
            base.ReadFile(CmdTag, MyId, ParentId, Parameter);
            // Each area line gets a new child with this system as parent, added to the list before
            // it parses the same parameters.
            if (CmdTag == "AreaState")
            {
                hpdbAreaState area = new hpdbAreaState(this);
                AreaStateList.Add(area);
                area.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
            if (CmdTag == "AreaCounty")
            {
                hpdbAreaCounty area = new hpdbAreaCounty(this);
                AreaCountyList.Add(area);
                area.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
        }
        //
        public override void WriteFile(StreamWriter hFile)
        {
            // The system's own line comes first, then all AreaState lines, then all AreaCounty
            // lines, whatever order they were read in.
            base.WriteFile(hFile);
            foreach (hpdbAreaState area in AreaStateList)
            {
                area.WriteFile(hFile);
            }
            foreach (hpdbAreaCounty area in AreaCountyList)
            {
                area.WriteFile(hFile);
            }
        }
        //
        /// <summary>
        /// Copies the system's fields and area lines into its favorites copy and adds the copy to
        /// the list.
        /// </summary>
        protected void AppendCopy(hpdbSystem Copy, FavoriteRoot FavoriteList)
        {
            // The value CopyItems returns is what the loops below add to the copy's area lists.
            hpdblib.CopyItems(this, Copy);
            foreach (hpdbAreaState area in AreaStateList)
            {
                // Each area copy gets the new system as parent, so the copied areas belong to the
                // favorites copy, not the original.
                Copy.AreaStateList.Add(hpdblib.CopyItems(area, new hpdbAreaState(Copy)));
            }
            foreach (hpdbAreaCounty area in AreaCountyList)
            {
                Copy.AreaCountyList.Add(hpdblib.CopyItems(area, new hpdbAreaCounty(Copy)));
            }
            // Setting Modified marks the favorites list as needing a save after the copy is added.
            FavoriteList.flSystemList.Add(Copy);
            FavoriteList.Modified = true;
        }
    }
}
