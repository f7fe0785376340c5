using System.Collections.Generic;
using System.Xml.Serialization;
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
            Sdbn_Level = SDBN_LEVEL.System;
            NameTag.Title = "System Name";
            // A duplicate system name is reported as an error, not a warning.
            NameTag.DuplicationLevel = DuplicateAlert.Error;
            //
            AlertOption.Title = "Emergency Alert";
        }
        //
        internal override ItemClass[] GuiItems
        {
            get
            {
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
            // The favorite copy is a new empty system under the given parent; no field values are
            // copied here.
            SntlDB_Node node = new hpdbSystem(Parent as HpDB_Node);
            return node;
        }
        //
        public virtual void ImportTo(FavoriteRoot FavoriteList)
        {
            AppendFavorite(FavoriteList);
        }
    }
}
