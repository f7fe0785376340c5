/*
 * Ties the profile data to files. ProfileDb implements the abstract database contract by
 * delegating to one static ProfileRoot and by copying Profile.config between the working profile
 * folder and the target root folder. ProfileRoot owns every option node of the profile and keeps
 * them as tab-separated lines in one file. Loading offers each line to the option whose command
 * tag matches its first field; saving writes a header and then each option in the fixed order of
 * the Options array. pf_AudioOption is one such option, with five items on its line.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace HomePatrol_Sentinel
{
    public abstract class Sntl_Database
    {

        /// <summary>
        /// Implementers supply clearing, file load and save, transfer to and from the target with
        /// background-worker arguments, and a modified check.
        /// </summary>
        public abstract void Clear();
        public abstract void Load();
        public abstract void Save();
        public abstract void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option);
        public abstract void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option);
        public abstract bool IsModified();
    }
    public class ProfileDb : Sntl_Database
    {
        /// <summary>
        /// Static, so every ProfileDb instance reads and saves the same profile tree.
        /// </summary>
        public static ProfileRoot Current = new ProfileRoot();

        public String ProfileName
        {
            get
            {
                return SntlFile.CurrentProfileName;
            }
        }

        /// <summary>
        /// Writes an empty profile file into the new folder but leaves Current unchanged; Open is
        /// what loads a profile into Current.
        /// </summary>
        public void CreateNew(String NewName)
        {
            SntlFile.CreateProfileFolder(NewName);
            SntlFile.ChangeProfile(NewName);
            ProfileRoot ProfileData = new ProfileRoot();
            ProfileData.Save();
        }
        public void Open(String NewName)
        {
            SntlFile.ChangeProfile(NewName);
            this.Clear();
            // Load also clears the lists before reading the newly selected file.
            this.Load();
        }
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
            Current.Save();
            // The flag is reset only after Current.Save returns; if saving throws, the tree stays
            // marked as modified.
            Current.bModified = false;
        }
        /// <summary>
        /// プロファイルはafWriteToHomePatrolで実行できないので、ここで
        /// やる。
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        /// <param name="option"></param>
        public override void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option)
        {
            if (option.WriteProfile)
            {
                String szSrc = SntlFile.GetProfileDirName() + "\\Profile.config";
                String szTag = SntlFile.GetTargetRootDirName() + "\\Profile.config";
                // Copying happens only when the option asks for it and the source exists, and it
                // overwrites any existing target file.
                if (File.Exists(szSrc))
                {
                    File.Copy(szSrc, szTag, true);
                }
            }
        }
        public override void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option)
        {
            String szWork = SntlFile.GetProfileDirName();
            String szTarget = SntlFile.GetTargetRootDirName();

            String szSrc = szTarget + "\\HomePatrol.info";
            String szTag = szWork + "\\HomePatrol.info";
            // Each file is copied back only when it exists on the target, overwriting the working
            // copy; a missing file is skipped without error.
            if (File.Exists(szSrc))
            {
                File.Copy(szSrc, szTag, true);
            }

            szSrc = szTarget + "\\Profile.config";
            szTag = szWork + "\\Profile.config";
            if (File.Exists(szSrc))
            {
                File.Copy(szSrc, szTag, true);
            }
        }
    }
    public class ProfileRoot : HpDB_Node
    {
        public pf_AudioOption AudioOpt;
        public pf_ClockOpton ClockOpt;
        public pf_UserLocation Location;
        public pf_DisplayOpton DisplayOpt;
        public pf_GpsOption GpsOpt;
        public pf_OwnersInfo OwnersOpt;
        public pf_RecordingOption RecordingOpt;
        public pf_PresetServiceType PresetServiceType;
        public pf_CustomServiceType CustomServiceType;
        public pf_GlobalOption GlobalOption;
        public pf_StandbyOption StandbyOpt;
        public pf_Weather WeatherOpt;
        public pf_WxSameNames WxSameNames;
        public pf_WxSameCounties WxSameCounies;
        public pf_LimitSearch LimitSearch;
        public pf_Avoids Avoids;
        public SntlDB_Node[] Options;
        public pf_PoiList PoiList;
 

        public ProfileRoot()
            : base()
        {
            // 初期化
            this.Sdbn_Level = SDBN_LEVEL.Root;
            // The Root level set just before this makes ParentRoot stop at this node for any
            // child, which Modified and SetAvoid rely on. Each child gets this node as its parent.
            this.AudioOpt= new pf_AudioOption(this);
            this.ClockOpt = new pf_ClockOpton(this);
            this.Location = new pf_UserLocation(this);
            this.DisplayOpt = new pf_DisplayOpton(this);
            this.GpsOpt = new pf_GpsOption(this);
            this.GlobalOption = new pf_GlobalOption(this);
            this.OwnersOpt = new pf_OwnersInfo(this);
            this.RecordingOpt = new pf_RecordingOption(this);
            this.PresetServiceType = new pf_PresetServiceType(this);
            this.CustomServiceType = new pf_CustomServiceType(this);
            this.StandbyOpt = new pf_StandbyOption(this);
            this.WeatherOpt= new pf_Weather(this);
            this.WxSameNames = new pf_WxSameNames(this);
            this.WxSameCounies = new pf_WxSameCounties(this);
            this.LimitSearch = new pf_LimitSearch(this);
            this.Avoids = new pf_Avoids(this);
            this.PoiList = new pf_PoiList(this);
            // All 17 child nodes go into Options; this order is the line order written by Save and
            // the order in which Load offers each line.
            this.Options = new SntlDB_Node[] {GlobalOption , Location  , GpsOpt,
                PoiList , PresetServiceType , CustomServiceType , WeatherOpt,
                WxSameNames , WxSameCounies , AudioOpt , 
                DisplayOpt  , OwnersOpt , ClockOpt , RecordingOpt , StandbyOpt , LimitSearch,Avoids};
        }
        /// <summary>
        /// Only the list-like children are emptied; the other options keep their values until a
        /// loaded line overwrites them.
        /// </summary>
        public void Clear()
        {
            this.Modified = false;
            this.PoiList.Clear();
            this.WxSameNames.Clear();
            this.WxSameCounies.Clear();
            this.Avoids.AvoidList.Clear();
        }
        public void Load()
        {
            String szName = SntlFile.GetProfileFileName();
            Load(szName);
        }
        public void Load(String szPathName)
        {
            StreamReader hFile = null;
            try
            {
                Clear();
                if (File.Exists(szPathName))
                {
                    hFile = new StreamReader(szPathName);
                    String szLine;

                    while ((szLine = hFile.ReadLine()) != null)
                    {
                        string[] Data = szLine.Split('\t');
                        // A line needs a tag and at least one field. Shorter lines and lines whose
                        // tag matches no option are ignored, and every option sharing a tag reads
                        // the same line.
                        if (Data.Length >= 2)
                        {
                            foreach (SntlDB_Node i in Options)
                            {
                                if (Data[0] == i.GetCommandTag())
                                {
                                    i.ReadFile(Data[0], Data);
                                }
                            }
                        }
                    }
                }
                else
                {
                    Clear();
                    // A missing file still clears the lists first. Both this exception and any
                    // read error are rethrown as an ApplicationException that carries only the
                    // message.
                    throw new ApplicationException("Not exists \"" + szPathName + "\"");
                }
            } catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            } finally
            {
                // The reader is closed on every path, including failures.
                if (hFile != null)
                {
                    hFile.Close();
                }
            }
        }
        public void Save()
        {
            String sz = SntlFile.GetProfileFileName();
            Save(sz);
        }
        public void Save(String szPathName)
        {
            StreamWriter hFile = null;
            try
            {
                // Opens with overwrite and ASCII encoding, so any non-ASCII character is written
                // as '?'.
                hFile = new StreamWriter(szPathName, false, Encoding.ASCII);
                SntlFileHeader.Write(hFile, SntlFileType.Profile_Config);
                foreach (SntlDB_Node i in Options)
                {
                    i.WriteFile(hFile);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (hFile != null)
                {
                    hFile.Close();
                }
            }
        }
        public bool GetServiceTypeState(int ServiceTypeId)
        {
            bool bEnable = false;
            // Identifiers below 208 index the preset table, and the rest index the custom table
            // with the same unshifted number: 5 reads PresetServiceType[5], and 208 reads
            // CustomServiceType[208].
            if (ServiceTypeId < 208)
            {
                bEnable = PresetServiceType[ServiceTypeId];
            }
            else
            {
                bEnable = CustomServiceType[ServiceTypeId];
            }
            return bEnable;
        }
        /// <summary>
        /// 自動リセットスキャンが動く時は、このような文字列になる
        /// ちなみに、hpcのメモリを丸ごと読み込んだ場合、必ず、空欄でになるかは未検証
        /// この部分以外で判断できる項目がみつかったら、そちらに置き換えるかも
        /// </summary>
        public bool IsMonitor_Hpdb
        {
            get
            {
                // True when the ActiveChanList item has null or empty hpdb text.
                return String.IsNullOrEmpty(this.GlobalOption.ActiveChanList.ToHpdbString());
            }
        }
    }
    public class pf_AudioOption : SntlDB_Node
    {
        public AudioAgcItme AudioAgc;
        public AudioScreenTapItme ScreenTap;
        public AudioMuteModeItme MuteMode;
        public AudioMuteLevelItme MuteLevel;
        public AudioSilenceModeItme SilenceMode;

        public pf_AudioOption(SntlDB_Node parent)
            : base(parent)
        {
            this.AudioAgc= new AudioAgcItme(this);
            this.ScreenTap= new AudioScreenTapItme(this);
            this.MuteMode = new AudioMuteModeItme(this);
            this.MuteLevel = new AudioMuteLevelItme(this);
            this.SilenceMode= new AudioSilenceModeItme(this);
            this.CommandTag = "AudioOption";
            // Position in this array is the field position after the tag, so AudioAgc reads
            // Parameter[1] and SilenceMode reads Parameter[5].
            this.FileItems = new ItemClass[]{
                this.AudioAgc,
                this.ScreenTap ,
                this.MuteMode,
                this.MuteLevel,
                this.SilenceMode
            };
        }
    }
}
