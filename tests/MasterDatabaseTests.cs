/*
 * Runs the master database through the files it writes, inside a fresh Scratch folder. The shipped
 * master file is split into per-state .hpd files, and the tests then load states and their
 * systems, set avoid flags and save them, copy the database to and from the card folder, and build
 * the GUI scope trees. Every test except the failure case starts by rebuilding the split files,
 * because loading, saving and card writes all work on them. Database.MasterDatabase is shared
 * static state, so each test opens its own Scratch, whose constructor clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HomePatrol_Sentinel;
using Xunit;

namespace HomePatrol_Sentinel.Tests
{
    public class MasterDatabaseTests
    {
        /// <summary>
        /// Tags that start a system record in conventional or trunk files; filtering lines by them
        /// lets the master file and the split files be compared on system data alone.
        /// </summary>
        static readonly List<string> SystemTags = hpdbConventional.GetFileItemTags().Concat(hpdbTrunk.GetFileItemTags()).ToList();

        /// <summary>
        /// Single throws unless exactly one state has this name. StateList alone carries names and
        /// counties, but California's system list stays empty until this per-state Load reads its
        /// file.
        /// </summary>
        static StateDb State(string name)
        {
            StateDb state = Database.MasterDatabase.StateList.Single(s => s.NameTag.ToString() == name);
            Database.MasterDatabase.Load(state);
            return state;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the named system is of the other kind, so
        /// callers must ask for the right type.
        /// </summary>
        static T System<T>(StateDb state, string name) where T : hpdbSystem
        {
            return (T)state.hpdbSystemList.Single(s => s.NameTag.ToString() == name);
        }

        [Fact]
        public void ReconstructSplitsTheMasterDatabaseByState()
        {
            using (Scratch s = new Scratch())
            {
                // Puts the shipped master file where ReconstructFromUpdater reads it; without this
                // the rebuild throws, as ReconstructWithoutAMasterDatabaseFails shows.
                UpdateFile.CopyBilutToUpdater();
                Database.MasterDatabase.ReconstructFromUpdater(Scratch.Worker(), new DoWorkEventArgs(null));

                string dir = SntlFile.GetAppHpdbDirName();
                string[] config = File.ReadAllLines(dir + "/HPDB.config");
                Assert.Contains("DateModified\t12/01/2026 00:00:00", config);
                Assert.Equal(4, config.Count(l => l.StartsWith("StateInfo\t")));
                Assert.Equal(3, config.Count(l => l.StartsWith("CountyInfo\t")));
                string[] files = Directory.GetFiles(dir, "*.hpd").Select(Path.GetFileName).OrderBy(n => n).ToArray();
                // One .hpd per state, Nationwide included; GetFiles order is not guaranteed, hence
                // the sort.
                Assert.Equal(new[] { "California.hpd", "Nationwide.hpd", "Nevada.hpd", "Ontario.hpd" }, files);

                // A line is kept when its first tab-separated field is a system tag.
                Func<IEnumerable<string>, List<string>> systemLines = lines => lines.Where(l => SystemTags.Contains(l.Split('\t')[0])).ToList();
                List<string> read = systemLines(File.ReadAllLines(dir + "/MasterHpdb.hp1"));
                List<string> written = Directory.GetFiles(dir, "*.hpd").OrderBy(n => n).SelectMany(f => systemLines(File.ReadAllLines(f))).ToList();
                // Sorting both sides ordinally makes the check independent of file order and
                // culture, so it proves the split neither drops nor duplicates any system line.
                Assert.Equal(read.OrderBy(l => l, StringComparer.Ordinal), written.OrderBy(l => l, StringComparer.Ordinal));
                // Nevada's file must hold exactly the master lines that carry either marker, in
                // the master's order.
                Assert.Equal(read.Where(l => l.Contains("AgencyId=5") || l.Contains("CGroupId=501")), systemLines(File.ReadAllLines(dir + "/Nevada.hpd")));

                // A county of no known state is passed over, and a second split writes the
                // locate-me line once.
                File.AppendAllText(dir + "/MasterHpdb.hp1", "CountyInfo\tCountyId=99\tStateId=9\tLost County\nLM\tLmId=1\tStateId=1\t37.000000\t-120.000000\n");
                // Reconstruct re-splits the MasterHpdb.hp1 already in the folder, so the appended
                // lines are picked up; calling it twice would expose any config line carried over
                // from the previous split.
                Database.MasterDatabase.Reconstruct(Scratch.Worker(), new DoWorkEventArgs(null));
                Database.MasterDatabase.Reconstruct(Scratch.Worker(), new DoWorkEventArgs(null));
                config = File.ReadAllLines(dir + "/HPDB.config");
                // Still three counties, so the county with StateId=9 is dropped rather than
                // written.
                Assert.Equal(3, config.Count(l => l.StartsWith("CountyInfo\t")));
                Assert.Equal(new[] { "LM\tLmId=1\tStateId=1\t37.000000\t-120.000000" }, config.Where(l => l.StartsWith("LM\t")));
            }
        }

        [Fact]
        public void ReconstructWithoutAMasterDatabaseFails()
        {
            using (new Scratch())
            {
                // Scratch only creates an empty updater folder, so with no master file both the
                // rebuild and Load throw ApplicationException.
                Assert.Throws<ApplicationException>(() => Database.MasterDatabase.ReconstructFromUpdater(Scratch.Worker(), new DoWorkEventArgs(null)));
                Assert.Throws<ApplicationException>(() => Database.MasterDatabase.Load());
            }
        }

        [Fact]
        public void LoadGivesEachStateItsSystems()
        {
            using (Scratch s = new Scratch())
            {
                s.Reconstruct();
                List<StateDb> states = Database.MasterDatabase.StateList;
                Assert.Equal(new[] { "Nationwide", "California", "Nevada", "Ontario" }, states.Select(st => st.NameTag.ToString()));
                // Nationwide's single system is present straight after Load, while California's
                // list below is empty until State loads it.
                Assert.Single(states[0].hpdbSystemList);
                Assert.Empty(states[1].hpdbSystemList);
                Assert.Equal(new[] { "Alder County", "Birch County" }, states[1].CountyList.Select(c => c.NameTag.ToString()));

                StateDb california = State("California");
                Assert.Equal(3, california.hpdbSystemList.Count);
                hpdbConventional sheriff = System<hpdbConventional>(california, "Alder County Sheriff");
                Assert.Equal(new[] { "Dispatch", "Tactical" }, sheriff.CGroupList.Select(g => g.NameTag.ToString()));
                hpdbCFrequency dispatch = sheriff.CGroupList[0].CFrequencyList[0];
                // Frequencies are held in hertz, so 154800000 is 154.8 MHz.
                Assert.Equal(154800000u, dispatch.Frequency.Value);
                Assert.Equal("CTCSS 103.5", dispatch.AudioOption.ToString());
                Assert.Equal("Law Dispatch", dispatch.FuncTag.ToString());
                Assert.Equal("Tone=1 / Volume=10", sheriff.CGroupList[0].CFrequencyList[1].Alert.ToString());
                Assert.Equal("NAC 293", sheriff.CGroupList[1].CFrequencyList[0].AudioOption.ToString());

                hpdbTrunk p25 = System<hpdbTrunk>(california, "Golden State P25");
                Assert.Equal(SystemTypes.P25Standard, p25.SystemType.SystemType);
                Assert.Equal(new[] { "1001", "4507" }, p25.UGroup.UnitIdList.Select(u => u.UnitId.ToString()));
                // The first talkgroup group holds two IDs and the second one.
                Assert.Equal(new[] { 2, 1 }, p25.TGroupList.Select(g => g.TgidList.Count));
                Assert.Equal("1202", p25.TGroupList[0].TgidList[1].Tgid.ToString());
                Assert.Equal(new[] { 851012500u, 851262500u }, p25.SiteList.Single().TFrequencyList.Select(f => f.Frequency.Value));

                hpdbTrunk motorola = System<hpdbTrunk>(california, "Birch County Motorola");
                hpdbSite site = motorola.SiteList.Single();
                Assert.Equal(BandType_Mot.Custom, site.MotBandType.BandType);
                // The custom Motorola band plan's offsets read back in file order.
                Assert.Equal(new[] { "0", "380" }, site.MotBandPlan.bandplans.Select(b => b.Offset.ToString()));
                Assert.Equal("S-10", motorola.hpdbFleetMap.Block[0].ToString());

                // With its file gone, loading Nevada yields an empty system list instead of an
                // exception.
                File.Delete(SntlFile.GetAppHpdbDirName() + "/Nevada.hpd");
                Assert.Empty(State("Nevada").hpdbSystemList);
            }
        }

        /// <summary>
        /// Collects the names of every avoided node in loaded states: systems, then conventional
        /// groups or trunk talkgroup groups, sites and the unit-ID group, then channels and
        /// talkgroups. Sites and the unit-ID group add only their own names, and states not loaded
        /// contribute nothing.
        /// </summary>
        static List<string> AvoidedNames()
        {
            List<string> names = new List<string>();
            foreach (StateDb state in Database.MasterDatabase.StateList)
            {
                foreach (hpdbSystem system in state.hpdbSystemList)
                {
                    if (system.IsAvoid()) names.Add(system.NameTag.ToString());
                    IEnumerable<HpDB_Node> groups = system is hpdbConventional
                        ? ((hpdbConventional)system).CGroupList.Cast<HpDB_Node>()
                        : ((hpdbTrunk)system).TGroupList.Cast<HpDB_Node>().Concat(((hpdbTrunk)system).SiteList).Concat(new[] { ((hpdbTrunk)system).UGroup });
                    foreach (HpDB_Node group in groups)
                    {
                        if (group.IsAvoid()) names.Add(group.NameTag.ToString());
                        IEnumerable<HpDB_Node> channels = group is hpdbCGroup ? ((hpdbCGroup)group).CFrequencyList.Cast<HpDB_Node>()
                            : group is hpdbTGroup ? ((hpdbTGroup)group).TgidList.Cast<HpDB_Node>() : new HpDB_Node[0];
                        names.AddRange(channels.Where(c => c.IsAvoid()).Select(c => c.NameTag.ToString()));
                    }
                }
            }
            return names;
        }

        [Fact]
        public void AvoidsAreSavedAndLoadedBack()
        {
            using (Scratch s = new Scratch())
            {
                s.Reconstruct();
                StateDb california = State("California");
                hpdbConventional sheriff = System<hpdbConventional>(california, "Alder County Sheriff");
                // Marks are set at system, group, channel, talkgroup and unit-ID level, and each
                // produces one name in the final check.
                System<hpdbTrunk>(california, "Golden State P25").SetAvoid(true);
                sheriff.CGroupList[0].SetAvoid(true);
                sheriff.CGroupList[1].CFrequencyList[0].SetAvoid(true);
                System<hpdbTrunk>(california, "Birch County Motorola").TGroupList[0].TgidList[1].SetAvoid(true);
                System<hpdbTrunk>(california, "Golden State P25").UGroup.SetAvoid(true);
                // SetAvoid alone marks the database modified, and Save clears the flag.
                Assert.True(Database.MasterDatabase.IsModified());
                Database.MasterDatabase.Save();
                Assert.False(Database.MasterDatabase.IsModified());

                // Reloading everything and then California makes the check read the avoids from
                // the saved files, not from the objects edited above.
                Database.MasterDatabase.Load();
                State("California");
                Assert.Equal(new[] { "Golden State P25", "Unit IDs", "Dispatch", "Tac 1", "Sheriff Tac" }.OrderBy(n => n), AvoidedNames().OrderBy(n => n));
            }
        }

        [Fact]
        public void DatabaseGoesToTheCardWhenOlderOrForced()
        {
            using (Scratch s = new Scratch())
            {
                s.Reconstruct();
                // Avoiding a California system makes Save produce California.avoid, used by the
                // card checks below.
                State("California").hpdbSystemList[0].SetAvoid(true);
                Database.MasterDatabase.Save();
                string card = SntlFile.GetTargetHpdbDirName();
                DoWorkEventArgs e = new DoWorkEventArgs(null);

                // The default options copy the database to the card but not the .avoid file.
                Database.MasterDatabase.WriteToHomePatrol(Scratch.Worker(), e, new Option_WriteToHp());
                Assert.True(File.Exists(card + "/California.hpd"));
                Assert.False(File.Exists(card + "/California.avoid"));
                Assert.Contains("DateModified\t12/01/2026 00:00:00", File.ReadAllLines(card + "/HPDB.config"));

                // Once the card already holds this database, a plain write does not restore a
                // deleted .hpd, consistent with the test name; only ForecWriteHpdb brings it back.
                File.Delete(card + "/Nevada.hpd");
                // WriteProfile is what copies the .avoid file to the card.
                Database.MasterDatabase.WriteToHomePatrol(Scratch.Worker(), e, new Option_WriteToHp { WriteProfile = true });
                Assert.False(File.Exists(card + "/Nevada.hpd"));
                Assert.True(File.Exists(card + "/California.avoid"));
                Database.MasterDatabase.WriteToHomePatrol(Scratch.Worker(), e, new Option_WriteToHp { ForecWriteHpdb = true });
                Assert.True(File.Exists(card + "/Nevada.hpd"));

                string pcAvoid = SntlFile.GetUserHpdbDirName() + "/California.avoid";
                File.Delete(pcAvoid);
                // Reading from the card restores the PC-side .avoid file that was deleted.
                Database.MasterDatabase.ReadFromHomePatrol(Scratch.Worker(), e, new Option_ReadFromHp());
                Assert.True(File.Exists(pcAvoid));

                Directory.Delete(card, true);
                Directory.CreateDirectory(card);
                // Onto an emptied card the factory write produces five files.
                Database.MasterDatabase.WriteFactorySettingToHomePatrol(Scratch.Worker(), e, true);
                Assert.Equal(5, Directory.GetFiles(card).Length);
            }
        }

        [Fact]
        public void ScopesFollowTheAreaLines()
        {
            using (Scratch s = new Scratch())
            {
                s.Reconstruct();
                GuiTreeView tree = new GuiTreeView(new TreeView());
                // Renders each child as "Text: grandchild, grandchild" and joins them with " | ",
                // so a whole scope tree compares as one string.
                Func<GuiTreeNode, string> scopes = node => string.Join(" | ", node.Nodes.Cast<TreeNode>()
                    .Select(scope => scope.Text + ": " + string.Join(", ", scope.Nodes.Cast<TreeNode>().Select(n => n.Text))));

                StateDb california = State("California");
                GuiTreeNode stateNode = new GuiTreeNode(california);
                tree.AddHpdbRootNode(stateNode, california);
                GuiTreeNode[] counties = stateNode.Nodes.Cast<GuiTreeNode>().ToArray();
                foreach (GuiTreeNode county in counties)
                {
                    // The county nodes from AddHpdbRootNode are cleared first, so only the scopes
                    // AddScope adds are counted.
                    county.Nodes.Clear();
                    tree.AddScope(county, california, (CountyDb)county.Tag);
                }
                // Each county sees the nationwide and statewide systems but only its own county
                // systems.
                Assert.Equal("Nationwide: National Interop | Statewide: Golden State P25 | County Systems: Alder County Sheriff", scopes(counties[0]));
                Assert.Equal("Nationwide: National Interop | Statewide: Golden State P25 | County Systems: Birch County Motorola", scopes(counties[1]));

                StateDb ontario = State("Ontario");
                GuiTreeNode ontarioNode = new GuiTreeNode(ontario);
                tree.AddHpdbRootNode(ontarioNode, ontario);
                // Ontario has no counties, so its scope nodes hang straight off the state node and
                // the county scope is empty.
                Assert.Equal("Nationwide: National Interop | Statewide: Ontario Mutual Aid | County Systems: ", scopes(ontarioNode));
            }
        }
    }
}
