/*
 * Defines display items for discovery log records: three text items and three list items, each
 * with its ItemType set to Fixed.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The fields of discovery log records. Logs are written by the scanner, so these are shown
    /// but not edited.
    /// </summary>
    public class dclvDurationItme : TextboxItem
    {
        public dclvDurationItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Duration";
            // The base constructor sets ItemType.Input first, and this later assignment replaces
            // it.
            ItemType = ItemType.Fixed;
        }
    }

    public class dclvHitCountItme : TextboxItem
    {
        public dclvHitCountItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Hits";
            // As with Duration, Fixed replaces the Input type set by TextboxItem.
            ItemType = ItemType.Fixed;
        }
    }

    public class dclvUnitIdItme : TextboxItem
    {
        public dclvUnitIdItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Unit ID";
            ItemType = ItemType.Fixed;
        }
    }

    public class dclvChannelTypeItem : ListItme
    {
        public dclvChannelTypeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Channel Type";
            // ItemType is set after the base constructor runs, so this value is the one kept.
            ItemType = ItemType.Fixed;
            // Index 0 makes Voice the default row.
            DefaultIndex = 0;
            table = new ParameterTable[] {
                new ParameterTable("Voice", "Voice"),
                new ParameterTable("Data", "Data"),
            };
        }
    }

    public class dclvSummerKnownItem : ListItme
    {
        public dclvSummerKnownItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Known";
            ItemType = ItemType.Fixed;
            DefaultIndex = 0;
            // Its rows come from the shared YesNoList table.
            table = YesNoList.GetParameterTable();
        }
    }

    public class dclvSummerAvoidItem : ListItme
    {
        public dclvSummerAvoidItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Avoid";
            ItemType = ItemType.Fixed;
            DefaultIndex = 0;
            // Unlike Known, this item uses the shared OnOffList table.
            table = OnOffList.GetParameterTable();
        }
    }
}
