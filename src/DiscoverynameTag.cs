/*
 * Name tag for discovery entries. It sets fleMaxLength to 32 and turns on DuplicateIgnoreCase. Its
 * validation adds a file-name check on top of the base rules.
 */
namespace HomePatrol_Sentinel
{
	public class DiscoveryNameTag : NameTagItem
	{
		public DiscoveryNameTag(SntlDB_Node owner)
            : base(owner)
        {
			fleMaxLength = 32;
			DuplicateIgnoreCase = true;
		}

        public override bool IsValidated(string data)
        {
            bool ret = base.IsValidated(data);
            if (ret)
            {
                // Runs only after base validation passes; on failure, the InvalidAscii message is
                // shown.
                ret = FileLib.IsValiedFilename(data);
                if (!ret)
                {
                    SentinelMessage.Show(SntlMsgId.InvalidAscii);
                }
            }
            return (ret);
        }
	}
}
