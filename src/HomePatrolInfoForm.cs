/*
 * Fills the info dialog when it loads, from the drive that holds the target root directory. All
 * three group boxes start disabled. The code looks for the drive whose root matches that
 * directory's drive, reads unit data from its HomePatrol folder, and fills and enables the unit
 * and version groups only when that data loads and names a known model. The microSD group is
 * filled for the matched drive even if the unit data fails to load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public partial class HomePatrolInfoForm : Form
    {
        public HomePatrolInfoForm()
        {
            InitializeComponent();
        }

        private void HomePatrolInfoForm_Load(object sender, EventArgs e)
        {
            //// target root drive name
            string rootDirName = SntlFile.GetTargetRootDirName();
            // Keeps the first three characters as the drive root, e.g. "E:\HomePatrol" becomes
            // "E:\", which is the form DriveInfo.RootDirectory prints.
            string driveName = rootDirName.Remove(3);

            //// drive list
            DriveInfo[] drive = DriveInfo.GetDrives();

            //// initialize display
            UnitInfo_GroupBox.Enabled = false;
            // Disabled groups keep their placeholder texts until a matching drive and valid unit
            // data turn them back on.
            Version_GroupBox.Enabled = false;
            MicroSd_GroupBox.Enabled = false;

            //// search microSD (target specified Drive)
            foreach (DriveInfo di in drive)
            {
                string tempDriveName = di.RootDirectory.ToString();

                if (tempDriveName == driveName)
                {
                    FileHpInfo hpInfo = new FileHpInfo(null);
                    string pathName = tempDriveName + "\\HomePatrol";

                    //// microSd drive & unit info
                    if (hpInfo.LoadFromHomePatrol(pathName))
                    {
                        // An "Unknown" model is treated like a failed load, so the unit and
                        // version groups stay disabled.
                        if (hpInfo.BuyerName != "Unknown")
                        {
                            //// model name
                            ModelName_Label.Text = hpInfo.BuyerName;

                            //// firmware version, reduce last 2 number
                            string firmVer = hpInfo.HpiFirmwareVersion.Version.ToString();
                            string[] token = firmVer.Split('.');
                            if (token.Length >= 2)
                            {
                                FirmVersion_Label.Text = token[0] + "." + token[1];
                            }

                            //// help version, mm/dd/yyyy
                            HelpVersion_Label.Text = hpInfo.HpiHelpVersion.Version.ToString("MM/dd/yyyy");

                            //// ESN
                            ESN_Label.Text = hpInfo.Esn;

                            //// registration version
                            RegistrationVersion_Label.Text = hpInfo.HpiRegistration.ToString();

                            //// Targt version (Database version)
                            TargetVersion tgtVersion = new TargetVersion();
                            // HpdbVersion is read only after GetVersions has run.
                            tgtVersion.GetVersions();
                            DatabaseVaersion_Label.Text = tgtVersion.HpdbVersion.ToString("MM/dd/yyyy");

                            UnitInfo_GroupBox.Enabled = true;
                            Version_GroupBox.Enabled = true;
                        }
                    }

                    //// rootDir, total size and so on
                    MicroSd_GroupBox.Enabled = true;

                    //// drive name
                    DriveName_Label.Text = driveName;

                    //// total space, MegaBite
                    double totalSize = di.TotalSize / 1024.0 / 1024.0;
                    // Sizes are bytes divided twice by 1024, so 4294967296 bytes shows as
                    // "4096.0".
                    TotalSize_Label.Text = totalSize.ToString("F1");

                    //// fee space, MegaByte
                    double freeSpace = di.TotalFreeSpace / 1024.0 / 1024.0;
                    FreeSpace_Label.Text = freeSpace.ToString("F1");

                }   // if target drive

            }   // foreach
        }
    }
}
