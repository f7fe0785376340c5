/*
 * Starts the Windows Forms main window only if this process creates the named mutex. A second
 * launch shows an error message and exits before any form is built.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace HomePatrol_Sentinel
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool createdNew;
            // Passing true requests initial ownership; createdNew is false when a mutex with this
            // name already exists.
            Mutex m = new Mutex(true, "Calvelin HomePatrol Sentinel MultiExec Mutex", out createdNew);
            if (createdNew == false)
            {
                SentinelMessage.Show(SntlMsgId.ErrorMultipleExec);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
            // Reached only after the main form closes and Application.Run returns.
            m.ReleaseMutex();
        }
    }
}
