/*
 * Builds a display-settings node that creates eight setting items, each with this node as its
 * parent, tags the node "DisplayOption" and puts the items into FileItems in a fixed order.
 */
using System.Windows.Forms;

namespace HomePatrol_Sentinel 
{
    public class pf_DisplayOpton : SntlDB_Node
    {
        public DispContrastItme     Contrast;
        public DispBacklightItme    Backlight;
        public DispAutoDimmerItme   AutoDimmer;
        public DispPowerSaveItme    PowerSave;
        public DispUnitIdItem       DispUnitId;
        public TgidFormatMotItem    TgidFormatMot;
        public TgidFormatEdaceItem  TgidFormatEdace;
        public FontSizeItme         FontSize;
        
        /// <summary>
        /// Every item field is assigned before FileItems is built, because the array initializer
        /// copies whatever reference each field holds at that moment; moving the array up would
        /// store nulls.
        /// </summary>
        public pf_DisplayOpton(SntlDB_Node parent) : base(parent)
        {
            //パラメータのインスタンス作成
            Contrast        = new DispContrastItme(this);
            Backlight       = new DispBacklightItme(this);
            AutoDimmer      = new DispAutoDimmerItme(this);
            PowerSave       = new DispPowerSaveItme(this);
            DispUnitId      = new DispUnitIdItem(this);
            TgidFormatMot   = new TgidFormatMotItem(this);
            TgidFormatEdace = new TgidFormatEdaceItem(this);
            FontSize        = new FontSizeItme(this);

            //このノードのラベル名
            CommandTag = "DisplayOption";
            
            // The item order here is the save order, and a new field is not in FileItems until it
            // is listed here.
            FileItems = new ItemClass[]
            {
                Contrast,
                Backlight,
                AutoDimmer,
                PowerSave,
                DispUnitId,
                TgidFormatMot,
                TgidFormatEdace,
                FontSize
            };
        }
    }
}
