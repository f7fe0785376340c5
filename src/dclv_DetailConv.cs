/*
 * Log detail record for one conventional-channel call: it holds frequency, modulation, audio
 * option and channel type, and lists which fields go to the file and which to the grid. It also
 * builds the path of its recorded wav file and matches itself to a conventional summary.
 */
namespace HomePatrol_Sentinel {
    public class dclv_DetailConv : dclv_DetailBase {

        #region Member Variables
        public FrequencyItem Frequency;
        public dclvAudioOptionItem AudioOption;
        public ModulationItem Modulation;
        public dclvChannelTypeItem ChannelType;
        public dclvAudioModeConvItem AudioMode;
        #endregion

        #region Construcor/Destructor
        public dclv_DetailConv()
            : base(null) {

            Initialize(null);
        }

        public dclv_DetailConv(HpDB_Node parent)
            : base(parent) {

            Initialize(parent);
        }


        void Initialize(HpDB_Node parent)
        {
            Frequency = new FrequencyItem(this);
            AudioOption = new dclvAudioOptionItem(this);
            Modulation = new ModulationItem(this);
            ChannelType = new dclvChannelTypeItem(this);
            // AudioMode is given the same AudioOption instance, so the two stay tied to one value.
            AudioMode = new dclvAudioModeConvItem(this, AudioOption);

            CommandTag = "Detail_C_Log";
        }
        #endregion

        /// <summary>
        /// This order is the field order in the file; AudioMode is shown in the grid but never
        /// stored.
        /// </summary>
        internal override ItemClass[] FileItems {
            get {
                return new ItemClass[] { TimeStamp, Frequency, AudioOption, Modulation, Duration, ChannelName, ChannelType };
            }
        }

        internal override ItemClass[] GuiItems {
            get {
                return new ItemClass[] { TimeStamp, Frequency, Modulation, AudioMode, AudioOption, Duration, ChannelName, ChannelType };
            }
        }

        /// <summary>
        /// Builds session folder\frequency_modulation_option\timestamp.wav; Parent must be a
        /// dclv_Session_Base, since otherwise the cast gives null and GetPathName throws.
        /// </summary>
        public override string GetVoiceFile()
        {
            var SessionFolder = Parent as dclv_Session_Base;
            var DetailFolder = SessionFolder.GetPathName();

            var freq = Frequency.Value;

            DetailFolder += "\\" + freq.ToString() + "_" + Modulation.ToString() + "_" + AudioOption.ToFolderName();

            return DetailFolder + "\\" + TimeStamp.ToFileNameString() + ".wav";
        }

        /// <summary>
        /// Same folder as GetVoiceFile; only the time stamp format of the file name differs.
        /// </summary>
        public override string GetVoiceFile2()
        {
            var SessionFolder = Parent as dclv_Session_Base;
            var DetailFolder = SessionFolder.GetPathName();

            var freq = Frequency.Value;

            DetailFolder += "\\" + freq.ToString() + "_" + Modulation.ToString() + "_" + AudioOption.ToFolderName();

            return DetailFolder + "\\" + TimeStamp.ToFileNameString2() + ".wav";
        }

        public override bool IsRelative(dclv_SummaryBase Summer)
        {
            // Any summary that is not conventional gives false; a conventional one matches only if
            // frequency, modulation and audio option all compare equal.
            if (Summer is dclv_SummaryConv) {
                var SummerConv = Summer as dclv_SummaryConv;
                if (Frequency.Compare(SummerConv.Frequency) == 0 &&
                    Modulation.Compare(SummerConv.Modulation) == 0 &&
                    AudioOption.Compare(SummerConv.AudioOption) == 0) {

                    return true;
                }
            }
            return false;
        }
    }
}
