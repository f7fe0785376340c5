using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HomePatrol_Sentinel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HomePatrol_Sentinel.Tests
{
    /// <summary>
    /// A fresh scratch folder with the user, program and card roots pointed into it: the program
    /// folder holds the shipped built-in database and the card is a copy of the sample card.
    /// </summary>
    public class Scratch : IDisposable
    {
        public static readonly string Repo = FindRepo();
        public readonly string Root = Path.Combine(Path.GetTempPath(), "hps-test-" + Guid.NewGuid().ToString("N"));

        public Scratch()
        {
            SntlFile.UserRoot = Root + "/User";
            SntlFile.AppRoot = Root + "/App";
            SntlFile.TargetRoot = Root + "/Card/HomePatrol";
            SntlFile.CurrentProfileName = "Default";
            CopyDirectory(Repo + "/src/BuiltIn", SntlFile.GetAppBilutInDirName());
            CopyDirectory(Repo + "/stubs/HomePatrol", SntlFile.TargetRoot);
            Directory.CreateDirectory(SntlFile.GetAppUpdaterDirName());
            Database.ProfileDatabase.CreateNew("Default");
            Database.ProfileDatabase.Open("Default");
            Database.MasterDatabase.Clear();
            Database.FavoriteDatabase.Clear();
            Database.FavoriteDatabase.FaveDbConfig = new FaveConfig();
        }

        public static BackgroundWorker Worker()
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            return worker;
        }

        /// <summary>
        /// Every 50 ms hands each open modal form to answer, as a person before the dialog would.
        /// </summary>
        public static Timer AnswerDialogs(Action<Form> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) answer(box);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// The split database as the program builds it from the shipped master database.
        /// </summary>
        public void Reconstruct()
        {
            UpdateFile.CopyBilutToUpdater();
            Database.MasterDatabase.ReconstructFromUpdater(Worker(), new DoWorkEventArgs(null));
            Database.MasterDatabase.Load();
        }

        public static void CopyDirectory(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                CopyDirectory(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        private static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
