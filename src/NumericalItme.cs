/*
 * Holds a whole-number value for a node. Values from the database text are parsed without the
 * range check, while values typed in the interface must parse and lie within MinValue to MaxValue.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A whole number between MinValue and MaxValue; text that is not a number reads as Default.
    /// </summary>
    public class NumericalItme : TextboxItem
    {
        protected int value;
        protected int Default;
        protected int MaxValue;
        protected int MinValue;

        public NumericalItme(SntlDB_Node owner)
            : base(owner)
        {
        }

        public override string ToString()
        {
            return value.ToString();
        }
        public override string ToHpdbString()
        {
            return value.ToString();
        }
        public override void FromHpdb(string sz)
        {
            if (!int.TryParse(sz, out value))
            {
                // Text that does not parse falls back to Default. A number that parses is kept
                // even if it lies outside the range.
                value = Default;
            }
        }
        public override bool FromGui(string sz)
        {
            int v;
            if (!TryParse(sz, out v)) return false;
            // The owner is marked modified only when the value really changes; entering the same
            // number leaves it untouched.
            if (v != value)
            {
                value = v;
                owner.Modified = true;
            }
            return true;
        }
        public override bool IsValidated(string data)
        {
            int v;
            bool rc = TryParse(data, out v);
            if (!rc)
            {
                SentinelMessage.Show(SntlMsgId.OverLimit);
            }
            return rc;
        }
        private bool TryParse(string sz, out int v)
        {
            // The text is trimmed before parsing. For example, with a range of 0 to 100, " 42 "
            // gives 42, while "150" fails.
            return int.TryParse(sz.Trim(), out v) && MinValue <= v && v <= MaxValue;
        }
        public override int GetWidth()
        {
            // The width is the longer of the title and MaxValue's digit count; for example, a
            // two-letter title with MaxValue 65535 gives 5.
            return System.Math.Max(TitleName.Length, MaxValue.ToString().Length);
        }
    }
}
