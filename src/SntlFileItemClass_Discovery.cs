/*
 * Holds the discovery-session settings that are loaded from and saved to a tab-separated text
 * file, plus small items used by other setting nodes. DiscoveryDb forwards its clear, load and
 * save calls to one static DiscoveryRoot. That root keeps two lists, one of conventional sessions
 * and one of trunk sessions. When it loads, it reads the file line by line and picks the session
 * type from the first field, and each session parses its own fields. When it saves, it writes a
 * header, then every conventional session, then every trunk session. Transfers to and from the
 * device copy the Discovery.config file between the profile folder and the target root folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class VersionItem : NoGuiItem
    {
        /// <summary>
        /// Version is the value read from the file, and Required is the minimum accepted value
        /// given at construction.
        /// </summary>
        decimal Version;
        decimal Required;
        public VersionItem(SntlDB_Node owner, decimal Required)
            : base(owner)
        {
            TitleName = "Version";
            this.Required = Required;
        }
        public override string ToString()
        {
            return Version.ToString("F2");
        }
        public override String ToHpdbString()
        {
            return Version.ToString("F2");
        }
        /// <summary>
        /// If TryParse fails, Version is set to 0. The check below then throws unless Required is 0
        /// or less. For example, with Required 1.00, the text "0.95" or unreadable text both end in
        /// a mismatch exception.
        /// </summary>
        public override void FromHpdb(String sz)
        {
            Decimal.TryParse(sz, out Version);
            IsMatchVersion();
        }
        /// <summary>
        /// Either returns true or throws, so it never returns false. Callers only use it as a
        /// guard.
        /// </summary>
        public bool IsMatchVersion()
        {
            if (Version >= Required)
                return true;
            else
                throw new ApplicationException("Mismatch file format version.");
        }
        public override int GetWidth()
        {
            return 14;
        }
    }
    public class LocCtrlItem : CheckBoxItem
    {
        public LocCtrlItem(SntlDB_Node owner)
            : base(owner, "Location Control", false)
        {
            // Replaces the base class's value table with the shared two-entry Off/No, On/Yes
            // table.
            table = YesNoList.GetParameterTable();
        }
    }
    static internal class YesNoList
    {
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
        /// <summary>
        /// Index 0 is the Off/No pair and index 1 is the On/Yes pair. Every caller gets this same
        /// array instance.
        /// </summary>
        static ParameterTable[] table = {
            new ParameterTable("Off","No")
			,new ParameterTable("On","Yes")
		};
    }
    public class DL_FListItem : CheckBoxItem
    {
        internal DL_FListItem(SntlDB_Node owner)
            : base(owner, "Download", false) { }
        internal DL_FListItem(SntlDB_Node owner, Boolean initial)
            : base(owner, "Download", initial) { }
    }
    public class MonitorFavoritesListItem : CheckBoxItem
    {
        internal MonitorFavoritesListItem(SntlDB_Node owner)
            : base(owner, "Monitor", false)
        { }
    }
    public class DiscoveryDb : Sntl_Database
    {
        /// <summary>
        /// Static, so every DiscoveryDb instance and any other code reading Current works on the
        /// same root and lists.
        /// </summary>
        static public DiscoveryRoot Current = new DiscoveryRoot();
        public override void Clear()
        {
            Current.Clear();
        }
        public override bool IsModified()
        {
            return Current.bModified;
        }
        public override void Load()
        {
            Current.Load();
        }
        public override void Save()
        {
            // Skips writing when nothing changed. The flag is cleared only after Save returns, so
            // a failed save leaves it set and a later Save tries again.
            if (Current.bModified)
            {
                Current.Save();
                Current.bModified = false;
            }
        }
        /// <summary>
        /// Copies only when the WriteFavorites option is set. If there is no profile copy, nothing
        /// happens. An existing file on the target is overwritten.
        /// </summary>
        public override void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option)
        {
            if (option.WriteFavorites)
            {
                String ProfileDir = SntlFile.GetProfileDirName();
                String HomePatrolDir = SntlFile.GetTargetRootDirName();
                String Src_Discv = ProfileDir + "\\Discovery.config";
                String Dist_Discv = HomePatrolDir + "\\Discovery.config";
                if (File.Exists(Src_Discv))
                {
                    File.Copy(Src_Discv, Dist_Discv, true);
                }
            }
        }
        /// <summary>
        /// Checks no option flag and runs on every read. It overwrites the profile copy with the
        /// target's Discovery.config when that file exists.
        /// </summary>
        public override void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option)
        {
            String ProfileDir = SntlFile.GetProfileDirName();
            String HomePatrolDir = SntlFile.GetTargetRootDirName();
            String Dist_Dscv = HomePatrolDir + "\\Discovery.config";
            String Src_Dscv = ProfileDir + "\\Discovery.config";
            if (File.Exists(Dist_Dscv))
            {
                File.Copy(Dist_Dscv, Src_Dscv, true);
            }
        }
    }
    public class DiscoveryRoot : HpDB_Node
    {
        public List<dcvr_Conventional> ConventionalList;
        public List<dcvr_Trunk> TrunkList;

        public DiscoveryRoot()
        {
            this.Sdbn_Level = SDBN_LEVEL.Root;
            ConventionalList = new List<dcvr_Conventional>();
            TrunkList = new List<dcvr_Trunk>();
            Title = "Discovery Setting";
        }
        public void Clear()
        {
            ConventionalList.Clear();
            TrunkList.Clear();
        }
        public void Load()
        {
            String szPathName = SntlFile.GetDiscoveryFileName();
            Load(szPathName);
        }
        /// <summary>
        /// Clears first, so a missing file leaves both lists empty instead of keeping old sessions.
        /// Lines with fewer than two tab-separated fields, or with an unrecognized first field, are
        /// skipped. Any failure is rethrown as an ApplicationException that keeps only the message,
        /// and the reader is closed in finally.
        /// </summary>
        public void Load(String szPathName)
        {
            StreamReader sr = null;
            try
            {
                Clear();
                if (File.Exists(szPathName))
                {
                    sr = new StreamReader(szPathName);
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        string[] items = line.Split('\t');
                        if (2 <= items.Length)
                        {
                            // For example, "ConvDiscovery\tA\tB" splits into three fields. The
                            // whole array, including the tag at index 0, goes to ReadFile, so the
                            // session's own parser decides how many fields it consumes.
                            if (items[0] == "ConvDiscovery")
                            {
                                dcvr_Conventional session = new dcvr_Conventional(this);
                                session.ReadFile(items[0], items);
                                this.ConventionalList.Add(session);
                            }
                            if (items[0] == "TrunkDiscovery")
                            {
                                dcvr_Trunk session = new dcvr_Trunk(this);
                                session.ReadFile(items[0], items);
                                this.TrunkList.Add(session);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (sr != null) sr.Close();
            }
        }
        public void Save()
        {
            String szPathName = SntlFile.GetDiscoveryFileName();
            Save(szPathName);
        }
        /// <summary>
        /// Truncates any existing file and writes ASCII. All conventional sessions come before all
        /// trunk sessions whatever order they were added in, and Load rebuilds each list in file
        /// order.
        /// </summary>
        public void Save(String szPathName)
        {
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(szPathName, false, Encoding.ASCII);
                SntlFileHeader.Write(sw, SntlFileType.Discovery_Config);
                foreach (dcvr_Conventional session in ConventionalList)
                {
                    session.WriteFile(sw);
                }
                foreach (dcvr_Trunk session in TrunkList)
                {
                    session.WriteFile(sw);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (sw != null) sw.Close();
            }
        }
    }
    /// <summary>
    /// A conventional discovery session, with a lower and upper frequency bound, modulation, step,
    /// delay, logging, database comparison, duration and time-out settings.
    /// </summary>
    public class dcvr_Conventional : SntlDB_Node
    {
        public ReserveItem rsvMyId;
        public FrequencyItem Lower;
        public FrequencyItem Upper;
        public ModulationItem Modulation;
        public SearchStepItem Step;
        public DiscoverDelayItem Dealy;
        public CompareDbItem CompareDb;
        public DiscoveryLoggingItem Logging;
        public DiscoveryDurationItme Duration;
        public DiscoveryTimeOutTimerItme TimeOutTimer;

        /// <summary>
        /// Builds a session with no parent. The constructor with a parent runs the same Initialize.
        /// </summary>
        public dcvr_Conventional()
            : base(null)
        {
            Initialize(null);
        }
        public dcvr_Conventional(SntlDB_Node parent)
            : base(parent)
        {
            Initialize(parent);
        }
        void Initialize(SntlDB_Node parent)
        {
            rsvMyId = new ReserveItem(this);
            NameTag = new DiscoveryNameTag(this);
            Lower = new FrequencyItem(this);
            Upper = new FrequencyItem(this);
            Modulation = new ModulationItem(this);
            Step = new SearchStepItem(this);
            Dealy = new DiscoverDelayItem(this);
            CompareDb = new CompareDbItem(this);
            Logging = new DiscoveryLoggingItem(this);
            Duration = new DiscoveryDurationItme(this);
            TimeOutTimer = new DiscoveryTimeOutTimerItme(this);
            // Matches the tag that DiscoveryRoot.Load compares against the first field of each
            // line to pick this class.
            CommandTag = "ConvDiscovery";
            Lower.Title = "Lower";
            Upper.Title = "Upper";
            Title = "Session";
            // A repeated discovery name is reported at Error level instead of only warning.
            NameTag.DuplicationLevel = DuplicateAlert.Error;
            NameTag.Title = "Discovery Name";
        }
        /// <summary>
        /// Builds a new array on each get. It includes rsvMyId, which GuiItems leaves out, so that
        /// value stays part of the stored record but is not offered for editing.
        /// </summary>
        internal override ItemClass[] FileItems
        {
            get
            {
                ItemClass[] itms = new ItemClass[]{
				rsvMyId,NameTag,Lower,Upper , Modulation ,Step,Dealy,Logging 
				,CompareDb 
				,Duration
				,TimeOutTimer
			};
                return itms;
            }
        }
        internal override ItemClass[] GuiItems
        {
            get
            {
                ItemClass[] itms = new ItemClass[]
			{
				NameTag , Lower,Upper , Modulation ,Step,Dealy,Logging 
				,CompareDb 
				,Duration
				,TimeOutTimer
			};
                return itms;
            }
        }
        /// <summary>
        /// Returns a new session with default items under Parent. It copies no values from this
        /// instance.
        /// </summary>
        public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
        {
            SntlDB_Node node = new dcvr_Conventional(Parent);
            return node;
        }
    }
    /// <summary>
    /// A trunk discovery session. Its system, site, trunk and favorites-list fields are
    /// KeepingItems that are stored and reloaded with the file but are not among the editable
    /// GuiItems.
    /// </summary>
    public class dcvr_Trunk : SntlDB_Node
    {
        public ReserveItem rsvMyId;
        public DiscoverDelayItem Dealy;
        public DiscoveryLoggingItem Logging;
        public DiscoveryDurationItme Duration;
        public DiscoveryTimeOutTimerItme TimeOutTimer;
        public CompareDbItem CompareDb;
        public KeepingItem FavoritesListName;
        public KeepingItem SystemName;
        public KeepingItem TrunkId;
        public KeepingItem SystemType;
        public KeepingItem SiteName;
        public KeepingItem SiteId;

        public dcvr_Trunk()
            : base(null)
        {
            Initialize(null);
        }
        public dcvr_Trunk(SntlDB_Node parent)
            : base(parent)
        {
            Initialize(parent);
        }
        void Initialize(SntlDB_Node parent)
        {
            rsvMyId = new ReserveItem(this);
            NameTag = new DiscoveryNameTag(this);
            Dealy = new DiscoverDelayItem(this);
            Logging = new DiscoveryLoggingItem(this);
            Duration = new DiscoveryDurationItme(this);
            TimeOutTimer = new DiscoveryTimeOutTimerItme(this);
            CompareDb = new CompareDbItem(this);
            SiteName = new KeepingItem(this);
            SiteId = new KeepingItem(this);
            FavoritesListName = new KeepingItem(this);
            SystemName = new KeepingItem(this);
            TrunkId = new KeepingItem(this);
            SystemType = new KeepingItem(this);
            // Matches the tag that DiscoveryRoot.Load uses to route a line to a trunk session.
            CommandTag = "TrunkDiscovery";
            Title = "Session";
            NameTag.DuplicationLevel = DuplicateAlert.Error;
            NameTag.Title = "Discovery Name";
        }
        /// <summary>
        /// This order differs from the declaration order: SiteId comes before SiteName and
        /// TimeOutTimer is last. Keep that in mind when changing it, because the array is what
        /// defines this node's stored item sequence.
        /// </summary>
        internal override ItemClass[] FileItems
        {
            get
            {
                ItemClass[] itms = new ItemClass[]{
					rsvMyId,NameTag,Dealy,Logging,CompareDb,Duration
					,FavoritesListName
					,SystemName
					,TrunkId
					,SystemType
					,SiteId
					,SiteName
					,TimeOutTimer
				};
                return itms;
            }
        }
        /// <summary>
        /// Only the name and the timing, logging and comparison settings can be edited here. The
        /// KeepingItems and rsvMyId appear only in FileItems.
        /// </summary>
        internal override ItemClass[] GuiItems
        {
            get
            {
                ItemClass[] itms = new ItemClass[]{
					NameTag
					,Dealy,Logging,CompareDb,Duration
					,TimeOutTimer
				};
                return itms;
            }
        }
        /// <summary>
        /// Like the conventional version, this returns a new, empty trunk session attached to
        /// Parent.
        /// </summary>
        public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
        {
            SntlDB_Node node = new dcvr_Trunk(Parent);
            return node;
        }
    }
}
