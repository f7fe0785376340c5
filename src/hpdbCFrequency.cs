/*
 * Describes a conventional channel node: the constructor creates its items, then lists them twice,
 * once in FileItems for the fields of the C-Freq line and once in GuiItems for the editor.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A conventional channel. Its alert takes two fields of the line, tone then volume.
    /// </summary>
    public class hpdbCFrequency : HpDB_Node
    {
        public FrequencyItem Frequency;
        public ModulationItem Modulation;
        public AudioOptionItem AudioOption;
        public FuncTagItem FuncTag;
        public AlertOptionItem Alert;

        public hpdbCFrequency()
            : this(null)
        {
        }
        public hpdbCFrequency(HpDB_Node parent)
            : base(parent)
        {
            Frequency = new FrequencyItem(this);
            Modulation = new ModulationItem(this);
            AudioOption = new AudioOptionItem(this);
            FuncTag = new FuncTagItem(this);
            Alert = new AlertOptionItem(this);
            CommandTag = "C-Freq";
            Title = "Channel";
            NameTag.Title = "Channel Name";
            // Only the file list holds the two ids, and it holds Alert as its two parts while
            // GuiItems holds Alert once, so an added item must go into both lists by hand.
            FileItems = new ItemClass[] { MyId, ParentId, NameTag, Avoid, Frequency, Modulation, AudioOption,
                FuncTag, Alert.AlertTone, Alert.AlertVolume };
            GuiItems = new ItemClass[] { NameTag, Avoid, Frequency, Modulation, AudioOption, FuncTag, Alert };
        }
    }
}
