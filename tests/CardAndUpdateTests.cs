/*
 * Checks card and updater file handling, then input checks: reading and saving the card's identity
 * file, reading firmware, help and database versions, picking the newest update file of each kind
 * and pruning the rest, and copying built-in files into the updater folder. It also covers the
 * frequency, coordinate, file-name and firmware-version parsers. The first two tests run inside a
 * Scratch scope and depend on the files found there. The last three call static checks directly
 * and need no setup.
 */
using System;
using System.ComponentModel;
using System.IO;
using HomePatrol_Sentinel;
using Xunit;

namespace HomePatrol_Sentinel.Tests
{
    public class CardAndUpdateTests
    {
        [Fact]
        public void CardIdentityAndVersionsComeFromTheCard()
        {
            using (new Scratch())
            {
                FileHpInfo info = new FileHpInfo(null);
                // LoadFromHomePatrol must report true before BuyerName and Esn are read. Both
                // values come from the info file under the target root.
                Assert.True(info.LoadFromHomePatrol(SntlFile.GetTargetRootDirName()));
                Assert.Equal("HomePatrol-1", info.BuyerName);
                Assert.Equal("0123456789ABCD", info.Esn);
                string infoFile = SntlFile.GetTargetRootDirName() + "/HomePatrol.info";
                int infoLines = File.ReadAllLines(infoFile).Length;
                // Saving straight after loading must keep the line count, so a load-and-save round
                // trip neither drops nor adds lines.
                Assert.True(info.SaveToHomePatrol(SntlFile.GetTargetRootDirName()));
                Assert.Equal(infoLines, File.ReadAllLines(infoFile).Length);

                TargetVersion target = new TargetVersion();
                // One GetVersions call fills all four fields. The firmware versions print in
                // dotted three-part form, while help and database versions are dates.
                target.GetVersions();
                Assert.Equal("1.02.03", target.ScnVersion.ToString());
                Assert.Equal("1.00.05", target.SubVersion.ToString());
                Assert.Equal(new DateTime(2026, 3, 15), target.HelpVersion);
                Assert.Equal(new DateTime(2026, 6, 1), target.HpdbVersion);
            }
        }

        [Fact]
        public void UpdateFilesKeepTheNewestOfEachKind()
        {
            using (Scratch s = new Scratch())
            {
                string dir = SntlFile.GetAppUpdaterDirName();
                // Two of these names carry a different prefix or kind: Other_ has the highest V
                // number, and a V name ends in .scn. The asserts show the Other file is never
                // picked and survives pruning.
                string[] names = {
                    "HomePatrol-1_V1_02_03.bin", "HomePatrol-1_V1_10_00.bin", "HomePatrol-1_V1_09_99.scn",
                    "HomePatrol-1_S1_00_05.bin", "HomePatrol-1_S1_01_00.bin",
                    "HomePatrol-1_Help_03_15_2026.hphml", "HomePatrol-1_Help_11_01_2025.hphml",
                    "MasterHpdb_12_10_2026.gz", "MasterHpdb_12_20_2025.gz",
                    "Sentinel_2_03_02.app", "Sentinel_2_10_00.app", "Other_V9_99_99.bin" };
                foreach (string name in names) File.WriteAllText(Path.Combine(dir, name), name);

                // Parts are compared as numbers, not text, so V1_10_00 beats both V1_02_03 and
                // V1_09_99. For the database, the name with the later year wins even though the
                // other name's day part is larger, so the year is weighed before month and day.
                FileVersions newest = new UpdateFile("HomePatrol-1", dir).GetNewestFileList();
                Assert.Equal("HomePatrol-1_V1_10_00.bin", Path.GetFileName(newest.ScnFile.FileName));
                Assert.Equal("HomePatrol-1_S1_01_00.bin", Path.GetFileName(newest.SubCpuFile.FileName));
                Assert.Equal("HomePatrol-1_Help_03_15_2026.hphml", Path.GetFileName(newest.HelpFile.FileName));
                Assert.Equal("MasterHpdb_12_10_2026.gz", Path.GetFileName(newest.HpdbFile.FileName));
                Assert.Equal("Sentinel_2_10_00.app", Path.GetFileName(newest.PcAppFile.FileName));

                // Only the newest file of each model-prefixed kind is kept. Both Sentinel app
                // files and the Other file are left, so neither falls under this pruning.
                UpdateFile.DeleteOldFiles(dir, define.ModelNames);
                string[] left = Array.ConvertAll(Directory.GetFiles(dir), Path.GetFileName);
                Array.Sort(left, StringComparer.Ordinal);
                Assert.Equal(new[] { "HomePatrol-1_Help_03_15_2026.hphml", "HomePatrol-1_S1_01_00.bin",
                    "HomePatrol-1_V1_10_00.bin", "MasterHpdb_12_10_2026.gz", "Other_V9_99_99.bin",
                    "Sentinel_2_03_02.app", "Sentinel_2_10_00.app" }, left);

                // The built-in database (12/01/2026) is older than the updater's, the built-in help newer.
                File.WriteAllText(Path.Combine(SntlFile.GetAppBilutInDirName(), "HomePatrol-1_Help_06_30_2026.hphml"), "help");
                // A built-in file is copied only when the updater folder holds nothing newer of
                // its kind.
                UpdateFile.CopyBilutToUpdater();
                Assert.False(File.Exists(Path.Combine(dir, "MasterHpdb_12_01_2026.gz")));
                Assert.True(File.Exists(Path.Combine(dir, "HomePatrol-1_Help_06_30_2026.hphml")));
                // Once the newer database is deleted, the next call does copy the built-in one, so
                // the comparison is made afresh against the folder as it stands.
                File.Delete(Path.Combine(dir, "MasterHpdb_12_10_2026.gz"));
                UpdateFile.CopyBilutToUpdater();
                Assert.True(File.Exists(Path.Combine(dir, "MasterHpdb_12_01_2026.gz")));
            }
        }

