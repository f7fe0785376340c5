/*
 * Restores a HomePatrol device to factory settings as a progress-box task on a background worker.
 * Setup fills the step messages and their percentage weights. AsynchronizeMain reads the device
 * info, wipes the target directory, and recreates it. It then writes the info back, writes factory
 * data from the master database, and copies the newest help file for each model name, reporting a
 * step index between stages. An exception stops the run, and its message goes into the event
 * result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class RestoreFactorySettingForm : ProgressBox
    {
        //==========================================================================================
        public RestoreFactorySettingForm()
        {
        } // Public RestoreFactorySettingForm()

        /// <summary>
        ///   セットアップ
        /// </summary>
        protected override void Setup()
        {
            szId_Complete = SntlMsgId.CompleteRestoreHp;
            szId_Failure = SntlMsgId.FailureRestoreSd;
            szId_Cancel = SntlMsgId.FirstStartupMessage;

            // 進捗メッセージ、進捗％のリストを作る
            string[] Messages = {
                        "Erasing HomePatrol",
                        "Writing to HomePatrol",
                        "Writing to HomePatrol",
                        "Complete",
            };
            // Weights pair by index with Messages and sum to 100 (30 + 65 + 5 + 0).
            int[] Percentages = { 30, 65, 5, 0 };

            // メッセージの設定
            ProgressMessages.Clear();
            ProgressMessages.AddRange(Messages);
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(Percentages);
        } // protected override void Setup()

        /// <summary>
        /// 実際に処理するメインのブロック
        /// 別スレッドで処理する
        /// </summary>
        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                string TargetDirName = SntlFile.GetTargetRootDirName();
                FileHpInfo hpInfo = new FileHpInfo();
                // The device info is read before the wipe so it can be saved back once the
                // directory is recreated; reading it later would find it deleted.
                hpInfo.LoadFromHomePatrol(TargetDirName);
                Worker.ReportProgress(0, new Report(0));
                DeletFromPatrolDir(Worker,Event);
                // A cancel during deletion returns before anything is recreated, so the target may
                // be left partly deleted.
                if (Event.Cancel)
                    return;
                SntlFile.CreateHomePatrolDir();
                Worker.ReportProgress(0, new Report(1));
                hpInfo.SaveToHomePatrol(TargetDirName);
                Database.MasterDatabase.WriteFactorySettingToHomePatrol(Worker, Event, true);
                Worker.ReportProgress(0, new Report(2));
                foreach (string s in define.ModelNames)
                {
                    WriteNewstHelpFile(Worker, Event, s);
                }
                Worker.ReportProgress(0, new Report(3));
            }
            catch (Exception ex)
            {
                // Failures are reported as text through the result rather than rethrown, so later
                // steps are skipped.
                Event.Result = ex.Message;
            }
        } // public override void AsynchronizeMain()

        /// <summary>
        /// すべてのファイルを削除する
        /// </summary>
        void DeletFromPatrolDir(BackgroundWorker Worker,DoWorkEventArgs Event)
        {
            string TargetDirName = SntlFile.GetTargetRootDirName();
            if (Directory.Exists(TargetDirName))
            {
                // Only files are listed here; empty folders are removed by the recursive
                // Directory.Delete after the loop.
                string[] files = Directory.GetFiles(TargetDirName, "*", SearchOption.AllDirectories);
                int Total = files.Length;
                int Complete = 0;
                foreach (string fileName in files)
                {
                    if (Worker.CancellationPending)
                    {
                        Event.Cancel = true;
                        return;
                    }
                    FileLib.ForceDelete(fileName);
                    Complete++;
                    // Adding 0.5 before the int cast rounds to nearest, e.g. 3 of 8 files gives
                    // 37.5 + 0.5 = 38. With no files the loop never runs, so Total is never a zero
                    // divisor.
                    double percentage = (double)Complete / Total * 100 + 0.5;
                    Worker.ReportProgress((int)percentage);
                }
                Directory.Delete(TargetDirName, true);
            }
        }

        void WriteNewstHelpFile(BackgroundWorker Worker, DoWorkEventArgs Event, string ModelName)
        {
            string DirName = SntlFile.GetAppUpdaterDirName();
            UpdateFile uf = new UpdateFile(ModelName,DirName);
            FileVersions fv = uf.GetNewestFileList();
            // Models whose newest file list has no help file are skipped.
            if (fv.HelpFile != null)
            {
                string Name = Path.GetFileName(fv.HelpFile.FileName);
                FileLib.AsyncCopy(DirName + "\\" + Name,
                    SntlFile.GetTargetFirmDirName() + "\\" + Name, Worker, Event);
            }
        }

    } // public class RestoreFactorySettingForm : ProgressBox
} // namespace HomePatrol_Sentinel
