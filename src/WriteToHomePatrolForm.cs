/*
 * Defines three progress windows on ProgressBox: writing to the card, reading from it, and
 * rebuilding the master database. Each Setup fills matching message and share lists whose shares
 * add up to 100, ending with a Complete step of share 0. The work reports Report(i) before step i,
 * and any exception becomes a string in Event.Result, which ProgressBox shows as a failure.
 * Writing and reading share ForEachDatabase, which walks the four databases in the order of the
 * message lists.
 */
using System;
using System.ComponentModel;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Writes the profile, the database, the favorites lists and the discovery settings to the
    /// card, as the options ask.
    /// </summary>
    public class WriteToHomePatrolForm : ProgressBox
    {
        /// <summary>
        /// Kept from the constructor and passed to each database's WriteToHomePatrol.
        /// </summary>
        private Option_WriteToHp Option;

        public WriteToHomePatrolForm(Option_WriteToHp Option)
        {
            this.Option = Option;
        }

        protected override void Setup()
        {
            szId_Complete = SntlMsgId.CompleteWritingToHp;
            szId_Failure = SntlMsgId.FailureWriteToHp;
            szId_Cancel = SntlMsgId.FailureWriteToHp;
            ProgressMessages.Clear();
            ProgressMessages.AddRange(new string[] { "Writing Profile", "Writing Database", "Writing Favorites Lists", "Writing Discovery Settings", "Complete" });
            ProgressPercentages.Clear();
            // 5 + 60 + 30 + 5 = 100; the final 0 belongs to Complete.
            ProgressPercentages.AddRange(new int[] { 5, 60, 30, 5, 0 });
        }

        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                // The card folders are made before any database writes into them.
                SntlFile.CreateHomePatrolDir();
                ForEachDatabase(Worker, Event, delegate (Sntl_Database db) { db.WriteToHomePatrol(Worker, Event, Option); });
            }
            catch (Exception ex)
            {
                Event.Result = ex.Message;
            }
        }

        /// <summary>
        /// Runs action on the profile, master, favorites and discovery databases in turn, each as
        /// the next step, until the work is cancelled.
        /// </summary>
        internal static void ForEachDatabase(BackgroundWorker Worker, DoWorkEventArgs Event, Action<Sntl_Database> action)
        {
            Sntl_Database[] databases = { Database.ProfileDatabase, Database.MasterDatabase, Database.FavoriteDatabase, Database.DiscoveryDatabase };
            // Event.Cancel is checked before each database, so setting it inside action stops the
            // loop after that database.
            for (int i = 0; i < databases.Length && !Event.Cancel; i++)
            {
                // Reporting before action starts step i at its beginning: for i = 2 when writing,
                // the bar shows 5 + 60 = 65.
                Worker.ReportProgress(0, new Report(i));
                action(databases[i]);
            }
            // Report(4) sums all four shares to 100 and shows the Complete message.
            Worker.ReportProgress(0, new Report(databases.Length));
        }
    }

    /// <summary>
    /// Reads the profile, the avoids, the favorites lists and the discovery settings from the card.
    /// </summary>
    public class ReadFromHomePatrolForm : ProgressBox
    {
        protected override void Setup()
        {
            szId_Complete = SntlMsgId.CompleteReadingFormHp;
            szId_Failure = SntlMsgId.FailureReadFromHp;
            szId_Cancel = SntlMsgId.FailureReadFromHp;
            ProgressMessages.Clear();
            ProgressMessages.AddRange(new string[] { "Reading Profile", "Reading Avoids", "Reading Favorites Lists", "Reading Discovery Settings", "Complete" });
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(new int[] { 5, 25, 65, 5, 0 });
        }

        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                // Index 1, the master database, carries the Reading Avoids message, and each
                // database gets a new Option_ReadFromHp.
                WriteToHomePatrolForm.ForEachDatabase(Worker, Event, delegate (Sntl_Database db) { db.ReadFromHomePatrol(Worker, Event, new Option_ReadFromHp()); });
            }
            catch (Exception ex)
            {
                Event.Result = ex.Message;
            }
        }
    }

    /// <summary>
    /// Splits the newest master database of the updater folder and loads it.
    /// </summary>
    public class UpdateHpdbForm : ProgressBox
    {
        protected override void Setup()
        {
            szId_Complete = SntlMsgId.CompleteUpdateHpdb;
            szId_Failure = SntlMsgId.FailureReconstructHPDB;
            szId_Cancel = SntlMsgId.FailureReconstructHPDB;
            ProgressMessages.Clear();
            ProgressMessages.AddRange(new string[] { "Reconstructing Database", "Complete" });
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(new int[] { 100, 0 });
        }

        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                Worker.ReportProgress(0, new Report(0));
                Database.MasterDatabase.ReconstructFromUpdater(Worker, Event);
                // Load runs only after ReconstructFromUpdater returns without throwing.
                Database.MasterDatabase.Load();
                // Report(1) sets the bar to 100 and shows Complete.
                Worker.ReportProgress(0, new Report(1));
            }
            catch (Exception ex)
            {
                Event.Result = ex.Message;
            }
        }
    }
}