        [Fact]
        public void InputChecksRefuseOutOfRangeValues()
        {
            // IsValidated is stricter than IsInRange: 600.000 passes the range check but fails
            // validation, and 1400.000 fails both. With the flag true, zero as a number is
            // accepted, but the text "0" with the flag false is refused.
            Assert.True(FrequencyLib.IsValidated("155.475", false));
            Assert.False(FrequencyLib.IsValidated("600.000", false));
            Assert.False(FrequencyLib.IsValidated("0", false));
            Assert.True(FrequencyLib.IsValidated(0u, true));
            Assert.False(FrequencyLib.IsValidated("abc", true));
            Assert.True(FrequencyLib.IsInRange("600.000", false));
            Assert.False(FrequencyLib.IsInRange("1400.000", false));
            Assert.False(new FreqKHzItem(null).FromGui("-5"));

            // Constructed with true, the coordinate takes degree-minute-second text or signed
            // decimal degrees and refuses 95 degrees or 75 minutes. Constructed with false, it
            // takes -170.25 but refuses -190.
            AntarcticCoordinate latitude = new AntarcticCoordinate(true);
            Assert.True(latitude.IsValidated("35 30'00.00"));
            Assert.True(latitude.IsValidated("-35.5"));
            Assert.False(latitude.IsValidated("95 00'00.00"));
            Assert.False(latitude.IsValidated("35 75'00.00"));
            Assert.False(latitude.TryParse("north"));
            Assert.True(new AntarcticCoordinate(false).IsValidated("-170.25"));
            Assert.False(new AntarcticCoordinate(false).IsValidated("-190"));

            // Spaces and digits are allowed, but a colon or a slash is not, and an empty name is
            // refused.
            Assert.True(FileLib.IsValiedFilename("Road Trip 2"));
            Assert.False(FileLib.IsValiedFilename("Road:Trip"));
            Assert.False(FileLib.IsValiedFilename("a/b"));
            Assert.False(FileLib.IsValiedFilename(""));
        }

        [Fact]
        public void CoordinatesPrintWithTheirSignAndReadBack()
        {
            // The minus sign is kept even when whole degrees are zero. -89.999999 rounds up to a
            // whole -90. For 35.689583: 0.689583 × 60 ≈ 41.375 minutes, and 0.375 × 60 ≈ 22.50
            // seconds.
            Assert.Equal("-0 30'00.00", GpsDms.ToDmsString(-0.5m));
            Assert.Equal("-90 00'00.00", GpsDms.ToDmsString(-89.999999m));
            Assert.Equal("35 41'22.50", GpsDms.ToDmsString(35.689583m));
            decimal degree;
            // Reading the printed -0.5 back yields exactly -0.5, so the sign of a zero-degree
            // value survives the round trip.
            Assert.True(GpsDms.TryDmsParse(GpsDms.ToDmsString(-0.5m), out degree, true));
            Assert.Equal(-0.5m, degree);
            Assert.True(GpsDms.TryDmsParse("-120 30'00.00", out degree, false));
            Assert.Equal(-120.5m, degree);
        }

        [Fact]
        public void FirmwareVersionsCompareByPart()
        {
            FirmVersion a, b;
            // A leading V is optional, and each part compares numerically, so 1.10.00 ranks above
            // 1.09.99.
            Assert.True(FirmVersion.TryParse("V1.10.00", out a));
            Assert.True(FirmVersion.TryParse("1.09.99", out b));
            Assert.True(a.CompareTo(b) > 0);
            // A failed parse still sets the out value, to all zeros, which prints as 0.00.00.
            Assert.False(FirmVersion.TryParse("1.x.0", out b));
            Assert.Equal("0.00.00", b.ToString());
        }
    }
}
