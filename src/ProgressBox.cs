/*
 * Shows a fixed-size dialog with a message, a bar and a Cancel button. On first display it calls
 * the subclass's Setup to fill the step lists, then starts the worker. Progress reports come back
 * on the UI thread, where the bar shows the shares of finished steps plus the done part of the
 * current one. When the worker ends, its outcome picks a message id and a dialog result, and
 * setting the result closes the modal window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A modal progress window that runs AsynchronizeMain on a worker thread. The work moves
    /// through the steps Setup lists: new Report(i) as the user state of a progress report starts
    /// step i, whose share of the bar is ProgressPercentages[i], and a plain percentage moves
    /// within the current step. A string left in Event.Result means failure.
    /// </summary>
    public abstract class ProgressBox : Form
    {
        public class Report
        {
            public int Index;
            public Report(int index)
            {
                Index = index;
            }
        }

        protected SntlMsgId szId_Complete;
        protected SntlMsgId szId_Failure;
        protected SntlMsgId szId_Cancel;
        protected List<string> ProgressMessages = new List<string>();
        protected List<int> ProgressPercentages = new List<int>();

        private BackgroundWorker Worker = new BackgroundWorker();
        private ProgressBar Bar = new ProgressBar();
        private Label Message = new Label();
        private Button CancelButton1 = new Button();
        /// <summary>
        /// Last step announced; a report without a Report keeps it, so plain percentages move
        /// within that step, and an index past the lists fills the bar with every listed share.
        /// </summary>
        private int Step;

        public ProgressBox()
        {
            Text = "HomePatrol Sentinel";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(400, 110);
            Message.SetBounds(12, 12, 376, 20);
            Bar.SetBounds(12, 38, 376, 22);
            CancelButton1.SetBounds(313, 72, 75, 26);
            CancelButton1.Text = "Cancel";
            // CancelAsync only sets CancellationPending; the run ends as cancelled only if the
            // work sets Event.Cancel.
            CancelButton1.Click += delegate { Worker.CancelAsync(); };
            Controls.AddRange(new Control[] { Message, Bar, CancelButton1 });

            Worker.WorkerReportsProgress = true;
            Worker.WorkerSupportsCancellation = true;
            Worker.DoWork += delegate (object sender, DoWorkEventArgs e) { AsynchronizeMain(Worker, e); };
            Worker.ProgressChanged += Worker_ProgressChanged;
            Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            // Setup runs here, before RunWorkerAsync, so the lists are filled before the first
            // report arrives.
            Shown += delegate
            {
                Setup();
                Worker.RunWorkerAsync();
            };
        }

        protected abstract void Setup();
        public abstract void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event);

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Report report = e.UserState as Report;
            if (report != null)
            {
                Step = report.Index;
            }
            int done = 0;
            for (int i = 0; i < Step && i < ProgressPercentages.Count; i++)
            {
                done += ProgressPercentages[i];
            }
            if (Step < ProgressPercentages.Count)
            {
                // With shares 5, 60, 30, 5, step 1 at 50 percent gives 5 + 60*50/100 = 35; integer
                // division drops any fraction.
                done += ProgressPercentages[Step] * Math.Min(e.ProgressPercentage, 100) / 100;
            }
            // ProgressBar throws for a value above its Maximum, 100 by default, so shares summing
            // past 100 are capped.
            Bar.Value = Math.Min(done, 100);
            if (Step < ProgressMessages.Count)
            {
                Message.Text = ProgressMessages[Step];
            }
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                SentinelMessage.Show(szId_Cancel, SntlMsgLevel.Information);
                DialogResult = DialogResult.Cancel;
            }
            else if (e.Error != null || e.Result is string)
            {
                // Result is read only when Error is null, because
                // RunWorkerCompletedEventArgs.Result throws after a failed or cancelled run; the
                // || in the test above relies on the same order.
                SentinelMessage.Show(szId_Failure, e.Error != null ? e.Error.Message : (string)e.Result);
                DialogResult = DialogResult.Abort;
            }
            else
            {
                SentinelMessage.Show(szId_Complete, SntlMsgLevel.Information);
                DialogResult = DialogResult.OK;
            }
        }
    }
}
