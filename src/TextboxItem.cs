/*
 * Holds a record's free text as a plain string that is shown and written unchanged, up to a length
 * limit that subclasses may lower.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Free text, written to the file as typed.
    /// </summary>
    public class TextboxItem : ItemClass
    {
        protected string szBuff = "";
        protected int fleMaxLength = 64;

        public TextboxItem(SntlDB_Node owner)
            : base(owner)
        {
            ItemType = ItemType.Input;
        }
        public TextboxItem(SntlDB_Node owner, string Title)
            : this(owner)
        {
            TitleName = Title;
        }

        public override int MaxLength
        {
            get { return fleMaxLength; }
        }

        public override string ToString()
        {
            return szBuff;
        }
        public override string ToHpdbString()
        {
            return szBuff;
        }
        public override void FromHpdb(string sz)
        {
            // Loading does not set owner.Modified, unlike FromGui.
            szBuff = sz;
        }
        public override bool FromGui(string sz)
        {
            // owner.Modified is set only when the text really changes; the method always returns
            // true, since the length check is left to IsValidated.
            if (szBuff != sz)
            {
                szBuff = sz;
                owner.Modified = true;
            }
            return true;
        }
        public override bool IsValidated(string data)
        {
            return data.Length <= MaxLength;
        }
    }
}
