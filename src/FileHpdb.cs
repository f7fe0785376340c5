/*
 * Manages a scanner location database on disk: a master file is split into one HPDB.config plus
 * one .hpd file per state, and per-state .avoid files hold user choices. Load parses HPDB.config
 * into hpdbFileInfo, StateList and LocateMeList, then reads the first state's systems; other
 * states are read on demand through Load(StateDb). Reconstruct deletes the generated files, parses
 * MasterHpdb.hp1 and writes the split files back out. The HomePatrol methods copy files between
 * the PC folders and the device folder. The field LastState carries the current state from row to
 * row, so each parser needs state rows to come before the rows that refer to them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

namespace HomePatrol_Sentinel {
    /// <summary>
    /// Operating hpdb and avoid file.
    /// </summary>
    public class FileHpdb : Sntl_Database {

        /// <summary>
        /// Holds HPDB.config data and the per-state lists. Clear resets hpdbFileInfo, StateList and
        /// LocateMeList.
        /// </summary>
        public hpdbFileInfo hpdbFileInfo = new hpdbFileInfo(null);
        /// <summary>
        /// One entry per StateInfo row, in file order; Load reads StateList[0], so the first state
        /// row decides which state is loaded eagerly.
        /// </summary>
        public List<StateDb> StateList = new List<StateDb>();
        public List<LocateMeDb> LocateMeList = new List<LocateMeDb>();

        public override void Clear()
        {
            hpdbFileInfo = new hpdbFileInfo(null);
            StateList.Clear();
            LocateMeList.Clear();
        }

        /// <summary>
        /// Checks the Modified flag of each state and stops at the first one that is set; an empty
        /// list gives false.
        /// </summary>
        public override bool IsModified()
        {
            foreach (var s in StateList) {
                if (s.Modified)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Load config file, and hpdb and avoid file of the first state.
        /// </summary>
        public override void Load()
        {
            // If HPDB.config lists no state, StateList[0] throws; like any other failure it lands
            // in the catch, which empties the lists so no half-read data stays behind.
            try {
                Clear();

                LoadConfigFile();
                LoadHpdbFile(StateList[0]);
                LoadAvoidFile(StateList[0]);
            } catch (Exception e) {
                Clear();
                throw new ApplicationException(e.Message);
            }
        }

        /// <summary>
        /// The state that row-by-row parsing is currently filling. It is shared by LoadConfigFile,
        /// LoadHpdbFile and LoadMasterHpdb and stays set after they return, so rows that name no
        /// state of their own attach to whatever state the last StateInfo, CountyInfo, Conventional
        /// or Trunk row selected.
        /// </summary>
        StateDb LastState;

        private void LoadConfigFile()
        {
            // Read HPDB.config
            //
            var fileInfoTags = hpdbFileInfo.GetFileItemTags();
            var stateTags = StateDb.GetFileItemTags();

            StreamReader sr = null;
            try {
                // A missing config file is an error here, unlike missing .hpd or .avoid files,
                // which the other loaders skip without a word.
                string ConfigFileName = SntlFile.GetAppHpdbDirName() + "\\" + "HPDB.config";
                if (File.Exists(ConfigFileName)) {
                    // check header
                    var fileHeader = new SntlFileHeader(SntlFileType.Hpdb_Config);
                    fileHeader.ReadFile(ConfigFileName);
                    fileHeader.IsValid();

                    // read file
                    sr = new StreamReader(ConfigFileName);
                    string line;
                    // Each row is tab-separated: field 0 is the tag, field 1 parses into Item1 and
                    // field 2, if present, into Item2; rows with fewer than two fields are
                    // ignored.
                    while ((line = sr.ReadLine()) != null) {
                        var items = line.Split(new char[] { '\t' });
                        if (items.Length >= 2) {
                            IdItme Item1 = new IdItme(null);
                            IdItme Item2 = new IdItme(null);

                            Item1.FromHpdb(items[1]);
                            if (items.Length >= 3)
                                Item2.FromHpdb(items[2]);

                            // The file-info loop and the state loop both run for every row, so a
                            // tag found in both lists would feed both.
                            foreach (var ss in fileInfoTags) {
                                if (ss == items[0]) {
                                    hpdbFileInfo.ReadConfigFile(items[0], Item1, Item2, items);
                                    break;
                                }
                            }
                            foreach (var ss in stateTags) {
                                if (ss == items[0]) {
                                    // StateInfo starts a new state and makes it current, while
                                    // CountyInfo looks up the state whose id matches its second
                                    // field, so a county row must come after its state's StateInfo
                                    // row.
                                    if (ss == "StateInfo") {
                                        LastState = new StateDb(null);
                                        StateList.Add(LastState);
                                    }
                                    if (ss == "CountyInfo") {
                                        LastState = hpdblib.Search(Item2, StateList);
                                    }

                                    // There is no current state yet, or the county's state was not
                                    // found, so the row is dropped.
                                    if (LastState == null)
                                        break;

                                    LastState.ReadFile(items[0], Item1, Item2, items);
                                    break;
                                }
                            }
                        }
                    }
                    // Nulling the reader after closing it makes the finally block skip it.
                    sr.Close();
                    sr = null;

                } else {
                    throw new ApplicationException("Not exists \"" + ConfigFileName + "\"");
                }
            } catch (Exception e) {
                // Only the message is carried over; the inner exception and its stack trace are
                // not attached.
                throw new ApplicationException(e.Message);
            } finally {
                if (sr != null)
                    sr.Close();
            }
        }

        /// <summary>
        /// Check loading a state data or not, if not, load the database file from PC.
        /// </summary>
        /// <param name="State"></param>
        public void Load(StateDb State)
        {
            // A state whose system list is empty is treated as not yet loaded, so its .hpd and
            // .avoid files are read; a state that really has no systems is read again on every
            // call.
            if (State.hpdbSystemList.Count == 0) {
                LoadHpdbFile(State);
                LoadAvoidFile(State);
            }
        }

        private void LoadHpdbFile(StateDb State)
        {
            // read info
            //
            var hpdbSystemTags = hpdbConventional.GetFileItemTags();
            hpdbSystemTags.AddRange(hpdbTrunk.GetFileItemTags());

            // The file name is the state's NameTag text plus .hpd; a missing file leaves the state
            // without systems and raises no error.
            string ConfigFileName = SntlFile.GetAppHpdbDirName() + "\\" + State.NameTag.ToString() + ".hpd";

            StreamReader sr = null;
            try {
                if (File.Exists(ConfigFileName)) {

                    sr = new StreamReader(ConfigFileName);
                    string line;
                    while ((line = sr.ReadLine()) != null) {
                        var items = line.Split(new char[] { '\t' });
                        if (items.Length >= 3) {
                            IdItme SysInd = new IdItme(null);
                            IdItme CntInd = new IdItme(null);

                            SysInd.FromHpdb(items[1]);
                            CntInd.FromHpdb(items[2]);

                            foreach (var ss in hpdbSystemTags) {
                                if (ss == items[0]) {
                                    // Conventional and Trunk rows pick the owning state by the
                                    // county id in field 2, and the rows after them with other
                                    // system tags go to that same state through LastState. The
                                    // State argument only chooses which file is read.
                                    if (items[0] == "Conventional" || items[0] == "Trunk") {
                                        LastState = hpdblib.Search(CntInd, StateList);
                                    }
                                    LastState.ReadFile(items[0], SysInd, CntInd, items);
                                    break;
                                }
                            }
                        }
                    }
                }
            } catch (Exception e) {
                throw new ApplicationException(e.Message);
            } finally {
                if (sr != null)
                    sr.Close();
            }
        }

        private void LoadAvoidFile(StateDb State)
        {
            // Avoid files live in the user folder, not the application database folder, so
            // Reconstruct, which deletes only .config and .hpd files there, leaves them alone.
            string FilePath = SntlFile.GetUserHpdbDirName() + "\\" + State.NameTag.ToString() + ".avoid";

            StreamReader sr = null;
            try {
                if (File.Exists(FilePath)) {

                    sr = new StreamReader(FilePath);

                    string line = null;
                    while ((line = sr.ReadLine()) != null) {
                        var items = line.Split(new char[] { '\t' });
                        // Only rows tagged Avoid with at least three fields are used, and any
                        // other row is skipped. Dropping the first two fields makes NewItems[0]
                        // the original third field, which is the key for finding the system.
                        if (items.Length >= 3 && items[0] == "Avoid") {
                            var NewItems = new List<string>();
                            NewItems.AddRange(items);
                            NewItems.RemoveAt(0);
                            NewItems.RemoveAt(0);

                            // Must run after LoadHpdbFile for the same state, because entries are
                            // matched against systems already in hpdbSystemList; an entry naming
                            // no loaded system is ignored.
                            var System = hpdblib.Search(NewItems[0], State.hpdbSystemList);
                            if (System != null)
                                System.LoadAvoidFile(items[0], NewItems);
                        }
                    }
                }
            } catch (Exception e) {
                throw new ApplicationException(e.Message);
            } finally {
                if (sr != null)
                    sr.Close();
            }
        }

        public override void Save()
        {
            // Only states flagged bModified are written, and each flag is cleared after its write
            // succeeds; if SaveAvoidFile throws, the loop stops and that state and any later ones
            // stay flagged.
            foreach (var s in StateList) {
                if (s.bModified) {
                    SaveAvoidFile(s);
                    s.bModified = false;
                }
            }
        }

        private void SaveAvoidFile(StateDb State)
        {
            string FilePath = SntlFile.GetUserHpdbDirName() + "\\" + State.NameTag.ToString() + ".avoid";

            StreamWriter sw = null;
            try {
                // Passing false for append replaces the whole file, so the header plus each
                // system's current avoid entries become the full new content.
                sw = new StreamWriter(FilePath, false, Encoding.ASCII);

                SntlFileHeader.Write(sw, SntlFileType.Hpdb_Avoid);
                foreach (var system in State.hpdbSystemList) {
                    system.WriteAvoidFile(sw);
                }
            } catch (Exception e) {
                throw new ApplicationException(e.Message);
            } finally {
                if (sw != null)
                    sw.Close();
            }
        }

        /// <summary>
        /// Remove all hpdb files. Extract master hpdb and split it for each state.
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="Event"></param>
        public void Reconstruct(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            try {
                Clear();

                // The order matters: old .config and .hpd files go first, MasterHpdb.hp1 is parsed
                // into the emptied lists, then per-state .hpd files and HPDB.config are written
                // from them, and only then are their access rights widened.
                RemoveMasterHpdb(worker, Event);
                LoadMasterHpdb(worker, Event);
                SaveStateHpdb(worker, Event);

                // Allow everybody to access to the files.
                AllowFullAccess(worker, Event);
            } catch (Exception e) {
                // On failure the in-memory lists are emptied, but files already deleted or written
                // on disk stay as they are.
                Clear();
                throw new ApplicationException(e.Message);
            }
        }

        /// <summary>
        /// Unpacks the newest MasterHpdb_*.gz of the updater folder into MasterHpdb.hp1 of the
        /// database folder, then splits it with Reconstruct.
        /// </summary>
        public void ReconstructFromUpdater(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            string UpdaterDir = SntlFile.GetAppUpdaterDirName();
            MasterHpdbFileElement Newest = new UpdateFile(define.ModelNames[0], SntlLib.GetUpdaterList(UpdaterDir)).MasterHpdbFiles.GetNewest();
            // With no master file in the updater folder the method stops before touching the
            // database folder.
            if (Newest == null) {
                throw new ApplicationException("No master database in \"" + UpdaterDir + "\"");
            }
            // CreateDirectory does nothing if the folder exists, and File.Create truncates any
            // earlier MasterHpdb.hp1.
            Directory.CreateDirectory(SntlFile.GetAppHpdbDirName());
            // The using blocks close both streams before Reconstruct runs, so the decompressed
            // file is complete and no longer held open when LoadMasterHpdb reads it.
            using (var Source = new GZipStream(File.OpenRead(Newest.FileName), CompressionMode.Decompress))
            using (var Destination = File.Create(SntlFile.GetAppHpdbDirName() + "\\" + "MasterHpdb.hp1")) {
                Source.CopyTo(Destination);
            }
            Reconstruct(worker, Event);
        }

        private void RemoveMasterHpdb(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            // Only the generated *.config and *.hpd files are deleted; MasterHpdb.hp1 matches
            // neither pattern and stays for LoadMasterHpdb to read.
            var Files = Directory.GetFiles(SntlFile.GetAppHpdbDirName(), "*.config");
            foreach (var fl in Files) {
                FileLib.ForceDelete(fl);
            }
            Files = Directory.GetFiles(SntlFile.GetAppHpdbDirName(), "*.hpd");
            foreach (var fl in Files) {
                FileLib.ForceDelete(fl);
            }
        }

        private void AllowFullAccess(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            // Runs after the new files are written and covers the same two patterns that
            // RemoveMasterHpdb deletes.
            var Files = Directory.GetFiles(SntlFile.GetAppHpdbDirName(), "*.config");
            foreach (var fl in Files) {
                FileLib.AllowFullAccess(fl);
            }
            Files = Directory.GetFiles(SntlFile.GetAppHpdbDirName(), "*.hpd");
            foreach (var fl in Files) {
                FileLib.AllowFullAccess(fl);
            }
        }

        private void LoadMasterHpdb(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            // read info
            //
            var fileInfoTags = hpdbFileInfo.GetFileItemTags();
            var stateTags = StateDb.GetFileItemTags();
            var hpdbSystemTags = hpdbConventional.GetFileItemTags();
            hpdbSystemTags.AddRange(hpdbTrunk.GetFileItemTags());

            string ConfigFileName = SntlFile.GetAppHpdbDirName() + "\\" + "MasterHpdb.hp1";

            StreamReader sr = null;
            try {
                if (File.Exists(ConfigFileName)) {

                    // The file is read twice: the first pass only counts lines into Total for
                    // progress and the second parses. A missing file loads nothing and raises no
                    // error.
                    int Total = 0;
                    sr = new StreamReader(ConfigFileName);
                    while (sr.ReadLine() != null) {
                        ++Total;
                    }
                    sr.Close();
                    sr = null;

                    int CurrentLine = 0;
                    sr = new StreamReader(ConfigFileName);
                    string line;
                    while ((line = sr.ReadLine()) != null) {
                        var items = line.Split(new char[] { '\t' });

                        // Two-field rows carry file information only, including the time stamp
                        // that later StateInfo rows copy.
                        if (items.Length == 2) {
                            foreach (var ss in fileInfoTags) {
                                if (ss == items[0]) {
                                    hpdbFileInfo.ReadFile(items[0], null, null, items);
                                }
                            }
                        }

                        {
                            // Rows of three or more fields are checked against state tags, system
                            // tags and the LM tags in turn; each check is separate, so a row could
                            // feed more than one of them.
                            if (items.Length >= 3) {
                                IdItme SysInd = new IdItme(null);
                                IdItme CntInd = new IdItme(null);

                                SysInd.FromHpdb(items[1]);
                                CntInd.FromHpdb(items[2]);

                                foreach (var ss in stateTags) {
                                    if (ss == items[0]) {
                                        if (ss == "StateInfo") {
                                            LastState = new StateDb(null);
                                            // Each new state copies its TimeStamp from
                                            // hpdbFileInfo, so the file-info rows must come before
                                            // the first StateInfo row, or the state gets whatever
                                            // hpdbFileInfo held at that point.
                                            LastState.TimeStamp.FromHpdb(hpdbFileInfo.GetTimeStamp());
                                            StateList.Add(LastState);
                                        }
                                        if (ss == "CountyInfo") {
                                            LastState = hpdblib.Search(CntInd, StateList);
                                        }

                                        // County rows whose state matches no state are skipped.
                                        if (LastState == null)
                                            break;

                                        LastState.ReadFile(items[0], SysInd, CntInd, items);
                                        break;
                                    }
                                }

                                foreach (var ss in hpdbSystemTags) {
                                    if (ss == items[0]) {
                                        // As in LoadHpdbFile, Conventional and Trunk rows pick
                                        // their state by county id, while other system rows follow
                                        // LastState, which a preceding state or county row may
                                        // also have set.
                                        if (items[0] == "Conventional" || items[0] == "Trunk") {
                                            LastState = hpdblib.Search(CntInd, StateList);
                                        }

                                        if (LastState == null)
                                            break;

                                        LastState.ReadFile(items[0], SysInd, CntInd, items);
                                        break;
                                    }
                                }

                                // LM and LM_Frequency rows each become a separate LocateMeDb entry
                                // that belongs to no state.
                                if (items[0] == "LM") {
                                    LocateMeDb newLocateMe = new LocateMeDb(null);
                                    newLocateMe.ReadFile(items[0], SysInd, CntInd, items);
                                    LocateMeList.Add(newLocateMe);
                                }

                                if (items[0] == "LM_Frequency") {
                                    LocateMeDb newLocateMe = new LocateMeDb(null);
                                    newLocateMe.ReadFile(items[0], SysInd, CntInd, items);
                                    LocateMeList.Add(newLocateMe);
                                }

                                ++CurrentLine;
                                // Progress is a percentage: with Total = 200, the first counted
                                // row gives (1000 + 5) / 200 / 10 = 0 and row 200 gives 200005 /
                                // 200 / 10 = 100. Total counts every line but CurrentLine counts
                                // only rows of three or more fields, so the value can finish below
                                // 100.
                                worker.ReportProgress((CurrentLine * 1000 + 5) / Total / 10);
                            }
                        }
                    }
                }
            } catch (Exception e) {
                throw new ApplicationException(e.Message);
            } finally {
                if (sr != null)
                    sr.Close();
            }
        }

        private void SaveStateHpdb(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            string DirName = SntlFile.GetAppHpdbDirName();
            if (!Directory.Exists(DirName)) {
                Directory.CreateDirectory(DirName);
            }

            // Each state's .hpd is written before HPDB.config, and the folder is created first if
            // it is missing.
            foreach (var s in StateList) {
                SaveHpdFile(s);
            }

            SaveConfigFile();
        }

        private void SaveConfigFile()
        {
            string DirName = SntlFile.GetAppHpdbDirName();

            string FileName = DirName + "\\" + "HPDB.config";

            StreamWriter sw = null;
            try {
                sw = new StreamWriter(FileName, false, Encoding.ASCII);

                // The rows go out in the order LoadConfigFile needs: file info, then every state,
                // then all counties state by state, then locate-me entries. Each county row
                // therefore finds its state already created when the file is read back.
                hpdbFileInfo.WriteConfigFile(sw);
                foreach (var state in StateList) {
                    state.WriteFile(sw);
                }
                foreach (var state in StateList) {
                    foreach (var county in state.CountyList) {
                        county.WriteFile(sw);
                    }
                }
                foreach (var locateMe in LocateMeList) {
                    locateMe.WriteFile(sw);
                }

            } catch (Exception e) {
                throw new ApplicationException(e.Message);
            } finally {
                if (sw != null)
                    sw.Close();
            }
        }

        private void SaveHpdFile(StateDb State)
        {
            string DirName = SntlFile.GetAppHpdbDirName();

            string FileName = DirName + "\\" + State.NameTag.ToString() + ".hpd";

            StreamWriter sw = null;
            try {
                // The file is overwritten in ASCII, starting with a data header, and then each
                // system writes its own rows for LoadHpdbFile to read back.
                sw = new StreamWriter(FileName, false, Encoding.ASCII);

                SntlFileHeader.Write(sw, SntlFileType.Hpdb_Data);

                foreach (var system in State.hpdbSystemList) {
                    system.WriteFile(sw);
                }
            } catch (Exception e) {
                throw new ApplicationException(e.Message);
            } finally {
                if (sw != null)
                    sw.Close();
            }
        }

        public override void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option)
        {
            string HpdbDir = SntlFile.GetAppHpdbDirName();
            string AvoidDir = SntlFile.GetUserHpdbDirName();
            string HomePatrolDir = SntlFile.GetTargetHpdbDirName();

            string fileSrs = HpdbDir + "\\" + "HPDB.config";   // source file
            string fileDest = HomePatrolDir + "\\" + "HPDB.config"; // Destination file

            bool bOldHpdb = false;
            // Avoid files are copied only when the profile option is set, and database files only
            // when forced or when the local time stamp is newer than the device's HPDB.config.
            bool bOldAvoid = option.WriteProfile;

            if (option.ForecWriteHpdb) {
                bOldHpdb = true;
            } else {
                bOldHpdb = IsOldHpdb(fileDest);
            }

            // The device's HPDB.config is deleted before any .hpd is replaced and copied back only
            // after every state is done, so a run cancelled partway leaves the device with no
            // HPDB.config.
            if (bOldHpdb) {
                if (File.Exists(fileSrs)) {
                    FileLib.ForceDelete(fileDest);
                }
            }

            int Maximum = StateList.Count;
            int Current = 0;
            foreach (var s in StateList) {
                if (worker.CancellationPending) {
                    e.Cancel = true;
                    return;
                }

                fileSrs = HpdbDir + "\\" + s.NameTag.ToString() + ".hpd";
                fileDest = HomePatrolDir + "\\" + s.NameTag.ToString() + ".hpd";
                if (bOldHpdb) {
                    // The destination is deleted before the copy, so a state whose local file is
                    // missing ends with no file on the device rather than an old one.
                    FileLib.ForceDelete(fileDest);

                    if (File.Exists(fileSrs)) {
                        File.Copy(fileSrs, fileDest, true);
                    }
                }

                fileSrs = AvoidDir + "\\" + s.NameTag.ToString() + ".avoid";
                fileDest = HomePatrolDir + "\\" + s.NameTag.ToString() + ".avoid";
                if (bOldAvoid) {
                    FileLib.ForceDelete(fileDest);
                    if (File.Exists(fileSrs)) {
                        File.Copy(fileSrs, fileDest, true);
                    }
                }

                ++Current;
                // Progress is states done times 100 over the state count; with no states the loop
                // body never runs, so there is no division by zero.
                worker.ReportProgress(Current * 100 / Maximum);
            }

            if (bOldHpdb) {
                fileSrs = HpdbDir + "\\" + "HPDB.config";   // source file
                fileDest = HomePatrolDir + "\\" + "HPDB.config"; // Destination file

                if (File.Exists(fileSrs)) {
                    File.Copy(fileSrs, fileDest, true);
                }
            }
        }
        private bool IsOldHpdb(string DestinationFile)
        {
            var IsOld = false;

            // Read timestamp from Homepatrol
            //
            var DestFileHp = new SntlFileHeader(SntlFileType.Hpdb_Config);
            DestFileHp.ReadFile(DestinationFile);
            DateTime DestTimeStamp = DestFileHp.TiemStamp;
            // True only when the local time stamp is later than the one in the device file's
            // header; an equal or earlier stamp keeps the device copy.
            IsOld = hpdbFileInfo.TimeStamp.Get().CompareTo(DestTimeStamp) > 0;

            return IsOld;
        }

        /// <summary>
        /// Copy *.avoid files from HomePatrol to Profile folder.
        /// The function is only used to avoid file, and all the avoid files are overwritten even though they are not modified.
        /// </summary>
        public override void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option)
        {
            string HpdbDir = SntlFile.GetAppHpdbDirName();
            string AvoidDir = SntlFile.GetUserHpdbDirName();

            string HomepatrolHpdbDir = SntlFile.GetTargetHpdbDirName();

            int Maximum = StateList.Count;
            int Current = 0;
            foreach (var s in Database.MasterDatabase.StateList) {
                if (worker.CancellationPending) {
                    e.Cancel = true;
                    return;
                }

                string SourceFile = HomepatrolHpdbDir + "\\" + s.NameTag.ToString() + ".avoid";
                string DestinationFile = AvoidDir + "\\" + s.NameTag.ToString() + ".avoid";

                // The local avoid folder is made to mirror the device for each state of
                // Database.MasterDatabase: a device file overwrites the local one, and a local
                // file with no device counterpart is deleted.
                if (File.Exists(SourceFile)) {
                    File.Copy(SourceFile, DestinationFile, true);
                } else if (File.Exists(DestinationFile)) {
                    File.Delete(DestinationFile);
                }

                ++Current;
                worker.ReportProgress(Current * 100 / Maximum);
            }
        }

        /// <summary>
        /// Copy HPDB.config and all hpd files from PC to HomePatrol.
        /// </summary>
        public void WriteFactorySettingToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, bool Erase)
        {
            string HpdbDir = SntlFile.GetAppHpdbDirName();
            string AvoidDir = SntlFile.GetUserHpdbDirName();
            string HomePatrolDir = SntlFile.GetTargetHpdbDirName();

            // Copy from hpdb to homepatrol
            string fileSrs = HpdbDir + "\\" + "HPDB.config";   // source file
            string fileDest = HomePatrolDir + "\\" + "HPDB.config"; // Destination file
            // Unlike WriteToHomePatrol, this copies with no time-stamp check and no deletions,
            // puts HPDB.config first and leaves avoid files on the device untouched.
            if (File.Exists(fileSrs)) {
                File.Copy(fileSrs, fileDest, true);
            }

            int Maximum = StateList.Count;
            int Current = 0;
            foreach (var s in StateList) {
                if (worker.CancellationPending) {
                    e.Cancel = true;
                    return;
                }

                fileSrs = HpdbDir + "\\" + s.NameTag.ToString() + ".hpd";
                fileDest = HomePatrolDir + "\\" + s.NameTag.ToString() + ".hpd";
                // A state without a local .hpd leaves the device file as it was.
                if (File.Exists(fileSrs)) {
                    File.Copy(fileSrs, fileDest, true);
                }

                ++Current;
                worker.ReportProgress(Current * 100 / Maximum);
            }
        }
    }
}
