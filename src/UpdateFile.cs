/*
 * Scans a set of file paths and sorts each file into one of five update categories by its
 * upper-cased base-name prefix and its extension. Each category is then ordered by version so the
 * newest file is last. GetNewestFileList packs the newest entries into a FileVersions.
 * DeleteOldFiles rescans a directory and removes all but the newest file in four categories.
 * CopyBilutToUpdater copies help and HPDB files from the built-in directory when they are newer
 * than those in the updater directory. Entries keep the full paths they were given, and deletion
 * uses those paths directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class UpdateFile
    {
        /// <summary>
        /// Stored upper-cased so the prefix tests match regardless of the case of the model or file
        /// names.
        /// </summary>
        private string ModelName;
        public HpFirmwareFile FirmwareFiles = new HpFirmwareFile();
        public HpFirmwareFile SubCpuFiles = new HpFirmwareFile();
        public HpHelpFile HelpFiles = new HpHelpFile();
        public MasterHpdbFile MasterHpdbFiles = new MasterHpdbFile();
        public PcApplicationFile PcApplicationFile = new PcApplicationFile();

        public UpdateFile(string ModelName, List<string> FileNames)
        {
            Initialize(ModelName, FileNames);
        }

        public UpdateFile(string ModelName, string DirName)
        {
            List<string> FileNames = new List<string>();
            FileNames.AddRange(Directory.GetFiles(DirName, "*", SearchOption.AllDirectories));
            Initialize(ModelName, FileNames);
        }

        private void Initialize(string ModelName, List<string> FileNames)
        {
            // ModelName must not be null. An IndexOf result of 0 means "starts with". For model
            // "abc", "abc_V1_00_00.scn" goes to FirmwareFiles, "abc_S1_00_00.bin" goes to
            // SubCpuFiles, and "abc_Help_aa_bb_cccc.hphml" goes to HelpFiles. MasterHpdb_ and
            // Sentinel_ files are taken regardless of the model, and names that match no rule are
            // ignored.
            this.ModelName = ModelName.ToUpper();
            foreach (string one in FileNames)
            {
                string FileName = Path.GetFileNameWithoutExtension(one).ToUpper();
                string Ext = Path.GetExtension(one).ToUpper();
                if (FileName.IndexOf(this.ModelName + "_V") == 0)
                {
                    if ((Ext == ".BIN") || (Ext == ".SCN"))
                    {
                        FirmwareFiles.Append(one);
                    }
                }
                if (FileName.IndexOf(this.ModelName + "_S") == 0)
                {
                    if (Ext == ".BIN")
                    {
                        SubCpuFiles.Append(one);
                    }
                }
                if (FileName.IndexOf("MASTERHPDB_") == 0)
                {
                    if (Ext == ".GZ")
                    {
                        MasterHpdbFiles.Append(one);
                    }
                }
                if (FileName.IndexOf(this.ModelName + "_HELP") == 0)
                {
                    if (Ext == ".HPHML")
                    {
                        HelpFiles.Append(one);
                    }
                }
                if (FileName.IndexOf("SENTINEL_") == 0)
                {
                    if (Ext == ".APP")
                    {
                        PcApplicationFile.Append(one);
                    }
                }
            }
            // Sorting here is what makes GetNewest and GetOldFiles correct on each list.
            FirmwareFiles.SortByVersion();
            SubCpuFiles.SortByVersion();
            HelpFiles.SortByVersion();
            MasterHpdbFiles.SortByVersion();
            PcApplicationFile.SortByVersion();
        }

        /// <summary>
        /// Categories with no matching files come back null here. The FileVersions comparers treat
        /// a null field as not newer.
        /// </summary>
        public FileVersions GetNewestFileList()
        {
            FileVersions FileList = new FileVersions();
            FileList.ScnFile = FirmwareFiles.GetNewest();
            FileList.SubCpuFile = SubCpuFiles.GetNewest();
            FileList.HelpFile = HelpFiles.GetNewest();
            FileList.HpdbFile = MasterHpdbFiles.GetNewest();
            FileList.PcAppFile = PcApplicationFile.GetNewest();
            return FileList;
        }

        /// <summary>
        /// A null array does nothing. Each model triggers its own full recursive directory scan.
        /// </summary>
        public static void DeleteOldFiles(string Dir, string []ModelNames)
        {
            if (ModelNames != null)
            {
                foreach (string one in ModelNames)
                {
                    DeleteOldFiles(Dir, one);
                }
            }
        }

        /// <summary>
        /// Keeps the newest help, firmware, sub CPU and master HPDB file and deletes the rest. PC
        /// application files are left alone. Master HPDB files aren't tied to a model, so the first
        /// model's pass already trims them.
        /// </summary>
        public static void DeleteOldFiles(string Dir, string ModelName)
        {
            List<string> FileNames = new List<string>();
            FileNames.AddRange(Directory.GetFiles(Dir, "*", SearchOption.AllDirectories));
            UpdateFile Fs = new UpdateFile(ModelName, FileNames);
            List<HpHelpFileElement> Hh = Fs.HelpFiles.GetOldFiles();
            foreach (HpHelpFileElement one in Hh)
            {
                FileLib.ForceDelete(one.FileName);
            }
            List<HpFirmwareElement> Fw = Fs.FirmwareFiles.GetOldFiles();
            foreach (HpFirmwareElement one in Fw)
            {
                FileLib.ForceDelete(one.FileName);
            }
            List<HpFirmwareElement> Sw = Fs.SubCpuFiles.GetOldFiles();
            foreach (HpFirmwareElement one in Sw)
            {
                FileLib.ForceDelete(one.FileName);
            }
            List<MasterHpdbFileElement> Md = Fs.MasterHpdbFiles.GetOldFiles();
            foreach (MasterHpdbFileElement one in Md)
            {
                FileLib.ForceDelete(one.FileName);
            }
        }

        public static void CopyBilutToUpdater()
        {
            string UpdaterDir = SntlFile.GetAppUpdaterDirName();
            string BilutInDir = SntlFile.GetAppBilutInDirName();

            bool InitHpdb = false;
            foreach (string one in define.ModelNames)
            {
                UpdateFile UpdaterFs;
                UpdateFile BilutInFs;
                FileVersions UpdaterFiles;
                FileVersions BilutInFiles;
                UpdaterFs = new UpdateFile(one, SntlLib.GetUpdaterList(UpdaterDir));
                UpdaterFiles = UpdaterFs.GetNewestFileList();
                BilutInFs = new UpdateFile(one, SntlLib.GetUpdaterList(BilutInDir));
                BilutInFiles = BilutInFs.GetNewestFileList();
                // HPDB files don't depend on the model, so they are compared and copied only
                // during the first model's pass.
                if (InitHpdb == false)
                {
                    // The file is copied only when the built-in file is strictly newer. If the
                    // built-in directory has no HPDB file, the comparer returns 0, so HpdbFile is
                    // non-null inside this block. If the updater directory lacks one, the comparer
                    // returns 1 and the file is copied.
                    if (BilutInFiles.HpdbTimeStampCompareTo(UpdaterFiles) > 0)
                    {
                        string FileName = Path.GetFileName(BilutInFiles.HpdbFile.FileName);
                        // File.Copy without overwrite throws if the target exists, so any file
                        // with the same name is removed first.
                        FileLib.ForceDelete(UpdaterDir + @"\" + FileName);
                        File.Copy(BilutInDir + @"\" + FileName, UpdaterDir + @"\" + FileName);
                        FileLib.AllowFullAccess(UpdaterDir + @"\" + FileName);
                    }
                    InitHpdb = true;
                }
                if (BilutInFiles.HelpTimeStampCompareTo(UpdaterFiles) > 0)
                {
                    string FileName = Path.GetFileName(BilutInFiles.HelpFile.FileName);
                    FileLib.ForceDelete(UpdaterDir + @"\" + FileName);
                    File.Copy(BilutInDir + @"\" + FileName, UpdaterDir + @"\" + FileName);
                    FileLib.AllowFullAccess(UpdaterDir + @"\" + FileName);
                }
            }
        }
    }
}
