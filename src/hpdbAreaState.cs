/*
 * An AreaState node at Root level. With a parent, it shares the parent's MyId item and builds
 * AreaId from the parent; without a parent, both ids are created on itself. Its file items are
 * MyId then AreaId, and only its name is shown.
 */
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class hpdbAreaState : HpDB_Node
    {
        internal IdItme AreaId;

        public hpdbAreaState(HpDB_Node parent)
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
            CommandTag = "AreaState";
            FileItems = new ItemClass[] { MyId, AreaId };
            GuiItems = new ItemClass[] { NameTag };

            Sdbn_Level = SDBN_LEVEL.Root;
        }
    } // class hpdbAreaState

} // namespace HomePatrol_Sentinel
