using System;
using System.ComponentModel;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace HomePatrol_Sentinel
{
    public static class FileLib
    {
        /// <summary>
        /// Deletes a file even when it is read-only; a missing file is not an error.
        /// </summary>
        public static void ForceDelete(string file)
        {
            if (File.Exists(file))
            {
                File.SetAttributes(file, FileAttributes.Normal);
                File.Delete(file);
            }
        }

        /// <summary>
        /// Deletes a folder with everything in it, read-only files included.
        /// </summary>
        public static void ForceDeleteDirectory(string dir)
        {
            if (Directory.Exists(dir))
            {
                foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                }
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Lets every user read and write the file. File systems without Windows access lists
        /// have nothing to change.
        /// </summary>
        public static void AllowFullAccess(string file)
        {
            try
            {
                FileSecurity security = File.GetAccessControl(file);
                security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                    FileSystemRights.FullControl, AccessControlType.Allow));
                File.SetAccessControl(file, security);
            }
            catch (PlatformNotSupportedException)
            {
            }
        }

        /// <summary>
        /// Copies in blocks, reporting the percentage done; a cancel stops the copy and removes the
        /// partial file.
        /// </summary>
        public static void AsyncCopy(string src, string dst, BackgroundWorker worker, DoWorkEventArgs e)
        {
            using (FileStream input = File.OpenRead(src))
            using (FileStream output = File.Create(dst))
            {
                byte[] buffer = new byte[0x10000];
                long done = 0;
                int n;
                while ((n = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }
                    output.Write(buffer, 0, n);
                    done += n;
                    worker.ReportProgress((int)(done * 100 / input.Length));
                }
            }
            if (e.Cancel)
            {
                ForceDelete(dst);
            }
        }

        /// <summary>
        /// A name is refused when it is empty or holds any of \ / : * ? " &lt; &gt; |.
        /// </summary>
        public static bool IsValiedFilename(string name)
        {
            return !string.IsNullOrEmpty(name) && name.IndexOfAny("\\/:*?\"<>|".ToCharArray()) < 0;
        }
    }
}
