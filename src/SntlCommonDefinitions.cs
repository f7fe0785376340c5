/*
 * Declares shared enumerations: message ids and levels, system, group and file types, tree levels,
 * ID kinds, GUI item kinds, update progress stages and display formats. Most members have no
 * explicit value, so their numbers follow declaration order from 0. Inserting or reordering a
 * member therefore shifts every later value wherever these are stored or compared as integers.
 */
using System;
using System.Collections.Generic;



namespace HomePatrol_Sentinel
{
    /// <summary>
    /// メッセージ種類の定義
    /// </summary>
    public enum SntlMsgId
    {
        /// <summary>
        /// Values run upward from 0 in declaration order; for example ErrorMultipleExec is 1 and
        /// OverDownLoadListsWriteHp is the last.
        /// </summary>
        FirstStartupMessage,
        ErrorMultipleExec,
        ErrorStartupDB,
        InvalidFavoriteSystemType,
        ConfirmRestoreSetting,
        ConfirmRestoreSetting2nd,
        ConfirmDeleteFavoriteList,
        ConfirmEraseWriteFavorites,
        CompleteWritingToHp,
        CompleteReadingFormHp,
        CompleteRestoreHp,
        CompleteUpdateFirmHp1,
        CompleteUpdateFirmHp2,
        CompleteUpdateHpdb,
        NoInputedProfileName,
        ExistProfileName,
        InvalidCharForProfileName,
        NoInputedFavoriteListName,
        ExistFavoriteListName,
        NoInputedWxListName,
        ExistWxListName,
        NoInputedLoactionName,
        ExistLoactionName,
        OverLimit,
        OverLength,
        OverFaveListDownload,
        FailureRestoreSd,
        FailureWriteToHp,
        FailureReadFromHp,
        FailureUpdateFirm,
        FailureUpdateHpdb,
        FailureReconstructHPDB,
        FailureLoadProfile,
        FailureLoadHpdb,
        FailureLoadFaveList,
        FailureSaveProfile,
        FailureSaveHpdb,
        FailureSaveFaveList,
        InvalidAscii,
        CurrentFirmNewest,
        LowDiskSpace,
        NotFoundZip,
        FailureCreateFaveList,
        FailureCopyFaveList,
        FailureRenameFaveList,
        FailureRemoveFaveList,
        FailureDeleteProfile,
        FailureMoveUserFolder,			// ユーザーフォルダの名前を変更失敗
        ErrorSubfolder,
        ReservedName,
        FailureCreateNew,	// 新規作成失敗
        FailureSave,		// 保存失敗
        FailureAppend,		// アペンド失敗
        FailureRemove,		// 要素削除失敗
        InvalidFrequency,
        InvalidTgid,
        ErrorNonSelectedCell,
        ErrorPasteFormat,
        BigFavoritesList,
        FailurePaste,
        FailureCopy,
        FailureOperation,
        NotImplement,
        FailureLoadDiscover,
        FailureSaveDiscover,
        CompleteImportHpe,
        CompleteExportHpe,
        FailureImportHpe,
        FailureExportHpe,
        OverLimit_GlobalAvoids,
        Duplicated_GlobalAvoids,
        InvalidChar_CollectionName,
        InvalidChar_SessionName,
        NoInputed_dclCollectionName,
        NoInputed_CollectionName,
        NoInputed_SessionName,
        Exist_CollectionName,
        Exist_SessionName,
        CompleteCopyToClipboard,
        FailureLoadDiscoveryLog,
        FailureSaveDiscoveryLog,
        CompleteAddChannelsonRange,
        FailureAddChannelsonRange,
        CompleteExptortKml,
        FailureExptortKml,
        FailureGoogleEarth,
        FailureTooBigFile,
        OverDownLoadListsWriteHp,
    }

    public enum SntlMsgLevel
    {
        /// <summary>
        /// Information is 0 and Error is 3.
        /// </summary>
        Information,
        Confirm,
        Warning,
        Error
    }

    /// <summary>
    /// システム種別の定義
    /// </summary>
    public enum SystemTypes
    {
        /// <summary>
        /// Conventional is 0 and Ltr is 6.
        /// </summary>
        Conventional,
        P25Standard,
        P25X2_TDMA,
        P25OneFrequency,
        Motorola,
        Edacs,
        Ltr
    }

