/*
 * Maps on/off list items to a boolean: the initial flag picks the starting row, and Value reads or
 * writes row 0 or row 1.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A yes/no item: row 0 of its table is off and row 1 is on.
    /// </summary>
    public class CheckBoxItem : ListItme
    {
        public CheckBoxItem(SntlDB_Node owner, string Title, bool Initial)
            : base(owner)
        {
            ItemType = ItemType.Checked;
            TitleName = Title;
            table = OnOffList.GetParameterTable();
            DefaultIndex = Initial ? 1 : 0;
        }

        public bool Value
        {
            // Only row 1 reads as true; any other stored index reads as false.
            get { return value == 1; }
            set { this.value = value ? 1 : 0; }
        }
    }

    public class OnOffItem : CheckBoxItem
    {
        public OnOffItem(SntlDB_Node owner, string Title, bool Initial)
            : base(owner, Title, Initial)
        {
            // Keeps the boolean Value but is shown as a list instead of a check box.
            ItemType = ItemType.List;
        }
    }

    public class AvoidItem : OnOffItem
    {
        public AvoidItem(SntlDB_Node owner)
            : base(owner, "Avoid", false)
        {
        }
    }
}
