/*
 * Creates an owner-information node with six text lines, where the third and fourth start as a
 * two-line greeting and the others start empty, then lists all six in FileItems in the same order.
 */
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class pf_OwnersInfo : SntlDB_Node
    {
        public OwnersInfoItem[] OwnsersMessage;
        public pf_OwnersInfo(SntlDB_Node parent)
            : base(parent)
        {
            OwnsersMessage = new OwnersInfoItem[6]
            {
                new OwnersInfoItem(this, ""            ),
                new OwnersInfoItem(this, ""            ),
                new OwnersInfoItem(this, "Welcome to"  ),
                new OwnersInfoItem(this, "HomePatrol" ),
                new OwnersInfoItem(this, ""            ),
                new OwnersInfoItem(this, ""            )
            };

            //このノードのラベル名
            CommandTag = "OwnerInfo";

            //ファイル保存時の保存順
            FileItems = new ItemClass[OwnsersMessage.Length];
            // FileItems[i] is the same object as OwnsersMessage[i], and the loop bound follows
            // OwnsersMessage, so resizing that array needs no change here.
            for (int i = 0; i < OwnsersMessage.Length; i++)
            {
                FileItems[i] = OwnsersMessage[i];
            }
        }
    }
}
