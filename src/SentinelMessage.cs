/*
 * Centralizes the user-facing message boxes: a static table maps each SntlMsgId to fixed text, and
 * every Show overload resolves its text and level and ends in Show(string, SntlMsgLevel), which
 * picks the buttons and icon. Optional extra information is appended after a blank line. The
 * individual dialogs at the end build their own text from the database or node state. Some of them
 * act on the answer, such as saving the profile, before returning it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Every lookup below uses the dictionary indexer, so an id with no entry throws
    /// KeyNotFoundException instead of showing a box; an embedded \n breaks the line inside the
    /// box.
    /// </summary>
    public static class SentinelMessage
    {
        // Message Dictionary
        public static Dictionary<SntlMsgId, string> MessageDictionary = new Dictionary<SntlMsgId, string>
        {
            {SntlMsgId.FirstStartupMessage,"Check for Firmware and Database Updates?"},
            {SntlMsgId.ErrorMultipleExec,"HomePatrol Sentinel is already running.\nYou cannot run it more than once."},
            {SntlMsgId.ErrorStartupDB,"Database could not be read.\nHomePatrol Sentinel Installation might be corrupted.\nPlease reinstall HomePatrol Sentinel."},
            {SntlMsgId.InvalidFavoriteSystemType,"Cannot add this system type to a favorite channel."},
            {SntlMsgId.ConfirmRestoreSetting,"Clear user data."},
            {SntlMsgId.ConfirmRestoreSetting2nd,"All information in your HomePatrol will be erased if you proceed."},
            {SntlMsgId.ConfirmDeleteFavoriteList,"Selected item will be removed from Favorites List. OK?"},
            {SntlMsgId.ConfirmEraseWriteFavorites,"Favorites Lists on HomePatrol will be erased if you proceed."},

            {SntlMsgId.CompleteWritingToHp,"Finished writing to HomePatrol."},
            {SntlMsgId.CompleteReadingFormHp,"Finished reading from HomePatrol."},
            {SntlMsgId.CompleteRestoreHp,"Finished Clearing User Data."},
            {SntlMsgId.CompleteUpdateFirmHp1,"Finished writing update to scanner." +
                "\nAfter you disconnect the USB cable, the firmware update will begin." +
                "\nTo Prevent Data Corruption, we recommend you connect AC power before updating." +
                " If you must use battery power, make sure the batteries are fully charged."},
            {SntlMsgId.CompleteUpdateFirmHp2,"Finished writing update to scanner." +
                "\nUse your PC's \"Unmount\" function to unmount HomePatrol before continuing." +
                "\nPress the power key to turn off unit." +
                "\nPress again the power key to start the update." +
                "\nDO NOT unplug the USB cable until the update complete."},
            {SntlMsgId.CompleteUpdateHpdb,"Finished updating HPDB."},

            // 必須項目が入力されていませんでした - Invalid data detected
            {SntlMsgId.NoInputedProfileName,"Enter Profile Name."},
            {SntlMsgId.ExistProfileName,"Profile Name already exists."},
            // 入力された情報が正しくありません - One or more characters are invalid
            {SntlMsgId.InvalidCharForProfileName,"A Profile Name cannot contain any of the following characters: \n\\ / : * ? \" < > |"},


            {SntlMsgId.NoInputedFavoriteListName,"Enter Favorites List Name."},
            {SntlMsgId.ExistFavoriteListName,"Favorites List already exists."},

            {SntlMsgId.NoInputedWxListName,"Enter Counties List Name."},
            {SntlMsgId.ExistWxListName,"Counties List Name already exists."},


            {SntlMsgId.NoInputedLoactionName,"Enter Location Name."},
            {SntlMsgId.ExistLoactionName,"Location Name already exists."},

            {SntlMsgId.FailureRestoreSd,"Database is corrupt.\nOperation is canceled."},
            {SntlMsgId.FailureWriteToHp,"Database is corrupt.\nOperation is canceled."},
            {SntlMsgId.FailureReadFromHp,"Reading from HP failed.\nOperation is canceled."},
            {SntlMsgId.FailureUpdateFirm,"Updating HP failed.\nOperation is canceled."},
            {SntlMsgId.FailureUpdateHpdb,"Updating HPDB failed.\nOperation is canceled."},
            {SntlMsgId.FailureReconstructHPDB,"Reconstructing HPDB failed."},

            {SntlMsgId.FailureLoadProfile,"Loading Profile file failed."},
            {SntlMsgId.FailureLoadHpdb,"Loading HPDB failed."},
            {SntlMsgId.FailureLoadFaveList,"Loading Favorites List file failed."},
            {SntlMsgId.FailureSaveProfile,"Saving Profile file failed."},
            {SntlMsgId.FailureSaveHpdb,"Saving HPDB failed."},
            {SntlMsgId.FailureSaveFaveList,"Saving Favorites List file failed."},

            {SntlMsgId.InvalidAscii,"Illegal character."},
            {SntlMsgId.OverLimit,"Over Limit."},
            {SntlMsgId.OverLength,"Over Length."},
            {SntlMsgId.OverFaveListDownload,"Over downloaded Favorites Lists limit.(Max 256)"},
            {SntlMsgId.CurrentFirmNewest,"This version of the HomePatrol is the current version."},
            {SntlMsgId.LowDiskSpace,"HP Memory Low\nYou are running very low space on microSD.\n\nDelete items to free up more than 512MB."},

            {SntlMsgId.NotFoundZip,"No Zip/Postal code found matching your entry."},

            {SntlMsgId.FailureCreateFaveList,"Creating Favorites List file failed."},
            {SntlMsgId.FailureCopyFaveList,"Copying Favorites List failed."},
            {SntlMsgId.FailureRenameFaveList,"Renaming Favorites List file failed."},
            {SntlMsgId.FailureRemoveFaveList,"Removing Favorites List file failed."},

            {SntlMsgId.FailureDeleteProfile,"Deleting Profile failed."},
            {SntlMsgId.FailureMoveUserFolder,"Changing Sentinel folder failed."},

            {SntlMsgId.ErrorSubfolder,"The destination folder is a subfolder of the source folder."},
            {SntlMsgId.ReservedName,"Reserved word is not allowed"},

            {SntlMsgId.FailureCreateNew,"Creating new failed."},
            {SntlMsgId.FailureSave,"Saving file failed."},

            {SntlMsgId.FailureAppend,"Appending failed."},
            {SntlMsgId.FailureRemove,"Removing failed."},

            {SntlMsgId.InvalidFrequency,"Frequency out of range."},
            {SntlMsgId.InvalidTgid,"Invalid TGID."},
            {SntlMsgId.ErrorNonSelectedCell,"Please select cell."},

            {SntlMsgId.ErrorPasteFormat,"The clipboard contents cannot be pasted here.\nMake sure the destination area is as large as \nthe information you want to paste, or select \nonly a single cell where you want to paste."},
            {SntlMsgId.BigFavoritesList,"Favorites List file is over 1MB.Too big."},

            {SntlMsgId.FailurePaste,"Paste operation failed."},
            {SntlMsgId.FailureCopy,"Copy operation failed."},
            {SntlMsgId.FailureOperation,"Operation failed."},

            {SntlMsgId.NotImplement,"Not implement, Comming soon!!"},

            {SntlMsgId.FailureLoadDiscover,"Loading Discover file failed."},
            {SntlMsgId.FailureSaveDiscover,"Saving Discover file failed."},

            {SntlMsgId.CompleteImportHpe,"Finished importing from hpe file."},
            {SntlMsgId.CompleteExportHpe,"Finished exporting to hpe file."},
            {SntlMsgId.FailureImportHpe,"Importing operation failed."},
            {SntlMsgId.FailureExportHpe,"Exporting operation failed."},

            {SntlMsgId.OverLimit_GlobalAvoids,"Over avoided frequencies limit.(Max 250 frequencies)."},
            {SntlMsgId.Duplicated_GlobalAvoids,"Frequency already avoided."},

            {SntlMsgId.InvalidChar_CollectionName,"A collection name cannot contain any of the following characters: \n\\ / : * ? \" < > |"},
            {SntlMsgId.InvalidChar_SessionName,"A session name cannot contain any of the following characters: \n\\ / : * ? \" < > |"},
            {SntlMsgId.NoInputed_dclCollectionName,"Enter  discovery log collection name."},
            {SntlMsgId.NoInputed_CollectionName,"Enter  Collection name."},
            {SntlMsgId.NoInputed_SessionName,"Enter  Session name." },

            {SntlMsgId.Exist_CollectionName,"Collection Name already exists."},
            {SntlMsgId.Exist_SessionName,"Session Name already exists."},
            {SntlMsgId.CompleteCopyToClipboard,"Copied to clipboard."},

            {SntlMsgId.FailureLoadDiscoveryLog,"Loading Discover log file failed."},
            {SntlMsgId.FailureSaveDiscoveryLog,"Saving Discover log file failed."},

            {SntlMsgId.CompleteAddChannelsonRange,"Finished appending channels on range to favorites list."},
            {SntlMsgId.FailureAddChannelsonRange,"Appending channels on range to favorites list failed."},

            {SntlMsgId.CompleteExptortKml,"Finished exporting kml file."},

            {SntlMsgId.FailureExptortKml,"Exporting kml file failed."},

            {SntlMsgId.FailureGoogleEarth,"Executing Google Earth failed."},

            {SntlMsgId.FailureTooBigFile,"Maximum 65,535 lines of detail exceeded. Sentinel cannot view additional detail."},

            {SntlMsgId.OverDownLoadListsWriteHp,"Over 256 Favorites Lists Selected for Download.\nPlease select fewer."},

        };

        // ゲッター
        internal static string GetMessage(SntlMsgId code)
        {
            // Returns the raw text with no box; the grid panel uses it as an exception message
            // that is later shown through Show.
            return MessageDictionary[code];
        }

        // メッセージボックス表示
        internal static void Show(SntlMsgId MsgID)
        {
            // This overload discards the DialogResult and always uses the Error level.
            string szMessage = MessageDictionary[MsgID];
            Show(szMessage, SntlMsgLevel.Error);
        }
        internal static DialogResult Show(SntlMsgId MsgID, string AdditiveIinformation)
        {
            // For example, FailureAppend with the extra text "x" becomes "Appending failed.", a
            // blank line, then "x".
            string szMessage = MessageDictionary[MsgID] + "\n\n" + AdditiveIinformation;
            return Show(szMessage, SntlMsgLevel.Error);
        }

        /// <summary>
        /// Lets the caller pick the level, for example Confirm to get OK/Cancel buttons.
        /// </summary>
        internal static DialogResult Show(SntlMsgId MsgID, SntlMsgLevel Level, string AdditiveIinformation)
        {
            string szMessage = MessageDictionary[MsgID] + "\n\n" + AdditiveIinformation;
            return Show(szMessage, Level);
        }
        internal static DialogResult Show(SntlMsgId MsgID, SntlMsgLevel Level)
        {
            string szMessage = MessageDictionary[MsgID];

            return Show(szMessage, Level);
        }
        /// <summary>
        /// Shows free text at the Error level.
        /// </summary>
        internal static DialogResult Show(string Message)
        {
            return Show(Message, SntlMsgLevel.Error);
        }
        /// <summary>
        /// Every overload above ends here; the title is fixed.
        /// </summary>
        internal static DialogResult Show(string Message, SntlMsgLevel Level)
        {
            string szTitle = "HomePatrol Sentinel";

            MessageBoxButtons Bottons;
            MessageBoxIcon Icon;
            DialogResult DlgResult;

            // Information gives OK with Asterisk, Confirm gives OKCancel with Exclamation, Warning
            // gives OK with Exclamation, and Error gives OK with Hand. Only Confirm can return
            // Cancel.
            switch (Level)
            {
                case SntlMsgLevel.Information:
                    Bottons = MessageBoxButtons.OK;
                    Icon = MessageBoxIcon.Asterisk;
                    break;

                case SntlMsgLevel.Confirm:
                    Bottons = MessageBoxButtons.OKCancel;
                    Icon = MessageBoxIcon.Exclamation;
                    break;

                case SntlMsgLevel.Warning:
                    Bottons = MessageBoxButtons.OK;
                    Icon = MessageBoxIcon.Exclamation;
                    break;

                case SntlMsgLevel.Error:
                // Error shares the default branch, so any unlisted level still shows a box, and
                // both locals are assigned on every path.
                default:
                    Bottons = MessageBoxButtons.OK;
                    Icon = MessageBoxIcon.Hand;
                    break;

            }

            // MessageBox.Show blocks until the user closes the box, then returns the button
            // pressed.
            DlgResult = MessageBox.Show(Message, szTitle, Bottons, Icon);
            return DlgResult;

        }

        #region : Individual message box methods :

        /// <summary>
        /// Returns No without asking when the database is unmodified. Otherwise it asks, saves on
        /// Yes, and returns Yes, No or Cancel as chosen.
        /// </summary>
        internal static DialogResult ShowSaveConfirmDialog()
        {
            if (Database.IsModified())
            {
                string szMessage = "Save changes to \"" + Database.ProfileDatabase.ProfileName + "\"?";

                DialogResult result = MessageBox.Show(szMessage, "HomePatrol Sentinel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                switch (result)
                {
                    case DialogResult.Yes:
                        // The save runs before the method returns; an exception from Save
                        // propagates out of this method.
                        Database.Save();
                        break;

                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        return DialogResult.Cancel;
                }
                return result;
            }
            else
            {
                return DialogResult.No;
            }

        }


        /// <summary>
        /// Unlike the profile dialog, this one saves nothing: it returns the user's choice, or No
        /// when the list is unmodified.
        /// </summary>
        internal static DialogResult ShowSaveFle_ConfirmDialog(FavoriteRoot FavoritesList)
        {
            if (FavoritesList.Modified)
            {
                string szMessage = "Save changes to Favorites List \"" + FavoritesList.DispName + "\"?";

                DialogResult result = MessageBox.Show(szMessage, "HomePatrol Sentinel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                return result;
            }

            return DialogResult.No;
        }

        internal static DialogResult ShowDeleteConfirmDialog(SntlDB_Node delete, int count)
        {
            // With an empty Title no box appears, and the caller gets the same No as a user who
            // declined.
            if (string.IsNullOrEmpty(delete.Title))
            {
                // 削除対象の表示名が無い場合はダイアログを表示しない
                return DialogResult.No;
            }

            // 削除対象
            string szMessage = "Selected " + count.ToString() + " " + delete.Title.ToString() + "(s)";

            // 親ノード
            SntlDB_Node parentNode = delete.Parent;

            // Stays null when there is no parent or its Title is empty, which selects the shorter
            // wording below.
            string szParentName = null;
            if (parentNode != null)
            {
                if (string.IsNullOrEmpty(parentNode.Title) == false)
                {
                    // 親ノードの表示名取得
                    szParentName = parentNode.Title;
                }
            }

            if (string.IsNullOrEmpty(szParentName) == false)
            {
                // For example, count 3, Title "Channel" and parent Title "Group A" give "Selected
                // 3 Channel(s) will be removed from Group A. OK?".
                szMessage += " will be removed from " + szParentName + ". OK?";
            }
            else
            {
                szMessage += " will be removed. OK?";
            }
            // Returns Yes or No only.
            return MessageBox.Show(szMessage, "HomePatrol Sentinel", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// This name-based variant shows the box unconditionally, even for an empty name.
        /// </summary>
        internal static DialogResult ShowDeleteConfirmDialog(string name)
        {
            string szMessage = "Selected " + name + " will be removed. OK?";

            return MessageBox.Show(szMessage, "HomePatrol Sentinel", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
        }

        internal static DialogResult ShowSaveFlOderConfirmDialog()
        {

            string szMessage = "Save Order of Favorites Lists\"?";

            // Offers Yes, No and Cancel and only returns the choice, saving nothing here.
            return MessageBox.Show(szMessage, "HomePatrol Sentinel", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

        }



        #endregion
    }
}
