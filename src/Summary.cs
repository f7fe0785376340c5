/*
 * Models the summary lines of a discovery log session, one per channel heard. dclv_SummaryBase
 * holds the items shared by both kinds (duration, hits, name, type, known and avoid flags). It can
 * remove a summary together with its related detail entries and its voice folder, then save the
 * session's run info. dclv_SummaryConv adds frequency, modulation and tone/NAC items, and
 * dclv_SummaryTrunk adds a talkgroup ID and audio type. Each subclass lists its items in file
 * order (FileItems) and display order (GuiItems) and names its voice folder from those values
 * under the session's path.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class dclv_SummaryBase : HpDB_Node
    {
        //
        // common 
        //
        public dclvDurationItme Duration;
        /// <summary>
        /// These items are created in Initialize, and each is owned by this node, which is passed
        /// as its owner.
        /// </summary>
        public dclvHitCountItme Hits;    
        public NameTagItem ChannelName;
        public dclvChannelTypeItem Type;
        public dclvSummerKnownItem Known;
        public dclvSummerAvoidItem SummaryAvoid;
        //
        public dclv_SummaryBase() : base(null)
        {
            // Both constructors run the same setup; subclasses then run their own Initialize after
            // this one has finished.
            Initialize(null);
        }
        public dclv_SummaryBase(HpDB_Node parent) : base(parent)
        {
            Initialize(parent);
        }
        //
        private void Initialize(HpDB_Node parent)
        {
            // Every shared item is created here, so subclasses can refer to them in their own
            // FileItems and GuiItems.
            Duration = new dclvDurationItme(this);
            Hits = new dclvHitCountItme(this);
            ChannelName = new NameTagItem(this);
            Type = new dclvChannelTypeItem(this);
            Known = new dclvSummerKnownItem(this);
            SummaryAvoid = new dclvSummerAvoidItem(this);
            //
            ChannelName.Title = "Channel Name";
            Title = "Log";
        }
        //
        public virtual string GetVoiceFolder()
        {
            return null;
        }
        //
        public void Remove()
        {
            // The summary's parent must be a session; its DetailList and SummerList are edited
            // directly.
            dclv_Session_Base session = Parent as dclv_Session_Base;
            List<dclv_DetailBase> RemovalList = new List<dclv_DetailBase>();
            //
            foreach (dclv_DetailBase item in session.DetailList)
            {
                // Matches are gathered first and removed in a second loop, because removing from
                // DetailList while a foreach walks it would throw.
                if (item.IsRelative(this))
                {
                    RemovalList.Add(item);
                }
            }
            //
            foreach (dclv_DetailBase item in RemovalList)
            {
                session.DetailList.Remove(item);
            }
            //
            {
                // delete folder
                string szVoicePath = GetVoiceFolder();
                // The voice folder is deleted before the summary leaves SummerList.
                FileLib.ForceDeleteDirectory(szVoicePath);
                //
                session.SummerList.Remove(this);
            }
            try
            {
                // Saves the session after the lists change, so the run info no longer lists this
                // summary or its details.
                session.SaveRunInfo();
            }
            catch (Exception ex)
            {
                // A failed save is reported to the user, not rethrown; the in-memory removal and
                // folder deletion stay done.
                SentinelMessage.Show(SntlMsgId.FailureSaveDiscoveryLog, ex.Message);
            }
        }
//
    }
    //
    /// <summary>
    /// Conventional summary
    /// </summary>
    public class dclv_SummaryConv : dclv_SummaryBase
    {
        public FrequencyItem Frequency;
        public dclvAudioModeConvItem AudioMode;
        public dclvAudioOptionItem AudioOption;
        public ModulationItem Modulation;
        public dclvChannelTypeItem ChannelType;
        //
        public dclv_SummaryConv() : base(null)
        {
            // Runs after the base Initialize, so the shared items already exist.
            Initialize(null);
        }
        public dclv_SummaryConv(HpDB_Node parent) : base(parent)
        {
            Initialize(parent);
        }
        //
        private void Initialize(HpDB_Node parent)
        {
            Frequency = new FrequencyItem(this);
            // Created before AudioMode, which keeps this same instance to decide between analog
            // and digital.
            AudioOption = new dclvAudioOptionItem(this);
            Modulation = new ModulationItem(this);
            ChannelType = new dclvChannelTypeItem(this);
            //
            AudioMode = new dclvAudioModeConvItem(this,AudioOption);
            CommandTag = "Summary_C_Log";
        }
        //
        internal override ItemClass[] FileItems
        {
            get
            {
                // Order of the fields on a saved summary line; AudioMode is absent because it is
                // derived from AudioOption.
                ItemClass[] items = {
                    Frequency,
                    AudioOption,
                    Modulation,
                    Duration,
                    Hits,
                    ChannelName,
                    ChannelType,
                    Known,
                    SummaryAvoid,
                };
                return items;
            }
        }
        //
        internal override ItemClass[] GuiItems
        {
            get
            {
                // Column order in the viewer; it differs from the file order and includes the
                // derived AudioMode cell.
                ItemClass[] items = {
                    Frequency,
                    Modulation,
                    AudioMode,
                    AudioOption,
                    Hits,
                    Duration,
                    ChannelName,
                    Known,
                    SummaryAvoid,
                    ChannelType,
                };
                return items;
            }
        }
        //
        public override string GetVoiceFolder()
        {
            //
            // make voice folder name
            //
            dclv_Session_Base session = Parent as dclv_Session_Base;
            // The folder sits directly under the session's folder.
            string szPathName = session.GetPathName();
            //
            uint freq = Frequency.Value;        // 123456789
            //
            szPathName = szPathName + "\\" + freq.ToString() +"_"+Modulation.ToString() +"_"+AudioOption.ToFolderName();
            // Frequency 123456789 with no tone or NAC gives
            // "<session>\123456789_<modulation>_None"; a tone or NAC replaces "None" with its own
            // folder name.
            return szPathName;
        }
    }
    //
    /// <summary>
    /// Trunk summary
    /// </summary>
    public class dclv_SummaryTrunk : dclv_SummaryBase
    {
        public TgidItme Tgid;
        public TgidAudioTypeItem AudioType;
        //
        public dclv_SummaryTrunk() : base(null)
        {
            Initialize(null);
        }
        public dclv_SummaryTrunk(HpDB_Node parent) : base(parent) 
        {
            Initialize(parent);
        }
        private void Initialize(HpDB_Node parent)
        {
            Tgid = new TgidItme(this);
            AudioType = new TgidAudioTypeItem(this);
            //
            CommandTag = "Summary_T_Log";
        }
        //
        internal override ItemClass[] FileItems
        {
            get
            {
                ItemClass[] items = {
                    Tgid,
                    AudioType,
                    Duration,
                    Hits,
                    ChannelName,
                    Known,
                    SummaryAvoid,
                };
                return items;
            }
        }
        //
        internal override ItemClass[] GuiItems
        {
            get
            {
                return FileItems;
            }
        }
        //

        public override string GetVoiceFolder()
        {
            //
            // make voice folder name
            //
            dclv_Session_Base session = Parent as dclv_Session_Base;
            string szPathName = session.GetPathName();
            //
            string szType;
            // Any audio type text other than "Digital" is filed as analog.
            if (AudioType.ToString() == "Digital")
            {
                szType = "d";
            }
            else
            {
                szType = "a";
            }
            //        
            szPathName = szPathName + "\\" + Tgid.ToHpdbString() +"_"+ szType;
            // The folder name is the talkgroup's file text plus "_d" or "_a".
            return szPathName;
        }
        //
    }
//
}
