/*
 * Reads the versions installed on the target. The model name and the firmware, sub CPU and help
 * versions come from the device info, and the HPDB time stamp comes from the header of HPDB.config
 * in the target HPDB directory.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class TargetVersion
    {
        public string ModelName;
        public FirmVersion ScnVersion = new FirmVersion();
        public FirmVersion SubVersion = new FirmVersion();
        public DateTime HelpVersion = new DateTime();
        public DateTime HpdbVersion = new DateTime();
        public FileHpInfo FileHpInfo = new FileHpInfo(null);

        public void GetVersions()
        {
            FileHpInfo HpInfo = new FileHpInfo(null);
            // If the load fails, these four fields keep their earlier values. The HPDB time stamp
            // below is read either way.
            if (HpInfo.LoadFromHomePatrol(SntlFile.GetTargetRootDirName()))
            {
                ModelName = HpInfo.BuyerName;
                ScnVersion = HpInfo.HpiFirmwareVersion.Version;
                SubVersion = HpInfo.HpiSubCpuVersion.Version;
                HelpVersion = HpInfo.HpiHelpVersion.Version;
            }
            string DirName = SntlFile.GetTargetHpdbDirName();
            SntlFileHeader SntlH = new SntlFileHeader(SntlFileType.Hpdb_Config);
            SntlH.ReadFile(DirName + @"\HPDB.config");
            HpdbVersion = SntlH.TiemStamp;
        }
    }
}
