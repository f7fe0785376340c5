/*
 * Checks a name entered for a node and refuses it with a message. The length is checked first, so
 * a name that is too long reports its length even if it also has bad characters.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The name of a node. Names are plain printable ASCII up to MaxLength characters.
    /// </summary>
    public class NameTagItem : TextboxItem
    {
        protected bool DuplicateIgnoreCase;
        public DuplicateAlert DuplicationLevel = DuplicateAlert.NoProblem;

        public NameTagItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Name";
        }

        public override bool IsValidated(string data)
        {
            if (data.Length > MaxLength)
            {
                SentinelMessage.Show(SntlMsgId.OverLength);
                return false;
            }
            foreach (char c in data)
            {
                // Only characters from space to tilde are allowed. For example, a tab in
                // "Fire\tDept" is below space, so the name is refused.
                if (c < ' ' || c > '~')
                {
                    SentinelMessage.Show(SntlMsgId.InvalidAscii);
                    return false;
                }
            }
            return true;
        }
    }
}
