/*
 * Keeps the PC's favorites lists and moves them between the PC favorites folder and a device
 * folder. FavoriteDb holds a FaveConfig, which indexes the lists through one pf_FaveListArrary of
 * pf_FaveList entries, and caches loaded FavoriteRoot contents. Each entry pairs a display name
 * with a .hpd file name and location, monitor and download flags. Loading reads the user index and
 * then the profile copy, which sets each entry's download and monitor flags. The transfers match
 * entries by display name, compare file times and ask the user on conflicts; rename and remove
 * also rewrite every profile's index and active list.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Data container class of list control
    /// </summary>

    public class FavoriteDb : Sntl_Database 
    {
        // ファイバリストの構成ファイル
        /// <summary>
        /// Root class for managing Favorites list configuration file(favorites_lists.config)
        /// </summary>
        public FaveConfig          FaveDbConfig;

        // ファイバリストの内容を保有するリスト
        /// <summary>
        /// Root class of Favorite Channel List
        /// </summary>
 		public System.Collections.Generic.List<FavoriteRoot>  List;

        // ファイバリストの構成のバックアップ
        /// <summary>
        /// ProfileSoft import時に一時退避のために用いる
        /// </summary>
        private FaveConfig         Backup_FaveConfig;
        #region public methods
        /// <summary>
        /// Constructor of FavoriteDb
        /// </summary>
        public FavoriteDb()
        {
            // The index starts empty until Load runs, and the cache fills only as GetFavoriteLits
            // loads lists on demand.
            FaveDbConfig = new FaveConfig();
            List         = new List<FavoriteRoot>();
        }
        /// <summary>
        /// Clear contents of this instance. 
        /// </summary>
        public override void Clear()
        {
            // Only the cached list contents are dropped; FaveDbConfig keeps its entries, so names
            // and flags stay available until the next Load.
            List.Clear();
        }
        /// <summary>
        /// Check this instance is modified or not.
        /// </summary>
        /// <returns></returns>
        public override bool IsModified()
        {
            // A change to the index counts first; otherwise the answer depends only on the
            // FavoriteRoot objects already loaded into List, since lists never opened cannot have
            // been edited.
            if(FaveDbConfig.bModified){
                return true;
            }
            foreach (FavoriteRoot f in List)
            {
                if (f.Modified)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Load Database
        /// </summary>
        public override void Load()
        {
            // Clear及びLoadは、DBConfigに任せる
            FaveDbConfig.Clear();
            // FaveConfig.Load(path) appends entries to the array it already has, so the Clear
            // above must come first or every reload would duplicate the index. This call reads the
            // user index and then the profile copy that sets the download and monitor flags.
            FaveDbConfig.Load();
            // List<FavoriteRoot>はクリアのみ
            List.Clear();
        }
        /// <summary>
        /// Save Database
        /// </summary>
        public override void Save()
        {
            // Writes the user index and also rewrites the profile index from the current download
            // flags.
            FaveDbConfig.Save();
            foreach(FavoriteRoot f in List){
                // Only cached lists flagged as changed are written, and their flag is reset so the
                // next Save skips them.
                if(f.bModified){
                    f.Save();
                    f.bModified = false;
                }
            }
        }
        /// <summary>
        /// Write to HomePatrol from PC
        /// </summary>
        /// <param name="worker">execute DoWork event by execute RunWorkerAsync method.</param>
        /// <param name="e">executing RunWorkerAsync method</param>
        /// <param name="option">
        /// option.EraseFavorites = true, erase ALL favorites list.
        /// option.WriteFavorites = false, not write from PC to HomePatrol
        /// </param>
        public override void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option)
        {
            // "target" is the device favorites folder and "source" the PC one; every file path
            // below is one of these folders joined with a file name from an index entry.
            string targetFaveDir = SntlFile.GetTargetFavoriteDirName();
            string sourceFaveDir = SntlFile.GetFavoriteDirName();
            // Cancellation is checked before the optional erase, after it, and once per entry in
            // the loop, so a cancel stops at the next of these points.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            // Erasing removes and recreates the whole device folder, including its
            // favorites_lists.config, so the index loaded below then starts empty.
            if (option.EraseFavorites)
            {
                FileLib.ForceDeleteDirectory(targetFaveDir);
                Directory.CreateDirectory(targetFaveDir);
            }
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            // With writing turned off, the method can still have done the erase above and returns
            // without touching the device index.
            if (!option.WriteFavorites)
            {
                return;
            }
            // ファイル名の重複の処理のため
            FaveConfig HpFaveDb = new FaveConfig(); 
            // This device index is the one changed in memory and saved at the end. If its file is
            // missing, Load clears it, so every PC entry is then treated as new.
            HpFaveDb.Load(SntlFile.GetTargetFavoriteDirName() + "\\"+ "favorites_lists.config");
            // ユーザー名の重複の処理のため
            bool bConflict = false;
            // コピー先にあるぶんか？
            bool bProfileConf = false;
            // DR and bConflict outlive one entry: when the user ticks the all-conflicts box, the
            // answer stored in DR is reused for each later conflict without showing the dialog
            // again.
            DialogResult DR = DialogResult.OK;
            int lCount = 0;
            int lTotalCount = 0;

            // Progressbarのタイトル表示の更新用
            foreach (pf_FaveList FaveEntry in FaveDbConfig.FaveListArrary.List)
            {
                // Only entries with the download flag count, matching the entries the main loop
                // processes, so the progress total and the per-entry count agree.
                if (FaveEntry.DL_FList.Value)
                {
                    lTotalCount++;
                }
            }
            // Entries without the download flag are passed over entirely: no file copy, no
            // progress step.
            foreach (pf_FaveList FaveEntry in FaveDbConfig.FaveListArrary.List)
            {
                // A cancel breaks out rather than returning, so the device index is still saved
                // for the entries already handled.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                // PCからHPへのファイルコピー処理
                if (FaveEntry.DL_FList.Value)
                {
                    bProfileConf = false;
                    // Entries are matched by display name, not file name; the first match decides
                    // and the break below ends the search.
                    foreach (pf_FaveList HpFaveEntry in HpFaveDb.FaveListArrary.List)
                    {
                        if (FaveEntry.UserName.ToString() == HpFaveEntry.UserName.ToString())
                        {
                            // ファイル名が同じ ⇒ コピーしない
                            // ファイル名が違う ⇒ ファイルの新しさで判断する。
                            DateTime dtPcFaveFileTime = File.GetLastWriteTime(
                                sourceFaveDir + "\\" + FaveEntry.FileName.ToString());
                            // File.GetLastWriteTime returns a fixed early date for a missing file,
                            // so when both files are missing the times match and only the flags
                            // are copied.
                            DateTime dtHpFaveFileTime = File.GetLastWriteTime(
                                targetFaveDir + "\\" + HpFaveEntry.FileName.ToString());
                            // Example: times 1.5 s apart give 15,000,000 ticks, under the 2-second
                            // limit, so they count as the same and the else branch runs.
                            if (!IsSameTimestamp(dtPcFaveFileTime, dtHpFaveFileTime))
                            {
                                // 双方にファイルあり。
                                string NewFaveFileName = "";
                                // This branch only applies once the user has chosen to reuse an
                                // answer; with a reused Retry, a new name is asked for on every
                                // conflict.
                                if (bConflict)
                                {
                                    // AllConflictペインを表示しないで、自動選択している状態
                                    if (DR == DialogResult.Retry)
                                    {
                                        // 名前を変えてアップ
                                        string szMessage = "Enter new name for "
                                            + FaveEntry.UserName.ToString() + ".";
                                        NewFaveFileForm NewNameform = new NewFaveFileForm(szMessage);
                                        DialogResult NewNameresult = NewNameform.ShowDialog();
                                        // If the naming form is cancelled, NewFaveFileName stays
                                        // empty and bConflict turns false, so the confirm dialog
                                        // below runs for this same entry.
                                        if (NewNameresult == DialogResult.OK)
                                        {
                                            // 新しいファイルのファイル名を代入
                                            NewFaveFileName = NewNameform.NewName;
                                        }
                                        else
                                        {
                                            // 名前をつけるフォームがキャンセル
                                            bConflict = false; // 次以降のダイアログを出す
                                        }
                                    }
                                }
                                // Runs on the first conflict, whenever reuse is off, and after a
                                // cancelled naming form; its result replaces DR and the reuse
                                // choice.
                                if (!bConflict)
                                {
                                    // AllConflictペインを出す必要がある場合
                                    FavoritesListReplaceConfirm bRet = new FavoritesListReplaceConfirm(
                                        true, // from Hp
                                        FaveEntry.UserName.ToString(),
                                        HpFaveDb.FaveListArrary.List
                                        );
                                    DR = bRet.ShowDialog();
                                    bConflict = bRet.AllConflictsCheckBox.Checked;
                                    // The name typed in the dialog is used by the Retry case; for
                                    // Yes and No it is ignored.
                                    NewFaveFileName = bRet.NewName;
                                }
                                // Any answer other than Yes or Retry, including a closed dialog,
                                // leaves both the device file and the device entry as they were.
                                switch(DR)
                                {
                                    case DialogResult.No:
                                        // skip
                                        break;
                                    case DialogResult.Yes:
                                        // 既存のエントリ名とファイルを消して書き込みます。
                                        string szHpFile = targetFaveDir + "\\" + HpFaveEntry.FileName.ToString();
                                        // The old device file goes first, because the copied list
                                        // may arrive under a different file name and the old one
                                        // would otherwise remain unindexed.
                                        FileLib.ForceDelete(szHpFile);
                                        // エントリをコピー
                                        pf_FaveList chItem = FaveEntry.Cloen(HpFaveDb, null);
                                        CopyToHPfromPC(HpFaveDb, chItem);
                                        // 既存のエントリを更新
                                        HpFaveEntry.FileName.FromHpdb(chItem.FileName.ToHpdbString());
                                        HpFaveEntry.LocationControl = chItem.LocationControl;
                                        HpFaveEntry.Monitor         = chItem.Monitor;
                                        break;
                                    // Renaming changes the display name through Cloen; the file
                                    // name is still checked for a clash inside CopyToHPfromPC.
                                    case DialogResult.Retry:
                                        // 名前を変えてアップ
                                        pf_FaveList newEntry = FaveEntry.Cloen(HpFaveDb, NewFaveFileName);
                                        CopyToHPfromPC(HpFaveDb, newEntry);
                                        // Adding to the list being enumerated is followed at once
                                        // by the break below, so the inner foreach never continues
                                        // over the changed list.
                                        HpFaveDb.FaveListArrary.List.Add(newEntry);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // Same timestamps mean the file is treated as unchanged: no copy,
                                // only the location and monitor flags are carried over.
                                HpFaveEntry.LocationControl = FaveEntry.LocationControl;
                                HpFaveEntry.Monitor         = FaveEntry.Monitor;
                            }
                            // Marks that a device entry with this name existed, whatever the user
                            // chose, so the entry is not also added as new below.
                            bProfileConf = true;
                            break;
                        }
                    }
                    // No device entry has this display name, so the list is copied and appended as
                    // a new entry.
                    if (!bProfileConf)
                    {
                        // HPに新しく登録。
                        pf_FaveList newEntry = FaveEntry.Cloen(HpFaveDb, null);
                        CopyToHPfromPC(HpFaveDb, newEntry);
                        HpFaveDb.FaveListArrary.List.Add(newEntry);
                    }
                    lCount++;
                    // Example: with 3 download-enabled entries the reports are 33, 66 and 100.
                    // lTotalCount cannot be zero here, since reaching this line means at least one
                    // entry was counted.
                    worker.ReportProgress((lCount * 100) / lTotalCount);
                }
            }
            // The device config is written once after all entries, and after a cancel part way
            // through, so that it names the files copied so far.
            HpFaveDb.Save(SntlFile.GetTargetFavoriteDirName() + "\\" + "favorites_lists.config");
            // Sends 100 even after a cancel or when no entry was processed, so the progress
            // display always finishes.
            worker.ReportProgress(100);
        }
        /// <summary>
        /// PCから=>HomePatrol
        /// </summary>
        /// <param name="HpConfig">Indicate HomePatrol Favorites config.</param>
        /// <param name="FavoriteList">
        /// ExportするFavoritesListのpf_FaveList Instance
        /// ファイル名の重複を回避するために必要。
        /// </param>
        private void CopyToHPfromPC(
            FaveConfig        HpConfig,
            pf_FaveList       FavoriteList
            )
        {
            // "target" is the device folder and "source" the PC folder; the file always moves from
            // the PC side to the device side.
            string targetDir = SntlFile.GetTargetFavoriteDirName();
            string sourceDir = SntlFile.GetFavoriteDirName();

            string TrgFileName = FavoriteList.FileName.ToString();
            string SrcFile = sourceDir + "\\" + TrgFileName;
            string TrgFile = targetDir + "\\" + TrgFileName;
            // The check is against the device index passed in, so a PC file name already used by
            // another device entry gets a fresh name there.
            if(HpConfig.ExistsFileNameInFavoriteFile(TrgFileName))
            {
                // ファイル名が重複した場合は、ファイル名を変えて保存したい。
                TrgFileName = HpConfig.AllocateFavoriteFileName();
                // The entry's own FileName is rewritten, so the caller's entry and the file
                // written below carry the same new name.
                FavoriteList.FileName.FromHpdb(TrgFileName);
                TrgFile = targetDir + "\\" + TrgFileName;
            }
            // ターゲットにファイルがあったら削除
            FileLib.ForceDelete(TrgFile);
            // ファイルを移動
            if (File.Exists(SrcFile))
            {
                // If the PC file is missing, the device file of that name has still been deleted
                // above and nothing replaces it.
                File.Copy(SrcFile, TrgFile, true);
            }
        }
        /// <summary>
        /// Read Data From HomePatrol
        /// 
        /// 1)HomePatrolにターゲットにした、ファイル名があった場合は、
        ///  新しいファイル名に変更してPCに保存する。
        /// 2)アップデート時の名前としの重複がある場合は、
        ///  ユーザの入力を促す。
        /// </summary>
        public override void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option)
        {
            // HPの入っているフォルダを取得
            string targetDir = SntlFile.GetTargetFavoriteDirName();
            // The folder names mean the same here as in WriteToHomePatrol: the device folder is
            // read and the PC folder is written.
            string sourceDir = SntlFile.GetFavoriteDirName();
            FaveConfig HpFaveDb = new FaveConfig();
            // Every entry in the device index is processed; there is no per-entry download filter
            // in this direction.
            HpFaveDb.Load(targetDir + "\\" + "favorites_lists.config");
            // PCのコンフングの取得
            FaveConfig PcFaveDb = FaveDbConfig;
            //PCのファイリストを取得
            List<pf_FaveList> PcFaveList = PcFaveDb.FaveListArrary.List;
            //HomePAtrolのfavoritesフォルダのリストを取得
            List<pf_FaveList> HpFaveList = HpFaveDb.FaveListArrary.List;
            // ユーザー名の重複の処理のため
            bool bConflict = false;
            // コピー先にあるぶんか？
            bool bProfileConf = false;
            DialogResult DR = DialogResult.OK;
            // The loop body runs only when this count is above zero, so the division in the
            // progress report never divides by zero.
            int lTotal = HpFaveList.Count;
            int lCount = 0;
            foreach (pf_FaveList HpFaveEntry in HpFaveList)
            {
                // ダウンロードステータスを上げる
                HpFaveEntry.Download = true;
                bProfileConf = false;
                // 重複の処理
                foreach (pf_FaveList PcFaveEntry in PcFaveList)
                {
                    // ユーザー名が同じなら、ファイル名が同じ=> コピーしない            
                    if (PcFaveEntry.UserName.ToString() == HpFaveEntry.UserName.ToString())
                    {
                        // ダウンロードステータスをPCファイルリストに反映
                        PcFaveEntry.Download = HpFaveEntry.Download;
                        // Monitorステータスだけ更新
                        PcFaveEntry.Monitor = HpFaveEntry.Monitor;
                        // Location Controlステータスだけ更新
                        PcFaveEntry.LocationControl = HpFaveEntry.LocationControl;
                        // ファイル名が違う ⇒ ファイルの新しさで判断する。
                        DateTime dtPcFaveFileTime = File.GetLastWriteTime( 
                            sourceDir + "\\" + PcFaveEntry.FileName.ToString());
                        DateTime dtHpFaveFileTime = File.GetLastWriteTime(
                            targetDir + "\\" + HpFaveEntry.FileName.ToString());
                        // The same 2-second rule as in WriteToHomePatrol decides whether the files
                        // count as different.
                        if ( ! IsSameTimestamp(dtPcFaveFileTime , dtHpFaveFileTime ) )
                        {
                            // 双方にファイルあり。
                            string NewFaveFileName = "";
                            // As in the write direction, a reused Retry answer asks for a new name
                            // per conflict, and cancelling that form brings the confirm dialog
                            // back for this entry.
                            if (bConflict)
                            {
                                // AllCinflictペインを表示しないで、自動選択している状態。
                                if (DR == DialogResult.Retry)
                                {
                                    // 名前を変えてアップ
                                    string szMessage = "Enter new name for "
                                        + HpFaveEntry.UserName.ToString() + ".";
                                    // This form receives the PC list, unlike the one in
                                    // WriteToHomePatrol, so the new name is entered with the PC
                                    // entries available to it.
                                    NewFaveFileForm NewNameform = new NewFaveFileForm(
                                        null,
                                        szMessage,
                                        PcFaveList);
                                    DialogResult NewNameresult = NewNameform.ShowDialog();
                                    if (NewNameresult == DialogResult.OK)
                                    {
                                        // 新しいファイルのファイル名を代入
                                        NewFaveFileName = NewNameform.NewName;
                                    }
                                    else
                                    {
                                        // 名前をつけるフォームがキャンセル
                                        bConflict = false; // 次以降のダイアログを出す
                                    }
                                }
                            }
                            // The confirm dialog is given the PC list, since the new name must fit
                            // among the PC entries.
                            if (!bConflict)
                            {
                                FavoritesListReplaceConfirm bRet = new FavoritesListReplaceConfirm(
                                    false, // from PC
                                    HpFaveEntry.UserName.ToString(),
                                    PcFaveList
                                    );
                                DR = bRet.ShowDialog();
                                bConflict = bRet.AllConflictsCheckBox.Checked;
                                NewFaveFileName = bRet.NewName;
                            }
                            switch (DR)
                            {
                                case DialogResult.No:
                                    // skip
                                    break;
                                case DialogResult.Yes:
                                    // 既存のエントリ名とファイルを消して書き込みます。
                                    string szPcFile = sourceDir + "\\" + PcFaveEntry.FileName.ToString();
                                    // The old PC file is deleted first because CopyToPCfromHP may
                                    // store the device file under a different name.
                                    FileLib.ForceDelete(szPcFile);
                                    // エントリをコピー
                                    CopyToPCfromHP(HpFaveEntry , PcFaveDb);
                                    // 既存のエントリを置換
                                    PcFaveEntry.FileName.FromHpdb(HpFaveEntry.FileName.ToHpdbString());
                                    PcFaveEntry.LocCtrl.FromHpdb(HpFaveEntry.LocCtrl.ToHpdbString());
                                    PcFaveEntry.DL_FList.FromHpdb(HpFaveEntry.DL_FList.ToHpdbString());
                                    PcFaveEntry.flMonitor.FromHpdb(HpFaveEntry.flMonitor.ToHpdbString());
                                    break;
                                case DialogResult.Retry:
                                    // 名前を変えてダウン
                                    HpFaveEntry.UserName.FromHpdb(NewFaveFileName);
                                    CopyToPCfromHP(HpFaveEntry, PcFaveDb);
                                    // The break that follows stops the inner foreach before it can
                                    // move on over the list just changed.
                                    PcFaveDb.FaveListArrary.List.Add(HpFaveEntry);
                                    break;
                                default:
                                    break;
                            }
                        }
                        bProfileConf = true;
                        break;
                    }
                }
                // A device list with no PC match is copied and its device entry object is added to
                // the PC index.
                if(! bProfileConf){
                    // PCに新しく登録。（置き換えない場合）
                    CopyToPCfromHP(HpFaveEntry, PcFaveDb);
                    PcFaveDb.FaveListArrary.List.Add(HpFaveEntry);
                }
                lCount++;
                worker.ReportProgress((lCount * 100) / lTotal);
            }
            // 全データを上げる
            PcFaveDb.Save();
            // PcFaveDb.Save also rewrites the profile index from the download flags set above.
            worker.ReportProgress(100);
        }

        /// <summary>
        /// HomePatrol => PC
        /// </summary>
        /// <param name="FavoriteList">Indicate HomePatrol Favorites config.</param>
        /// <param name="DestinationFavoritesList">
        /// ExportするFavoritesListのpf_FaveList Instance
        /// ファイル名の重複を回避するために必要。
        /// </param>
        private void CopyToPCfromHP(
            pf_FaveList       FavoriteList,
            FaveConfig        DestinationFavoritesList
            )
        {
            // Here the file flows the other way: SrcFile is built from the device folder and
            // TrgFile from the PC folder.
            string targetDir = SntlFile.GetTargetFavoriteDirName();
            string sourceDir = SntlFile.GetFavoriteDirName();

            string TrgFileName = FavoriteList.FileName.ToString();
            string SrcFile = targetDir + "\\" + FavoriteList.FileName.ToString();
            string TrgFile = sourceDir + "\\" + FavoriteList.FileName.ToString();

            // The check is against the PC index passed in; a clash gives the device entry a free
            // file name.
            if (DestinationFavoritesList.ExistsFileNameInFavoriteFile(TrgFileName))
            {
                // ファイル名が重複した場合は、ファイル名を変えて保存したい。
                TrgFileName = DestinationFavoritesList.AllocateFavoriteFileName();
                FavoriteList.FileName.FromHpdb(TrgFileName);
                // The entry's FileName was just rewritten, so the PC path now uses the newly
                // allocated name.
                TrgFile = sourceDir + "\\" + FavoriteList.FileName.ToString();
            }
            // ターゲットにファイルがあったら削除
            FileLib.ForceDelete(TrgFile);
            // ファイルを移動
            if (File.Exists(SrcFile))
            {
                // When the device file is missing, the PC file at the target path has already been
                // deleted and nothing is copied.
                File.Copy(SrcFile, TrgFile, true);
            }
        }
        /// <summary>
        /// Compare to Timestamps.
        /// </summary>
        /// <param name="a">Timestamps1</param>
        /// <param name="b">Timestamps2</param>
        /// <returns>true = same</returns>
        private bool IsSameTimestamp(DateTime a, DateTime b)
        {
            // ToFileTime counts 100-nanosecond ticks, so 20,000,000 ticks is 2 seconds; times that
            // far apart or closer count as equal, in either order.
            long t = Math.Abs(a.ToFileTime() - b.ToFileTime());
            return t <= 20000000; // within 2 sec
        }
        #endregion

        #region Manage Favorites Lists
        /// <summary>
        /// Get FavoriteRoot Instance(Go to the hard disk).
        /// </summary>
        /// <param name="UserName">Indicate UserName(Display Name)</param>
        /// <returns>FavoriteRoot Instance</returns>
        public FavoriteRoot GetFavoriteLits(string UserName)
        {
            // Lists already in memory are returned first, so repeated calls for one name give the
            // same FavoriteRoot object and keep its unsaved edits.
            string szDispName;
            string szFileName;

            // メモリから探す
            foreach (FavoriteRoot fave in List)
            {
                if (fave.DispName.ToString() == UserName)
                {
                    return fave;
                }
            }

            // Load Dataベースから探す。
            foreach (pf_FaveList fave in FaveDbConfig.FaveListArrary.List)
            {
                szDispName = fave.UserName.ToString();
                szFileName = fave.FileName.ToString();
                // On the first match by display name the list is loaded from its file and cached
                // in List; the next call finds it in memory. An unknown name gives null.
                if (szDispName == UserName)
                {
                    FavoriteRoot fr = new FavoriteRoot(szDispName, szFileName);
                    fr.Load();
                    List.Add(fr);
                    return fr;
                }
            }
            return null;
        }
        /// <summary>
        /// Get FileName of Favorites_List.
        /// </summary>
        /// <param name="UserName"></param>
        /// <returns>Indicate FileName. If not exist FileName, Return null</returns>
        public string GetFle_FileName(string UserName)
        {
            // Reads the index only and never loads list contents; the first entry with the given
            // display name wins.
            string szDispName;

            // Load Dataベースから探す。
            foreach (pf_FaveList fave in FaveDbConfig.FaveListArrary.List)
            {
                szDispName = fave.UserName.ToString();
                string szFileName = fave.FileName.ToString();
                if (szDispName == UserName)
                {
                    return szFileName;
                }
            }
            return null;
        }
        /// <summary>
        /// Obtain Display names(UserName) of FavoritesList List
        /// </summary>
        /// <returns>List of Display names(UserName) of ConifigList</returns>
        public List<string> GetListNames()
        {
            // Names come out in index order, and duplicates in the index appear in the result as
            // often as they occur.
            List<string> Names = new List<string>();
            foreach (pf_FaveList p in FaveDbConfig.FaveListArrary.List)
            {
                Names.Add(p.UserName.ToString());
            }
            return Names;
        }
        /// <summary>
        /// WapperClass of list
        /// </summary>
        /// <param name="DispName"></param>
        /// <returns>FavoriteRoot</returns>
        public FavoriteRoot GetFavoriteRoot(string DispName)
        {
            // Searches only the cached lists; unlike GetFavoriteLits it never loads from disk, so
            // a list not yet opened returns null.
            foreach (FavoriteRoot fr in List)
            {
                if (fr.DispName == DispName)
                {
                    return fr;
                }
            }
            return null;
        }
        /// <summary>
        /// Copy Favorites List
        /// </summary>
        /// <param name="sourceFaveName">source Favorites List DispName</param>
        /// <param name="destinationFaveName">destination Favorites List DispName</param>
        public void Copy(string sourceFaveName, string destinationFaveName)
        {
            // 参照ファイルがあったら、ファイルを新規作成。
            string szSourceFileName = FaveDbConfig.GetFileName(sourceFaveName);
            // Without a source entry no destination entry or file is created here.
            if (szSourceFileName != null)
            {
                // AppendFavoriteList adds the new entry with a fresh file name and saves an empty
                // list under it, which the copy below then replaces when the source file exists.
                string szDestinationFileName = FaveDbConfig.AppendFavoriteList(destinationFaveName);
                string FavoritesDir = SntlFile.GetFavoriteDirName();
                if (File.Exists(FavoritesDir + "\\" + szSourceFileName))
                {
                    // 参照ファイルがあった場合、コピー
                    File.Copy(FavoritesDir + "\\" + szSourceFileName, FavoritesDir + "\\" + szDestinationFileName, true);
                }
            }
            // The destination entry takes the source's location, download and monitor flags; each
            // setter marks the entry modified only if the value actually changes.
            pf_FaveList sourceEntry = FaveDbConfig.GetEntry(sourceFaveName);
            pf_FaveList destinationEntry = FaveDbConfig.GetEntry(destinationFaveName);
            destinationEntry.LocationControl = sourceEntry.LocationControl;
            destinationEntry.Download        = sourceEntry.Download;
            destinationEntry.Monitor         = sourceEntry.Monitor;
        }
        /// <summary>
        /// Rename Favorites List.
        /// </summary>
        /// <param name="sourceFname">Pre-change Display name of Favorites list</param>
        /// <param name="destinationFname">Post-change Display name of Favorites List</param>
        public void RenameWithSave(string sourceFname, string destinationFname)
        {
            // Favorites List内容のリストを変えておかないと。
            foreach (FavoriteRoot f in List)
            {
                // Cached list contents carry their own display name, so they are renamed too or
                // later lookups by the new name would miss them.
                if (f.DispName == sourceFname)
                {
                    f.DispName = destinationFname;
                }
            }
            // 一応変えておこう。
            FaveDbConfig.RenameUserName(sourceFname, destinationFname);
            // すべてのプロファイルに対して，名前替えは必要。
            List<string> ProfileList = SntlFile.GetProfileList();
            // Each profile keeps its own favorites_lists.config and Profile.config, and both are
            // rewritten for every profile folder returned.
            foreach (string szName in ProfileList)
            {
                string szFavoritesConfig = SntlFile.UserRoot + "\\Profile\\" + szName + "\\favorites_lists.config";
                FaveConfig TemporaryConfig = new FaveConfig();
                // Reads the profile's own index; a missing file loads as empty.
                TemporaryConfig.Load(szFavoritesConfig);
                TemporaryConfig.RenameUserName(sourceFname, destinationFname);
                TemporaryConfig.Save(szFavoritesConfig);
                // The renamed profile index is saved before it is swapped in, so the file on disk
                // already matches what Profile.config sees while loaded.
                TakeOverFavoresConfig(TemporaryConfig);
                // ProfileのアップデートにArr以外でも、FavoritesList配列を参照する可能性が高いので、
                // Profileの設定ファイルを編集しておきます。
                string szProfileConfig = SntlFile.UserRoot + "\\Profile\\" + szName + "\\Profile.config";
                if (File.Exists(szProfileConfig))
                {
                    ProfileRoot p = new ProfileRoot();
                    p.Load(szProfileConfig);
                    // The active-list name in the profile is rewritten and saved only when it
                    // named the list being renamed.
                    if (p.GlobalOption.ActiveChanList.GetValue() == sourceFname)
                    {
                        p.GlobalOption.ActiveChanList.FromGui(destinationFname);
                        p.Save(szProfileConfig);
                    }
                }
                // Must follow every TakeOverFavoresConfig; the one backup field holds only the
                // last config swapped out.
                RestoreFavoresConfig();
            }
            // お手間だろうけど、ロードしなおし。
            // （場所選択ダイアログとかもあるし
            Database.ProfileDatabase.Load();
        }

        /// <summary>
        /// Puts a profile index in place of the shared database's index for the time Profile.config
        /// is read and written, and keeps the old one in Backup_FaveConfig. Calls must alternate
        /// with RestoreFavoresConfig; two takeovers in a row would overwrite the backup and lose
        /// the first config.
        /// </summary>
        private void TakeOverFavoresConfig(FaveConfig TemporaryConfig)
        {
            // This is the global database's config, which may or may not be this instance's, so
            // the swap affects whatever reads Database.FavoriteDatabase meanwhile.
            Backup_FaveConfig = Database.FavoriteDatabase.FaveDbConfig;
            Database.FavoriteDatabase.FaveDbConfig = TemporaryConfig;
            // Temporaryのfavorites_lists.configがインポートの場合は，DLがすべて落ちているので，
            // ActiveなFavoritesListと認識されない。
            // なので、対策
            foreach (pf_FaveList p in Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List)
            {
                // Every entry of the swapped-in index is marked download-enabled, so lists from an
                // imported profile index count as active.
                p.DL_FList.Value = true;
            }
        }
        private void RestoreFavoresConfig()
        {
            // Puts back whatever config the last takeover saved.
            Database.FavoriteDatabase.FaveDbConfig = Backup_FaveConfig;
        }
        /// <summary>
        /// Remove Favorites List.
        /// </summary>
        /// <param name="FaveListName">Indicate Display name of list you want to remove.</param>
        public void RemoveWithSave(string FaveListName)
        {
            // The file is looked up by display name first; an unknown name skips all deletions and
            // profile edits, and only the profile reload at the end runs.
            string szSourceFileName = FaveDbConfig.GetFileName(FaveListName);
            if (szSourceFileName != null)
            {
                FileLib.ForceDelete(SntlFile.GetFavoriteDirName() + "\\" + szSourceFileName);
                foreach (FavoriteRoot f in List)
                {
                    if (f.DispName == FaveListName)
                    {
                        // The break after Remove ends the foreach before it can move on over the
                        // changed list; only the first cached match is removed.
                        List.Remove(f);
                        break;
                    }
                }
                // Removes the entry from the in-memory index only.
                FaveDbConfig.RemoveUserName(FaveListName);
                // すべてのプロファイルに対して，名前替えは必要。
                List<string> ProfileList = SntlFile.GetProfileList();
                // Each profile's index drops the name and is saved before being swapped in, then
                // Profile.config is checked against it.
                foreach (string szName in ProfileList)
                {
                    string szFavoritesConfig = SntlFile.UserRoot + "\\Profile\\" + szName + "\\favorites_lists.config";

                    FaveConfig TemporaryConfig = new FaveConfig();
                    TemporaryConfig.Load(szFavoritesConfig);
                    TemporaryConfig.RemoveUserName(FaveListName);
                    TemporaryConfig.Save(szFavoritesConfig);
                    TakeOverFavoresConfig(TemporaryConfig);

                    // ProfileのアップデートにArr以外でも、FavoritesList配列を参照する可能性が高いので、
                    // Profileの設定ファイルを編集しておきます。
                    string szProfileConfig = SntlFile.UserRoot + "\\Profile\\" + szName + "\\Profile.config";
                    if (File.Exists(szProfileConfig))
                    {
                        ProfileRoot p = new ProfileRoot();
                        p.Load(szProfileConfig);
                        // Only a profile whose active list was the removed one is changed, and its
                        // setting becomes an empty string.
                        if (p.GlobalOption.ActiveChanList.GetValue() == FaveListName)
                        {
                            // Activeな FavoritesListと決められたものが削除される場合、空にしました。
                            // BlockListがActiveの場合は、consistency checkで代わり選んでくれます。
                            p.GlobalOption.ActiveChanList.FromGui("");
                            p.Save(szProfileConfig);
                        }
                    }
                    RestoreFavoresConfig();
                }
            }
            // お手間だろうけど、ロードしなおし。
            // （場所選択ダイアログとかもあるし
            Database.ProfileDatabase.Load();
        }
        /// <summary>
        /// Remove Favorites List.
        /// </summary>
        /// <param name="Lists">Indicate display names of list you want to remove.</param>
        public void RemoveWithSave(List<string> Lists)
        {
            // プロファイルのアクティブなFavoritesListを探して表示矛盾をしないようにしておく。
            // さらに、ファイルを削除しておきます。
            foreach (string szFaveListName in Lists)
            {
                // Each name is handled like the single-name overload: file deleted, cached
                // contents dropped and index entry removed. Names not in the index are skipped
                // here, yet still checked against each profile below.
                string szSourceFileName = FaveDbConfig.GetFileName(szFaveListName);
                if (szSourceFileName != null)
                {
                    FileLib.ForceDelete(SntlFile.GetFavoriteDirName() + "\\" + szSourceFileName);
                    foreach (FavoriteRoot f in List)
                    {
                        if (f.DispName == szFaveListName)
                        {
                            // Breaking right after Remove keeps the enumeration off the changed
                            // list.
                            List.Remove(f);
                            break;
                        }
                    }
                    FaveDbConfig.RemoveUserName(szFaveListName);
                }
            }
            // すべてのプロファイルに対して，名前替えは必要。
            List<string> ProfileList = SntlFile.GetProfileList();
            // Unlike the single-name overload, each profile is processed once for the whole batch
            // of names, loading its two files only if they exist.
            foreach (string Name in ProfileList)
            {
                string szProfileConfig = SntlFile.UserRoot + "\\Profile\\" + Name + "\\Profile.config";
                ProfileRoot p = new ProfileRoot();
                if (File.Exists(szProfileConfig))
                {
                    p.Load(szProfileConfig);
                }

                string szFavoritesConfig = SntlFile.UserRoot + "\\Profile\\" + Name + "\\favorites_lists.config";
                FaveConfig TemporaryConfig = new FaveConfig();
                if(File.Exists(szFavoritesConfig))
                {
                    TemporaryConfig.Load(szFavoritesConfig);
                }
                // Here the swap happens before the names are removed from the profile index, so
                // Profile.config is saved while that index still lists them.
                TakeOverFavoresConfig(TemporaryConfig);

                foreach (string szFaveListName in Lists)
                {
                    // ProfileのアップデートにArr以外でも、FavoritesList配列を参照する可能性が高いので、
                    // Profileの設定ファイルを編集しておきます。
                    if (p.GlobalOption.ActiveChanList.GetValue() == szFaveListName)
                    {
                        // Activeな FavoritesListと決められたものが削除される場合、空にしました。
                        // BlockListがActiveの場合は、consistency checkで代わり選んでくれます。
                        p.GlobalOption.ActiveChanList.FromGui("");
                        // Profile.config is saved again for each removed name that matches its
                        // active list; after the first match the active list is empty, so later
                        // names no longer match.
                        p.Save(szProfileConfig);
                    }
                    TemporaryConfig.RemoveUserName(szFaveListName);
                }
                // The profile index is saved once, after all names are removed, and then the
                // previous config is restored.
                TemporaryConfig.Save(szFavoritesConfig);
                RestoreFavoresConfig();
            }
            // お手間だろうけど、ロードしなおし。
            // （場所選択ダイアログとかもあるし
            Database.ProfileDatabase.Load();
        }
        #endregion
    }

    /// <summary>
    /// HomePatrolのfavorites.configのオブジェクト
    /// </summary>
    public class FaveConfig : SntlDB_Node
    {
        /// <summary>
        /// Holds the index entries; Clear and Load(path) with a missing file replace it, while
        /// Load(path) with an existing file appends to it.
        /// </summary>
        public pf_FaveListArrary FaveListArrary;
        #region public methods
        /// <summary>
        /// Constructor of FaveConfig
        /// </summary>
        public FaveConfig ()
        {
            // Root Class for favorites_lists.config
            NameTag.FromHpdb("Favorites Lists");
            // The array gets this config as parent, and the entries it reads use that same parent.
            FaveListArrary = new pf_FaveListArrary(this);
            Sdbn_Level = SDBN_LEVEL.Root;
            Title = "Favorites List";
        }
        /// <summary>
        /// Clear this instance.
        /// </summary>
        public void Clear()
        {
            // Replaces the array instead of emptying it, so any code still holding the old array
            // keeps the old entries.
            FaveListArrary = new pf_FaveListArrary(this);
        }
        /// <summary>
        /// Load favorites_lists.config
        /// </summary>
        public void Load()
        {
            // The user index is read first and the profile copy second, because the profile copy
            // decides the flags of the entries already read.
            string szLoadFile = SntlFile.GetFavoriteConfigName();
            Load(szLoadFile);
            // プロファイルにおける DL_PListのセットアップを忘れずに。
            pf_FaveListArrary profileFaveListArrary = LoadProfileFavorite();
            // Example: user index A, B, C and profile index B with monitor on give A and C neither
            // download nor monitor, and B both.
            FaveListArrary.SetupDownloadState(profileFaveListArrary); 
        }
        /// <summary>
        /// Load favorites_lists.config of the profile
        /// </summary>
        /// <returns></returns>
        public pf_FaveListArrary LoadProfileFavorite()
        {
            // ファイルから読み出し
            pf_FaveListArrary profileFaveListArrary = new pf_FaveListArrary(this);
            // The profile index sits in the profile folder under the same file name as the user
            // index.
            string szLoadFile = SntlFile.GetProfileDirName() + "\\" + "favorites_lists.config";
            if (File.Exists(szLoadFile))
            {
                StreamReader hFile = null;
                try
                {
                    //frhファイルのオープン
                    hFile = new StreamReader(szLoadFile, System.Text.Encoding.ASCII);
                    // Each line is split on tabs and its first field passed as the tag; lines
                    // whose tag is not the F-List tag, such as header lines, add nothing.
                    string szBuffer;
                    // 1行づつ読む
                    while((szBuffer = hFile.ReadLine()) != null)
                    {
                        // 1行を区切り文字で区切って読む
                        string[] Parameter = szBuffer.Split('\t');
                        // Textboxの取り込みに使った要素を切り出し
                        profileFaveListArrary.ReadFile(
                            Parameter[0],
                            Parameter);
                    }
                }
                catch (Exception Ex)
                {
                    // Any read error is rethrown as an ApplicationException carrying only the
                    // original message.
                    throw new System.ApplicationException(Ex.Message);
                }
                finally
                {
                    if (hFile != null)
                    {
                        //frhファイルのクローズ
                        hFile.Close();
                    }
                }
            }
            // A missing profile file gives an empty array, so SetupDownloadState then clears every
            // download and monitor flag.
            return profileFaveListArrary;
        }
        /// <summary>
        /// Load SentinelFavoriteListFile
        /// </summary>
        /// <param name="szPath">File Path</param>
        public void Load(string szPath)
        {
            // ファイルから読み出し
            StreamReader hFile = null;
            try
            {
                // When the file exists, its entries are added after those already present; callers
                // clear first when they want a fresh index.
                if (File.Exists(szPath))
                {
                    //frhファイルのオープン
                    hFile = new StreamReader(szPath, System.Text.Encoding.ASCII);
                    string szBuffer;
                    // 1行づつ読む
                    while ((szBuffer = hFile.ReadLine()) != null)
                    {
                        // 1行を区切り文字で区切って読む
                        string[] Parameter = szBuffer.Split('\t');

                        // Textboxの取り込みに使った要素を切り出し
                        FaveListArrary.ReadFile(Parameter[0], Parameter);
                    }
                    //frhファイルのクローズ
                    hFile.Close();
                }
                else
                {
                    // A missing file is not an error: the index becomes empty.
                    Clear();
                }
            }
            catch (Exception Ex)
            {
                // Errors surface as ApplicationException with the original message; the finally
                // block still closes the reader.
                throw new System.ApplicationException(Ex.Message);
            }
            finally
            {
                if (hFile != null)
                {
                    //frhファイルのクローズ
                    hFile.Close();
                }
            }
        }
        /// <summary>
        /// Save sentinel_favorites_list file
        /// </summary>
        public void Save()
        {
            // Writes the full index to the user config path, then the download-enabled subset to
            // the profile folder.
            string szUserConfigFile = SntlFile.GetFavoriteConfigName();
            Save(szUserConfigFile);
            SaveProfileFavorite();
        }
        /// <summary>
        /// Rebuilds the profile index from scratch, holding only entries whose download flag is
        /// set.
        /// </summary>
        public void SaveProfileFavorite()
        {
            // チェックされた子ノードをコピーする。
            pf_FaveListArrary ProfileFaveListArrary = new pf_FaveListArrary(null);
            // The filtered array shares the same entry objects; it is used only for writing and
            // never kept.
            foreach (pf_FaveList fl in FaveListArrary.List)
            {
                if (fl.DL_FList.Value)
                {
                    ProfileFaveListArrary.List.Add(fl);
                }
            }
            // profile用 favorites_lists.configファイルに保存
            StreamWriter hProfileFile = null;
            try
            {
                string szProfileFavoritesFile = SntlFile.GetProfileDirName() + "\\" + "favorites_lists.config";
                // The file is overwritten, not appended to, in ASCII, with the header first and
                // then one line per download-enabled entry.
                hProfileFile = new StreamWriter(szProfileFavoritesFile, false, System.Text.Encoding.ASCII);
                SntlFileHeader.Write(hProfileFile, SntlFileType.Favorites_Config);
                ProfileFaveListArrary.WriteProfile(hProfileFile);
            }
            catch (Exception Ex)
            {
                throw new System.ApplicationException(Ex.Message);
            }
            finally
            {
                if (hProfileFile != null)
                {
                    hProfileFile.Close();
                }
            }
        }
        /// <summary>
        /// Save to file by passing path.
        /// </summary>
        /// <param name="szPath">path</param>
        public void Save(string szPath)
        {
            // ファイルに保存
            StreamWriter hFile = null;
            try
            {
                // The target file is overwritten as ASCII; the header goes first so later reads
                // can skip it by tag.
                hFile = new StreamWriter(szPath, false, System.Text.Encoding.ASCII);
                SntlFileHeader.Write(hFile, SntlFileType.Favorites_Config);
                FaveListArrary.WriteFile(hFile);
                // The modified flag is cleared only after the header and entries were written; a
                // failure leaves it set.
                bModified = false;
            }
            catch (Exception Ex)
            {
                throw new System.ApplicationException(Ex.Message);
            }
            finally
            {
                if (hFile != null)
                {
                    //frhファイルのクローズ
                    hFile.Close();
                }
            }
        }

        /// <summary>
        /// Get FileName from DispName
        /// </summary>
        /// <param name="DispName">DispName you want</param>
        /// <returns></returns>
        public string GetFileName(string DispName)
        {
            // 引数と同じDispの 物を探して、ファイル名をリターン
            foreach (pf_FaveList p in FaveListArrary.List)
            {
                // The first entry with the display name wins, and the file name is returned in its
                // stored text form; an unknown name returns null.
                if (p.UserName.ToString() == DispName)
                {
                    return p.FileName.ToHpdbString();
                }
            }
            return null;
        }
        /// <summary>
        /// Rename Favorite(Display name)
        /// </summary>
        /// <param name="CurrentName">CurrentName(display) name</param>
        /// <param name="NewName">Changed new(display) name</param>
        public void RenameUserName(string CurrentName, string NewName)
        {
            // 引数と同じDispの 物を探して、名前書き換え
            foreach (pf_FaveList p in FaveListArrary.List)
            {
                // Every entry with the current name is renamed, not only the first.
                if (p.UserName.ToString() == CurrentName)
                {
                    p.UserName.FromGui(NewName);
                }
            }
        }
        /// <summary>
        /// Remove Favorites list
        /// </summary>
        /// <param name="CurrentName">remove target Favorites List(display) name</param>
        public void RemoveUserName(string CurrentName)
        {
            // 引数と同じDispの 物を探して、削除
            foreach (pf_FaveList p in FaveListArrary.List)
            {
                if (p.UserName.ToString() == CurrentName)
                {
                    // Returning straight after Remove ends the foreach before it can continue over
                    // the changed list, so only the first match is removed.
                    FaveListArrary.List.Remove(p);
                    return;
                }
            }
        }
        /// <summary>
        /// Search FileName for PC Favorites_List.
        /// </summary>
        /// <returns>Carete FileName</returns>
        public string AllocateFavoriteFileName()
        {
            // Collects the numbers already used in file names, so the new name takes the lowest
            // free one.
            List<int> Indexes = new List<int>();
            foreach (pf_FaveList p in FaveListArrary.List)
            {
                // FileNameの 文字列処理によって、インデックスを取得します。
                string szFileName = p.FileName.ToString();
                // Example: "favorites_000012.hpd" splits on '_' and '.' into "favorites", "000012"
                // and "hpd", so 12 is recorded; names with fewer than three parts or a non-numeric
                // middle part are ignored.
                string[] szNumbers = szFileName.Split(new char[] { '_', '.' });
                if(szNumbers.Length >= 3){
                    string szNumber = szNumbers[1];
                    int iIndex;
                    if(int.TryParse(szNumber , out iIndex)){
                        Indexes.Add(iIndex);
                    }
                }
            }
            // Favoritesの名前が重複しないように、Indexのリストをソートして作る。
            Indexes.Sort();
            // Numbers start at 1. Example: used numbers 1, 2 and 4 give "favorites_000003.hpd",
            // padded to six digits.
            for (int free = 1; free < 999999; free++)
            {
                int I = Indexes.IndexOf(free);
                if (I < 0)
                {
                    // 見つからなかった(重複ではない数字)
                    return "favorites_" + free.ToString("D6") + ".hpd";
                }
            }
            // Reached only when every number from 1 to 999998 is taken.
            return "favorites_000000.hpd";
        }
        /// <summary>
        /// Exist FileName for PC Favorites_List.
        /// </summary>
        /// <returns>true = exists</returns>
        public bool ExistsFileNameInFavoriteFile(string flName)
        {
            // Compares the stored file name exactly as text; a case-only difference counts as a
            // different name.
            foreach (pf_FaveList p in FaveListArrary.List)
            {
                if (p.FileName.ToString() == flName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Check whether to be able to create a new Favoirites List.
        /// Max 65535.
        /// </summary>
        /// <returns>true = OK</returns>
        public bool CanCreateLists()
        {
            // The count must stay under 65535, so at most 65535 lists can exist.
            return (FaveListArrary.List.Count < 65535);
        }
        /// <summary>
        /// Create new Favorites List.
        /// </summary>
        /// <param name="UserName">Display name of Favorites list</param>
        /// <returns></returns>
        public string AppendFavoriteList(string UserName)
        {
            // New lists start with monitoring off.
            return AppendFavoriteList(UserName, false);
        }
        public string AppendFavoriteList(string UserName, bool bMonitor)
        {
            // Hitting the limit throws rather than returning a value, so callers get no file name
            // at all.
            if (!CanCreateLists())
            {
                throw new System.ApplicationException("Favorites "
                    + "Lists over limit.\n(Max 65535 Lists.)");
            }
            else
            {
                // 必要なものを作って追加する。
                string FileName = AllocateFavoriteFileName();
                // The entry's download flag starts from the constructor's false value.
                pf_FaveList LocalFaveList = new pf_FaveList(this);
                LocalFaveList.Monitor = bMonitor;
                LocalFaveList.UserName.FromGui(UserName);
                LocalFaveList.FileName.FromGui(FileName);
                // リストに加える
                FaveListArrary.List.Add(LocalFaveList);
                // ファイル作成
                FavoriteRoot fr = new FavoriteRoot(UserName, FileName);
                // Saving an empty list right away makes the new file exist on disk, which is what
                // lets Copy in FavoriteDb overwrite it.
                fr.Save();
                return FileName;
            }
        }
        /// <summary>
        /// Get pf_FaveList Instance.From FaveListArrary by UserName.
        /// </summary>
        /// <param name="UserName">Display name of Favorites List</param>
        /// <returns>pf_FaveList Instance</returns>
        public pf_FaveList GetEntry(string UserName)
        {
            // The first entry with the display name wins; an unknown name returns null.
            foreach (pf_FaveList p in FaveListArrary.List)
            {
                if (p.UserName.ToString() == UserName)
                {
                    return p;
                }
            }
            return null;
        }
        /// <summary>
        /// Count up Favorites List which is Download Enable.
        /// </summary>
        /// <returns>Count</returns>
        public int HowManyIsDL_On()
        {
            // Counts only the download flag, whether or not monitoring is on.
            return FaveListArrary.HowManyIsDL_On();
        }
        /// <summary>
        /// search FavoritesList is Monitor enable and is Downlaod enable.
        /// </summary>
        /// <returns>Display name of FavoritesList</returns>
        public string Get1stActive()
        {
            string UserName = null;
            foreach (pf_FaveList p in FaveListArrary.List)
            {
                // Both monitoring and download must be on; the first such entry in index order
                // wins, and none gives null.
                if (p.Monitor)
                {
                    if (p.Download)
                    {
                        // ToString on an entry returns its display name.
                        UserName = p.ToString();
                        break;
                    }
                }
            }
            return UserName;
        }
        /// <summary>
        /// Set Active Favorites List
        /// </summary>
        /// <param name="UserName">Display name of Favorites List</param>
        public void SetActive(string UserName)
        {
            foreach (pf_FaveList p in FaveListArrary.List)
            {
                // Every entry with the name is switched on for monitor and download; other entries
                // keep their flags, so more than one list can end up active.
                if(UserName == p.ToString()){
                    p.Monitor = true;
                    p.Download = true;
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Favorites List( root of [F-List] element)
    /// </summary>
    public class pf_FaveListArrary : SntlDB_Node
    {
        /// <summary>
        /// Index entries in file order; the file-writing methods go through this list in that
        /// order.
        /// </summary>
        public List<pf_FaveList> List;
        #region public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public pf_FaveListArrary() :
            this(null)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent node</param>
        public pf_FaveListArrary(SntlDB_Node parent) :
            base(parent)
        {
            List = new List<pf_FaveList>();
            // The array shares the F-List tag with its entries, so each F-List line of a file is
            // handed to it and becomes one entry.
            CommandTag = "F-List";
            // No item lists of its own: reading and writing go through the entries in List.
            FileItems = null;
            GuiItems = null;
        }
        /// <summary>
        /// Read [F-list] element.
        /// </summary>
        /// <param name="CmdTag">Element tag name</param>
        /// <param name="Parameter">all file elements</param>
        public override void ReadFile(string CmdTag, string[] Parameter)
        {
            // Lines with any other tag are ignored, so headers and unknown lines are skipped.
            if (CmdTag == CommandTag)
            {
                // New entries take this array's parent, normally the owning FaveConfig, not the
                // array itself.
                pf_FaveList LocalFaveList = new pf_FaveList(Parent);
                LocalFaveList.ReadFile(CmdTag, Parameter);
                List.Add(LocalFaveList);
            }
        }
        /// <summary>
        /// Wite [F-List] element.
        /// </summary>
        /// <param name="hFile">StreamWriter instance.</param>
        public override void WriteFile(StreamWriter hFile)
        {
            // Writes every entry, whatever its download flag.
            foreach (pf_FaveList p in List)
            {
                p.WriteFile(hFile);
            }
        }
        /// <summary>
        /// Write [F-List] elements which are Download enabled.
        /// </summary>
        /// <param name="hFile">StreamWriter instance.</param>
        public void WriteProfile(StreamWriter hFile)
        {
            // Only download-enabled entries are written; this is the form kept in the profile
            // folder.
            foreach (pf_FaveList p in List)
            {
                if(p.DL_FList.Value){
                    p.WriteFile(hFile);
                }
            }
        }
        /// <summary>
        /// Setup [DL_FList] element Statement and [Mon] element Statement 
        /// to this instance from Favorite Lists config file(favorites_lists.config)
        /// </summary>
        /// <param name="Source">Favorite Lists config file(favorites_lists.config)</param>
        public void SetupDownloadState(pf_FaveListArrary Source)
        {
            // Download is on when the name appears in Source, and monitor is taken from that
            // source entry, or off if the name is absent.
            foreach (pf_FaveList p in List)
            {
                p.DL_FList.Value = Source.IsExist(p.UserName.ToString());
                p.flMonitor.Value = Source.IsMonitor(p.UserName.ToString());
            }
        }
        /// <summary>
        /// Check Favorites List of argument by UserName exist or not that..
        /// </summary>
        /// <param name="UserName">Display name of Favorites List</param>
        /// <returns>Check result.</returns>
        public bool IsExist(string UserName)
        {
            // Matching is by display name; the first entry found decides.
            foreach (pf_FaveList p in List)
            {
                if (p.UserName.ToString() == UserName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Check Favorites List of argument by UserName monitor or not that..
        /// </summary>
        /// <param name="UserName">Display name of Favorites List</param>
        /// <returns></returns>
        public bool IsMonitor(string UserName)
        {
            // Returns the monitor flag of the first entry with the name; an unknown name counts as
            // not monitored.
            foreach (pf_FaveList p in List)
            {
                if (p.UserName.ToString() == UserName)
                {
                    return p.flMonitor.Value;
                }
            }
            return false;
        }
        /// <summary>
        /// Count up Favorites List which is Download Enable.
        /// </summary>
        /// <returns>Count</returns>
        public int HowManyIsDL_On()
        {
            // Counts entries whose download flag is set, one for each such entry.
            int d = 0;
            foreach (pf_FaveList p in List)
            {
                if (p.DL_FList.Value)
                {
                    d++;
                }
            }
            return d;
        }
        #endregion
    }

    /// <summary>
    /// Favorites List(A child element of [F-List] Element)
    /// </summary>
    public class pf_FaveList : SntlDB_Node
    {
        /// <summary>Favorites list character(UserName)</summary>
        public TextboxItem UserName;
        /// <summary>Favorites list character(FileName)</summary>
        public TextboxItem FileName;
        /// <summary>Favorites list flag</summary>
        public LocCtrlItem LocCtrl;
        /// <summary>Favorites list flag</summary>
        public DL_FListItem DL_FList;
        /// <summary>Favorites list flag</summary>
        public MonitorFavoritesListItem flMonitor;
        #region public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public pf_FaveList() : 
            this(null)
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent node</param>
        public pf_FaveList(SntlDB_Node parent) : 
            base(parent)
        {
            // Entries built this way start with download off.
            Initialize(parent, false);
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent node</param>
        /// <param name="bDownload">Download On/Off</param>
        public pf_FaveList(SntlDB_Node parent, bool bDownload) : 
            base(parent)
        {
            Initialize(parent, bDownload);
        }
        /// <summary>
        /// Builds all item fields and sets the F-List tag and the item orders used for file and
        /// GUI.
        /// </summary>
        private void Initialize(SntlDB_Node parent, bool bDownload)
        {
            // The label given here is the one this field carries into the GUI; FileName has none
            // and is left out of the GUI items.
            UserName = new TextboxItem(this, "Favorites List Name");
            FileName = new TextboxItem(this);
            LocCtrl = new LocCtrlItem(this);
            DL_FList = new DL_FListItem(this, bDownload);
            flMonitor = new MonitorFavoritesListItem(this);

            Title = "Favorites List";
            // primary tag
            base.CommandTag = "F-List";
            // Set order of [F-List] element Statement
            base.FileItems = new ItemClass[] {
            							UserName,
            							FileName,
            							LocCtrl, 
            							flMonitor
            				};
            // The GUI shows name, monitor and download, but not the file name or location control.
            base.GuiItems = new ItemClass[] {
            						UserName, 
            						flMonitor,
            						DL_FList 
            				};
            // These flags state which actions the shared node base allows for an entry: delete,
            // reverse avoid and download are on.
            base.EnableCopy = false;
            base.EnableRename = false;
            base.EnableAddFave = false;
            base.EnableDelFave = true;
            base.EnableAvoid = false;
            base.EnableRvAvoid = true;
            base.EnableDlFave = true;
        }
        /// <summary>
        /// Override ToString method
        /// </summary>
        /// <returns>Favorites List UserName</returns>
        public override string ToString()
        {
            // displayname作る
            return UserName.ToString();
        }
        /// <summary>
        /// Get FileSize.
        /// </summary>
        /// <returns>FileSize</returns>
        public long GetFileSize()
        {
            long lFileSize = 0;
            // The path is built from the FileName item through its text form; a missing file gives
            // size 0.
            string szFileName = SntlFile.GetFavoriteDirName() + "\\" + FileName;
            if (File.Exists(szFileName))
            {
                FileInfo fi = new FileInfo(szFileName);
                lFileSize = fi.Length;
            }
            return lFileSize;
        }
        /// <summary>
        /// Location control
        /// </summary>
        public bool LocationControl
        {
            get
            {
                return LocCtrl.Value;
            }
            set
            {
                // The modified flag is set only when the value actually changes, so setting the
                // same value leaves the entry unmodified.
                if (LocCtrl.Value != value)
                {
                    LocCtrl.Value = value;
                    Modified = true;
                }
            }
        }
        /// <summary>
        /// Download control
        /// </summary>
        public bool Download
        {
            get
            {
                return DL_FList.Value;
            }
            set
            {
                // As with LocationControl, only a real change marks the entry modified.
                if (DL_FList.Value != value)
                {
                    DL_FList.Value = value;
                    Modified = true;
                }
            }
        }
        /// <summary>
        /// Monitor control
        /// </summary>
        public bool Monitor
        {
            get
            {
                return flMonitor.Value;
            }
            set
            {
                // Only a real change of the monitor flag marks the entry modified.
                if (value != flMonitor.Value)
                {
                    flMonitor.Value = value;
                    Modified = true;
                }
            }
        }
        /// <summary>
        /// Clone of this instance
        /// </summary>
        /// <param name="parent">Parent node</param>
        /// <param name="NewUserName">New UserName(ref) Specify if you want</param>
        /// <returns></returns>
        public pf_FaveList Cloen(SntlDB_Node parent, string NewUserName)
        {
            // The clone copies file name, location and monitor as text; its download flag comes
            // from the constructor's false value, not from this entry.
            pf_FaveList clone = new pf_FaveList(parent);
            clone.FileName.FromHpdb(FileName.ToHpdbString());
            clone.LocCtrl.FromHpdb(LocCtrl.ToHpdbString());
            clone.flMonitor.FromHpdb(flMonitor.ToHpdbString());
            // A null name keeps this entry's display name; any other value, even empty, replaces
            // it.
            if (NewUserName == null)
            {
                clone.UserName.FromHpdb(UserName.ToHpdbString());
            }
            else
            {
                clone.UserName.FromHpdb(NewUserName);
            }
            return clone;
        }
        #endregion
    }
}
