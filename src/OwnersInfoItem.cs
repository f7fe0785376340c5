namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One line of the owner's greeting.
    /// </summary>
    public class OwnersInfoItem : TextboxItem
    {
        public OwnersInfoItem(SntlDB_Node owner, string DefaultText)
            : base(owner)
        {
            TitleName = "Owner's Information";
            fleMaxLength = 16;
            szBuff = DefaultText;
        }
    }
}
