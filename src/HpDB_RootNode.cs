/*
 * A tree root node whose two constructors each create a TiemStampItem bound to the node itself.
 */
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
	public class HpDB_RootNode : HpDB_Node
	{
		public TiemStampItem TimeStamp;

		public HpDB_RootNode(HpDB_Node Parent)
			: base(Parent)
		{
			TimeStamp = new TiemStampItem(this);
		}

        public HpDB_RootNode()
        {
            TimeStamp = new TiemStampItem(this);
        }
    }
} // namespace HomePatrol_Sentinel
