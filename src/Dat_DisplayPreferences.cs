/*
 * Defines display and recording settings as editor items. Each list-type item sets a title, a
 * default index and a table of choices, and the table is the static array of its matching list
 * class. Every instance of an item shares that one array, so changing an entry changes the choices
 * for all of them. The default index counts from zero into the array, so it has to stay below the
 * array's length. The on/off items pass only a title and the flag true to their base.
 */
namespace HomePatrol_Sentinel
{
    #region DisplaySettingsItem

    public class DispContrastItme : ListItme
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public DispContrastItme(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Contrast";
            // Index 8 picks the ninth entry of the 16-entry table, which is level 8 because the
            // table starts at 0.
            this.DefaultIndex = 8;
            // GetParameterTable hands back the static array itself, not a copy, so every contrast
            // item reads the same entries.
            table = DispContrastList.GetParameterTable();
        }
    }
    static class DispContrastList
    {
        /// <summary>
        /// Sixteen pairs for levels 0 to 15 in order, so an index into this array equals the level
        /// it names.
        /// </summary>
        private static ParameterTable[] table = new ParameterTable[]
        {
            new ParameterTable( "0" , "0"),
            new ParameterTable( "1" , "1"),
            new ParameterTable( "2" , "2"),
            new ParameterTable( "3" , "3"),
            new ParameterTable( "4" , "4"),
            new ParameterTable( "5" , "5"),
            new ParameterTable( "6" , "6"),
            new ParameterTable( "7" , "7"),
            new ParameterTable( "8", "8"),
            new ParameterTable( "9"  , "9"),
            new ParameterTable( "10" , "10"),
            new ParameterTable( "11"   , "11"),
            new ParameterTable( "12"   , "12"),
            new ParameterTable( "13"  , "13"),
            new ParameterTable( "14"  , "14"),
            new ParameterTable( "15"  , "15")
        };
        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class DispBacklightItme : ListItme
    {
        public DispBacklightItme(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Backlight";
            // Index 7 is the entry for level 7 in the 11-entry table of levels 0 to 10.
            this.DefaultIndex = 7;
            table = DispBacklightList.GetParameterTable();
        }
    }
    static class DispBacklightList
    {
        /// <summary>
        /// Eleven pairs for levels 0 to 10, so position equals level, as in the contrast table.
        /// </summary>
        private static ParameterTable[] table = new ParameterTable[]
        {
            new ParameterTable( "0" , "0"),
            new ParameterTable( "1" , "1"),
            new ParameterTable( "2" , "2"),
            new ParameterTable( "3" , "3"),
            new ParameterTable( "4" , "4"),
            new ParameterTable( "5" , "5"),
            new ParameterTable( "6" , "6"),
            new ParameterTable( "7" , "7"),
            new ParameterTable( "8", "8"),
            new ParameterTable( "9"  , "9"),
            new ParameterTable( "10" , "10")
        };
        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class DispAutoDimmerItme : OnOffItem
    {
        /// <summary>
        /// Passes its title and true to OnOffItem, the same flag that the power save and daylight
        /// saving items pass.
        /// </summary>
        public DispAutoDimmerItme(SntlDB_Node owner)
            : base(owner, "Auto Dimmer", true)
        {
        }
    }

    public class DispPowerSaveItme : OnOffItem
    {
        public DispPowerSaveItme(SntlDB_Node owner)
            : base(owner, "Power Save", true)
        {
        }
    }

    public class FontSizeItme : ListItme
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public FontSizeItme(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Font Size";
            // Index 3 is the last of the four entries, the 12-point size.
            this.DefaultIndex = 3;
            table = FontSizeList.GetParameterTable();
        }
    }
    static class FontSizeList
    {
        /// <summary>
        /// Four pairs whose two strings differ only in letter case; 10.5 point sits at index 2.
        /// </summary>
        private static ParameterTable[] table = new ParameterTable[]
        {
            new ParameterTable( "8PT" , "8pt"),
            new ParameterTable( "9PT" , "9pt"),
            new ParameterTable( "10.5PT" , "10.5pt"),
            new ParameterTable( "12PT" , "12pt")
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class RecordingReplayDurationItme : ListItme
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public RecordingReplayDurationItme(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Replay Duration";
            // Index 0 selects the first entry, 30 seconds.
            this.DefaultIndex = 0;
            table = RecordingReplayDurationList.GetParameterTable();
        }
    }
    static class RecordingReplayDurationList
    {
        /// <summary>
        /// Eight durations in 30-second steps. Entry i holds (i + 1) * 30 seconds, so index 3 is
        /// 120. The first string is the bare number and the second adds a unit suffix.
        /// </summary>
        private static ParameterTable[] table = new ParameterTable[]
        {
            new ParameterTable( "30" , "30sec"),
            new ParameterTable( "60" , "60sec"),
            new ParameterTable( "90" , "90sec"),
            new ParameterTable( "120" , "120sec"),
            new ParameterTable( "150" , "150sec"),
            new ParameterTable( "180" , "180sec"),
            new ParameterTable( "210" , "210sec"),
            new ParameterTable( "240" , "240sec")
        };
        public static ParameterTable[] GetParameterTable() { return table; }
    }

    #endregion
}
