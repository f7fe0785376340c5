/*
 * Round-trips profile and discovery data through their files inside a Scratch folder. The profile
 * test creates and opens a profile, edits values through FromGui, saves, checks that
 * Profile.config holds one line per option, and reads the file back into a fresh ProfileRoot. The
 * discovery test fills DiscoveryDb.Current, saves, clears it and loads it again.
 */
using System.IO;
using System.Linq;
using HomePatrol_Sentinel;
using Xunit;

namespace HomePatrol_Sentinel.Tests
{
    public class ProfileTests
    {
        [Fact]
        public void NewProfileSavesEveryOptionAndChangedValuesReadBack()
        {
            using (new Scratch())
            {
                Database.ProfileDatabase.CreateNew("Road Trip");
                Database.ProfileDatabase.Open("Road Trip");
                ProfileRoot current = ProfileDb.Current;
                // FromGui returns whether the text parsed; latitude takes degrees-minutes-seconds
                // text, longitude a decimal.
                Assert.True(current.Location.Latitude.FromGui("35 30'00.00"));
                Assert.True(current.Location.Longitude.FromGui("-120.25"));
                pf_Poi poi = new pf_Poi(current);
                poi.NameTag.FromGui("Cabin");
                poi.Latitude.FromGui("36 00'00.00");
                current.PoiList.List.Add(poi);
                FrequencyItem avoided = new FrequencyItem(current.Avoids);
                Assert.True(avoided.FromGui("155.475"));
                current.Avoids.AvoidList.Add(avoided);
                Assert.True(current.DisplayOpt.Contrast.FromGui("12"));
                Assert.True(current.CustomServiceType.ServiceTypes[3].FromGui("On"));
                // Picks the zone whose GUI label starts with Newfoundland; it is stored as the
                // offset -3.5, checked below.
                Assert.True(current.ClockOpt.Zone.FromGui(current.ClockOpt.Zone.GetGuiChoices().Single(z => z.StartsWith("Newfoundland"))));
                Assert.True(Database.ProfileDatabase.IsModified());
                Database.ProfileDatabase.Save();

                string[] lines = File.ReadAllLines(SntlFile.UserRoot + "/Profile/Road Trip/Profile.config");
                Assert.Equal("TargetModel\tHomePatrol-1", lines[0]);
                foreach (SntlDB_Node option in current.Options)
                {
                    // The two weather lists write no line while empty; every other option must
                    // appear exactly once.
                    bool bEmptyList = option is pf_WxSameNames || option is pf_WxSameCounties;
                    Assert.Equal(bEmptyList ? 0 : 1, lines.Count(l => l.Split('\t')[0] == option.GetCommandTag()));
                }

                ProfileRoot read = new ProfileRoot();
                // A new ProfileRoot loads from the profile Open made current, so each value below
                // comes from the saved file.
                read.Load();
                Assert.Equal("35 30'00.00", read.Location.Latitude.ToString());
                // Coordinates entered either way are stored as six-decimal degrees: -120.25
                // becomes "-120.250000" and 36 00'00.00 becomes "36.000000".
                Assert.Equal("-120.250000", read.Location.Longitude.ToHpdbString());
                Assert.Equal("Cabin", read.PoiList.List.Single().NameTag.ToString());
                Assert.Equal("36.000000", read.PoiList.List.Single().Latitude.ToHpdbString());
                // 155.475 MHz is held as 155475000 Hz.
                Assert.Equal(155475000u, read.Avoids.AvoidList.Single().Value);
                Assert.Equal("12", read.DisplayOpt.Contrast.ToString());
                Assert.Equal("-3.5", read.ClockOpt.Zone.ToHpdbString());
                Assert.True(read.GetServiceTypeState(211));
                Assert.False(read.GetServiceTypeState(212));
                Assert.True(read.GetServiceTypeState(2));
            }
        }

        [Fact]
        public void OpeningAProfileWithoutItsFileFails()
        {
            using (new Scratch())
            {
                Directory.CreateDirectory(SntlFile.UserRoot + "/Profile/Empty");
                // The profile folder exists but has no Profile.config, so Open throws.
                Assert.Throws<System.ApplicationException>(() => Database.ProfileDatabase.Open("Empty"));
            }
        }

        [Fact]
        public void DiscoverySessionsSaveAndLoad()
        {
            using (new Scratch())
            {
                DiscoveryRoot root = DiscoveryDb.Current;
                // Clearing first leaves only the two sessions added here to be saved.
                root.Clear();
                dcvr_Conventional conv = new dcvr_Conventional(root);
                conv.NameTag.FromGui("Airport");
                conv.Lower.FromGui("118.000");
                conv.Upper.FromGui("136.975");
                conv.Modulation.FromGui("AM");
                root.ConventionalList.Add(conv);
                dcvr_Trunk trunk = new dcvr_Trunk(root);
                trunk.NameTag.FromGui("County P25");
                // The system name goes in through FromHpdb rather than FromGui.
                trunk.SystemName.FromHpdb("Golden State P25");
                trunk.Duration.FromGui("120sec");
                root.TrunkList.Add(trunk);
                Database.DiscoveryDatabase.Save();
                Assert.False(Database.DiscoveryDatabase.IsModified());

                // Clearing before Load proves the sessions are read from the file.
                root.Clear();
                Database.DiscoveryDatabase.Load();
                dcvr_Conventional c = root.ConventionalList.Single();
                Assert.Equal("Airport", c.NameTag.ToString());
                // 118.000 MHz is read back as 118000000 Hz.
                Assert.Equal(118000000u, c.Lower.Value);
                Assert.Equal(136975000u, c.Upper.Value);
                Assert.Equal("AM", c.Modulation.ToString());
                dcvr_Trunk t = root.TrunkList.Single();
                Assert.Equal("County P25", t.NameTag.ToString());
                Assert.Equal("Golden State P25", t.SystemName.ToString());
                Assert.Equal("120sec", t.Duration.ToString());
            }
        }
    }
}
