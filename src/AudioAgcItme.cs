/*
 * Defines profile audio settings as list items; each constructor only sets the caption, the
 * starting row and the choice table. Four of them reuse the shared on/off table, where row 0 is
 * off and row 1 is on.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The audio option items of a profile.
    /// </summary>
    public class AudioAgcItme : ListItme
    {
        public AudioAgcItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "AGC";
            DefaultIndex = 0;
            table = OnOffList.GetParameterTable();
        }
    }

    public class AudioScreenTapItme : ListItme
    {
        public AudioScreenTapItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Screen Tap Sound";
            // Row 1 of the on/off table, so screen tap sound starts on while the other on/off
            // items here start off.
            DefaultIndex = 1;
            table = OnOffList.GetParameterTable();
        }
    }

    public class AudioMuteModeItme : ListItme
    {
        public AudioMuteModeItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Mute Mode";
            DefaultIndex = 0;
            table = new ParameterTable[] {
                new ParameterTable("Auto", "Auto"),
                new ParameterTable("Manual", "Manual"),
            };
        }
    }

    /// <summary>
    /// Mute level 0 to 15; the default index 8 gives "8".
    /// </summary>
    public class AudioMuteLevelItme : ListItme
    {
        public AudioMuteLevelItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Mute Level";
            DefaultIndex = 8;
            // Shares the contrast list's table, so both settings offer the same levels.
            table = DispContrastList.GetParameterTable();
        }
    }

    public class AudioSilenceModeItme : ListItme
    {
        public AudioSilenceModeItme(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Silence Mode";
            DefaultIndex = 0;
            table = OnOffList.GetParameterTable();
        }
    }
}
