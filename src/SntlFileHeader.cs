using System;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The first lines of every file the program writes: the target model and the format version.
    /// Reading a file also picks up its DateModified line, when it has one.
    /// </summary>
    public class SntlFileHeader
    {
        const string FormatVersion = "1.00";

        private string Model;
        private string Version;
        public DateTime TiemStamp;

        public SntlFileHeader(SntlFileType type)
        {
        }

        public static void Write(StreamWriter sw, SntlFileType type)
        {
            sw.WriteLine("TargetModel\t" + new ModelItem(null).ToHpdbString());
            sw.WriteLine("FormatVersion\t" + FormatVersion);
        }

        /// <summary>
        /// A missing file leaves every field empty.
        /// </summary>
        public void ReadFile(string FileName)
        {
            if (!File.Exists(FileName)) return;
            foreach (string line in File.ReadAllLines(FileName))
            {
                string[] items = line.Split('\t');
                if (items.Length < 2) continue;
                switch (items[0])
                {
                    case "TargetModel": Model = items[1]; break;
                    case "FormatVersion": Version = items[1]; break;
                    case "DateModified": SntlLib.TryConvertStringToDateTime(items[1], out TiemStamp); break;
                }
            }
        }

        public bool IsValid()
        {
            return Model == new ModelItem(null).ToHpdbString() && Version == FormatVersion;
        }
    }
}
