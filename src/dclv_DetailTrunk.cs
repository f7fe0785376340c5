/*
 * Log detail record for one trunked-system call: it holds talkgroup, audio type, unit id and site
 * name. It builds the path of its recorded wav file and matches itself to a trunk summary with the
 * same talkgroup and audio type.
 */
namespace HomePatrol_Sentinel {
    public class dclv_DetailTrunk : dclv_DetailBase {

        #region Member Variables
        public TgidItme Tgid;
        public TgidAudioTypeItem AudioType;
        public dclvUnitIdItme UnitId;
        public NameTagItem SiteName;
        #endregion

        #region Constructor/Destructor
        public dclv_DetailTrunk()
            : base(null) {

            Initialize(null);
        }

        public dclv_DetailTrunk(HpDB_Node parent)
            : base(parent) {

            Initialize(parent);
        }

        void Initialize(HpDB_Node parent)
        {
            Tgid = new TgidItme(this);
            AudioType = new TgidAudioTypeItem(this);
            UnitId = new dclvUnitIdItme(this);
            SiteName = new NameTagItem(this);
            // The title is set here because SiteName uses the generic NameTagItem type.
            SiteName.Title = "Site Name";

            CommandTag = "Detail_T_Log";
        }
        #endregion

        /// <summary>
        /// SiteName is stored in the file but left out of GuiItems, so it never shows in the grid.
        /// </summary>
        internal override ItemClass[] FileItems {
            get {
                return new ItemClass[] { TimeStamp, Tgid, AudioType, Duration, UnitId, SiteName, ChannelName };
            }
        }

        internal override ItemClass[] GuiItems {
            get {
                return new ItemClass[] { TimeStamp, Tgid, AudioType, Duration, UnitId, ChannelName };
            }
        }

        public override string GetVoiceFile()
        {
            var SessionFolder = Parent as dclv_Session_Base;
            var DetailFolder = SessionFolder.GetPathName();

            string AlpahaDigital;
            // Only the exact text Digital gives the d suffix, and every other audio type is filed
            // under a.
            if (AudioType.ToString() == "Digital") {
                AlpahaDigital = "d";
            } else {
                AlpahaDigital = "a";
            }

            // Builds session folder\talkgroup_a or _d\timestamp.wav; Parent must be a
            // dclv_Session_Base or the null cast result makes GetPathName throw.
            DetailFolder += "\\" + Tgid.ToHpdbString() + "_" + AlpahaDigital;
            return DetailFolder + "\\" + TimeStamp.ToFileNameString() + ".wav";
        }

        public override string GetVoiceFile2()
        {
            var SessionFolder = Parent as dclv_Session_Base;
            var DetailFolder = SessionFolder.GetPathName();

            string AlpahaDigital;
            if (AudioType.ToString() == "Digital") {
                AlpahaDigital = "d";
            } else {
                AlpahaDigital = "a";
            }

            // Same folder as GetVoiceFile; only the time stamp format of the file name differs.
            DetailFolder += "\\" + Tgid.ToHpdbString() + "_" + AlpahaDigital;
            return DetailFolder + "\\" + TimeStamp.ToFileNameString2() + ".wav";
        }

        public override bool IsRelative(dclv_SummaryBase Summer)
        {
            // Any summary that is not a trunk summary gives false, and site and unit id play no
            // part in the match.
            if (Summer is dclv_SummaryTrunk) {
                var SummerTrunk = Summer as dclv_SummaryTrunk;
                if (Tgid.Compare(SummerTrunk.Tgid) == 0 &&
                    AudioType.Compare(SummerTrunk.AudioType) == 0) {

                    return true;
                }
            }
            return false;
        }
    }
}
