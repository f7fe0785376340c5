/*
 * Holds one chosen file per update category (main firmware, sub CPU firmware, help, master HPDB
 * and PC application) and can merge two such sets by keeping, per category, the side with the
 * higher parsed version. The merge constructor calls the five ...TimeStampCompareTo methods. Each
 * of them compares this instance's field against the other set's field. Any category still empty
 * after the merge gets a placeholder element, so a merged set never has a null field.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class FileVersions
    {
        public HpFirmwareElement ScnFile;
        public HpFirmwareElement SubCpuFile;
        public HpHelpFileElement HelpFile;
        public MasterHpdbFileElement HpdbFile;
        public Version_m_mm_mm_format PcAppFile;

        public FileVersions()
        {
        }

        /// <summary>
        /// b must not be null. When a is null, every field is copied from b. A tie goes to b,
        /// because the comparers must return more than 0 for a to win. A category that is null in a
        /// also goes to b.
        /// </summary>
        public FileVersions(FileVersions a, FileVersions b)
        {
            if (a == null) { ScnFile = b.ScnFile; SubCpuFile = b.SubCpuFile; HelpFile = b.HelpFile; HpdbFile = b.HpdbFile; PcAppFile = b.PcAppFile; }
            else
            {
                if (a.ScnTimeStampCompareTo(b) > 0) ScnFile = a.ScnFile;
                else ScnFile = b.ScnFile;
                if (a.SubTimeStampCompareTo(b) > 0) SubCpuFile = a.SubCpuFile;
                else SubCpuFile = b.SubCpuFile;
                if (a.HelpTimeStampCompareTo(b) > 0) HelpFile = a.HelpFile;
                else HelpFile = b.HelpFile;
                if (a.HpdbTimeStampCompareTo(b) > 0) HpdbFile = a.HpdbFile;
                else HpdbFile = b.HpdbFile;
                if (a.PcAppTimeStampCompareTo(b) > 0) PcAppFile = a.PcAppFile;
                else PcAppFile = b.PcAppFile;
            }
            // Only categories that neither side supplied are filled here.
            if (ScnFile == null) ScnFile = new HpFirmwareElement("dummy_V0_00_00.bin");
            if (SubCpuFile == null) SubCpuFile = new HpFirmwareElement("dummy_S0_00_00.bin");
            // The help and HPDB placeholder names fail their parsers' 2-2-4 length test: the token
            // before the two 2-character ones has four characters. So their Version stays at
            // default DateTime, which is DateTime.MinValue, and any dated file compares newer.
            if (HelpFile == null) HelpFile = new HpHelpFileElement("dummy_Help_0001_01_01.hphml");
            if (HpdbFile == null) HpdbFile = new MasterHpdbFileElement("MasterHpdb_0001_01_01.gz");
            if (PcAppFile == null) PcAppFile = new Version_m_mm_mm_format("dummy_V0_00_00.app");
        }

        public int ScnTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;
            // A null field on this side returns 0, meaning "not newer", so the merge picks the
            // other side. A null field on b's side returns 1. b itself must not be null.
            if (a.ScnFile == null) return 0;
            if (b.ScnFile == null) return 1;
            return (a.ScnFile.Version.CompareTo(b.ScnFile.Version));
        }

        public int SubTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;
            if (a.SubCpuFile == null) return 0;
            if (b.SubCpuFile == null) return 1;
            return (a.SubCpuFile.Version.CompareTo(b.SubCpuFile.Version));
        }

        public int PcAppTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;
            if (a.PcAppFile == null) return 0;
            if (b.PcAppFile == null) return 1;
            return (a.PcAppFile.Version.CompareTo(b.PcAppFile.Version));
        }

        public int HelpTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;
            if (a.HelpFile == null) return 0;
            if (b.HelpFile == null) return 1;
            return (a.HelpFile.Version.CompareTo(b.HelpFile.Version));
        }

        public int HpdbTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;
            if (a.HpdbFile == null) return 0;
            if (b.HpdbFile == null) return 1;
            return (a.HpdbFile.Version.CompareTo(b.HpdbFile.Version));
        }

    }
}