    /// <summary>
    /// グループ種別の定義 (SQLテーブル順)
    /// </summary>
    public enum GroupTypes
    {
        /// <summary>
        /// CGroup is 0 and UGroup is 4.
        /// </summary>
        CGroup,
        TGroup,
        LGroup,
        Site,
        UGroup,
    }

    /// <summary>
    /// ファイルの種類
    /// </summary>
    public enum SntlFileType
    {
        /// <summary>
        /// MasterHpdb is 0 and Discovery_Config is 9.
        /// </summary>
        MasterHpdb,             //Data/hpdb.cfg
        HomePatrol_Info,        //Data/HomePatrol_Info/
        Profile_Config,         //Profile.dat
        Hpdb_Config,            //hpdb.cfg
        Hpdb_Avoid,             //hpdb.gid
        Hpdb_Data,              //hpdb.dat
        Favorites_Config,       //Favorites_List.xml
        Favorites_Data,         //favorites_list.hpd
        UserDb_Data,            //user_database.udb
        Discovery_Config,       //discovery.xml
    }

    [Serializable]
        public enum SDBN_LEVEL
    {
        /// <summary>
        /// Database is 0 and Channel is 4; the attribute lets the type take part in serialization.
        /// </summary>
        Database,
        Root,
        System,
        Department,
        Channel,
    }

    public enum ItemType
    {
        Fixed,
        Input,
        List,
        Checked,
        Button,	// WriteResult用
    }

    public enum LocTypes
    {
        Circle,
        Rectangles,
    }

    [Serializable]
    public enum Gui3state
    {
        /// <summary>
        /// Disable is 0, Enable 1 and Invisible 2.
        /// </summary>
        Disable,
        Enable,
        Invisible,
    }

    public enum BandType_Edacs
    {
        Wide,
        Narrow,
    }

    public enum BandType_Mot
    {
        Standard,
        Splinter,
        Custom,
    }

    public enum MotTgidFormat
    {
        Decimal,    //10進数
        Hex,        //16進数
    }

    public enum EdcTgidFormat
    {
        Afs,        //Tg + Fl
        Dec,        //10進数
    }


    public enum DuplicateAlert
    {
        /// <summary>
        /// Values rise with the problem found: NoProblem 0, Warning 1, Error 2.
        /// </summary>
        NoProblem,  // 重複無し
        Warning,    // 重複あり
        Error,      // 別のidに重複あり
    }

    //ファームウェア更新進捗通知
    public enum FirmUpdateStage
    {
        /// <summary>
        /// Shares names with AllUpdateStage but not numbers: WritingMainCpu is 4 here and 6 there,
        /// and Complete is 7 here and 10 there. A plain cast between the two types maps stages
        /// wrongly.
        /// </summary>
        CheckingServer,
        DownloadingMainCpu,
        DownloadingSubCpu,
        DownloadingHelp,
        WritingMainCpu,
        WritingSubCpu,
        WritingHelp,
        Complete,
    }

    //オールアップデート進捗通知
    public enum AllUpdateStage
    {
        /// <summary>
        /// DownloadingHpdb (4) and ReconstructingHpdb (5) shift every later member by two relative
        /// to FirmUpdateStage.
        /// </summary>
        CheckingServer,
        DownloadingMainCpu,
        DownloadingSubCpu,
        DownloadingHelp,
        DownloadingHpdb,
        ReconstructingHpdb,
        WritingMainCpu,
        WritingSubCpu,
        WritingHelp,
        WritingHpdb,
        Complete,
    }



    public enum LocFormat
    {
        Dms,        //緯度/経度で表示
        Deg,        //地球半径で表示
    }

    public enum ID_TYPE
    {
        /// <summary>
        /// CGroupId is 4, TGroupId 8 and LGroupId 13, the three kinds that GuiAvoidTreeView
        /// rebuilds from their lists. MaxId is 14, the count of members before it.
        /// </summary>
        StateId = 0,
        CountyId,
        AgencyId,
        TrunkId,
        CGroupId,
        CFreqId,
        SiteId,
        TFreqId,
        TGroupId,
        Tid,
        CountryId,
        UGroupId,
        UnitId,
        LGroupId,
        MaxId,
    }
}
