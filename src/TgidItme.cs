namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A talk group id as text; ids that are numbers compare by value.
    /// </summary>
    public class TgidItme : TextboxItem
    {
        public TgidItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "TGID";
            fleMaxLength = 16;
        }

        public override int Compare(ItemClass item)
        {
            long a, b;
            if (item != null && long.TryParse(szBuff, out a) && long.TryParse(item.ToString(), out b))
            {
                return a.CompareTo(b);
            }
            return Compare(this, item);
        }
    }
}
