/*
 * An AreaCounty node at Channel level. With a parent, it reuses the parent's MyId item and builds
 * AreaId from the parent; without a parent, it creates both ids for itself. It writes MyId then
 * AreaId to file and shows only its name.
 */
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class hpdbAreaCounty : HpDB_Node
    {
        internal IdItme AreaId;

        public hpdbAreaCounty(HpDB_Node parent)
            : base(parent)
        {
            if (parent != null)
            {
                MyId = parent.MyId;
                AreaId = new IdItme(parent);
            }
            else
            {
                MyId = new IdItme(this);
                AreaId = new IdItme(this);
            }
            CommandTag = "AreaCounty";
            FileItems = new ItemClass[] { MyId, AreaId };
            GuiItems = new ItemClass[] { NameTag };
            Sdbn_Level = SDBN_LEVEL.Channel;
        }
    } // class hpdbAreaCounty
} // namespace HomePatrol_Sentinel
