/*
 * Checks favorites lists end to end: the lists config that maps each list name to a numbered .hpd
 * file, and copying, renaming and removing lists together with their files. It also covers list
 * flags, importing master-database systems as independent copies that save and reload to identical
 * file lines, and moving lists to and from the card. ConfigNames reads the name=file pairs from a
 * config file. Lines renders a system to its file lines so two systems can be compared.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HomePatrol_Sentinel;
using Xunit;

namespace HomePatrol_Sentinel.Tests
{
    public class FavoritesTests
    {
        static string[] ConfigNames(string path)
        {
            // Only lines starting with F-List and a tab count. Their second and third
            // tab-separated fields are joined as name=file.
            return File.ReadAllLines(path).Where(l => l.StartsWith("F-List\t")).Select(l => l.Split('\t')[1] + "=" + l.Split('\t')[2]).ToArray();
        }

        /// <summary>
        /// The system is written to memory as ASCII and split on CR and LF with empties dropped, so
        /// line-ending style and blank lines never affect a comparison. Flush must come before
        /// ToArray, or buffered text would be missing.
        /// </summary>
        static string[] Lines(hpdbSystem system)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream, Encoding.ASCII);
            system.WriteFile(writer);
            writer.Flush();
            return Encoding.ASCII.GetString(stream.ToArray()).Split(new[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ListsAreCreatedCopiedRenamedAndRemovedOnDisk()
        {
            using (new Scratch())
            {
                FavoriteDb favorites = Database.FavoriteDatabase;
                FaveConfig config = favorites.FaveDbConfig;
                string dir = SntlFile.GetFavoriteDirName();
                // File names are favorites_ plus a six-digit number, starting at 1 in an empty
                // config.
                Assert.Equal("favorites_000001.hpd", config.AppendFavoriteList("Commute"));
                Assert.Equal("favorites_000002.hpd", config.AppendFavoriteList("Weekend"));
                config.Save();
                Assert.Equal(new[] { "Commute=favorites_000001.hpd", "Weekend=favorites_000002.hpd" }, ConfigNames(SntlFile.GetFavoriteConfigName()));
                // The added line gives the first list's file a body, so the copy check below
                // compares real content.
                File.AppendAllText(dir + "/favorites_000001.hpd", "Conventional\tAgencyId=9\tStateId=1\tCopied\tOff\tConventional\n");

                // The copy gets the next free number, 3, and its file must match the source file's
                // text exactly.
                favorites.Copy("Commute", "Commute Copy");
                config.Save();
                Assert.Equal(File.ReadAllText(dir + "/favorites_000001.hpd"), File.ReadAllText(dir + "/favorites_000003.hpd"));

                favorites.RenameWithSave("Weekend", "Holiday");
                config.Save();
                // The renamed list keeps its file, so Holiday still maps to 000002. Removal
                // deletes the removed list's file.
                favorites.RemoveWithSave("Commute");
                config.Save();
                Assert.False(File.Exists(dir + "/favorites_000001.hpd"));
                Assert.Equal(new[] { "Holiday", "Commute Copy" }, favorites.GetListNames());
                Assert.Equal(new[] { "Holiday=favorites_000002.hpd", "Commute Copy=favorites_000003.hpd" }.OrderBy(n => n),
                    ConfigNames(SntlFile.GetFavoriteConfigName()).OrderBy(n => n));
                // Once 000001 is freed, allocation reuses the lowest unused number instead of
                // counting on.
                Assert.Equal("favorites_000001.hpd", config.AllocateFavoriteFileName());
                TreeView view = new TreeView();
                GuiTreeView tree = new GuiTreeView(view);
                tree.AddFavoriteList();
                // Commute no longer exists and is named twice, yet only Holiday's node goes,
                // leaving Commute Copy. So unknown names are skipped.
                tree.RemovedFavoritesLisEntryNode(new List<string> { "Commute", "Holiday" });
                tree.RemovedFavoritesLisEntryNode("Commute");
                Assert.Equal(new[] { "Commute Copy" }, view.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                List<string> taken = favorites.GetListNames();
                // HOLIDAY clashes with Holiday, so names compare without case. A blank name counts
                // as no input. A pipe returns whatever invalid-character id the caller passed. A
                // free name returns null.
                Assert.Equal(SntlMsgId.ExistFavoriteListName, NewFaveFileForm.CheckName("HOLIDAY", taken,
                    SntlMsgId.NoInputedFavoriteListName, SntlMsgId.ExistFavoriteListName, SntlMsgId.InvalidAscii));
                Assert.Equal(SntlMsgId.NoInputedFavoriteListName, NewFaveFileForm.CheckName(" ", taken,
                    SntlMsgId.NoInputedFavoriteListName, SntlMsgId.ExistFavoriteListName, SntlMsgId.InvalidAscii));
                Assert.Equal(SntlMsgId.InvalidCharForProfileName, NewFaveFileForm.CheckName("a|b", taken,
                    SntlMsgId.NoInputedProfileName, SntlMsgId.ExistProfileName, SntlMsgId.InvalidCharForProfileName));
                Assert.Null(NewFaveFileForm.CheckName("Commute", taken,
                    SntlMsgId.NoInputedFavoriteListName, SntlMsgId.ExistFavoriteListName, SntlMsgId.InvalidAscii));
            }
        }

        [Fact]
        public void ListFlagsAreKeptInTheListsConfig()
        {
            using (new Scratch())
            {
                FaveConfig config = Database.FavoriteDatabase.FaveDbConfig;
                config.AppendFavoriteList("Trip");
                config.AppendFavoriteList("Home");
                pf_FaveList trip = config.GetEntry("Trip");
                // Setting a flag marks the config modified. A fresh FaveConfig loading the saved
                // file reads the three flags back in list order, with Home's left false.
                trip.Download = true;
                trip.Monitor = true;
                trip.LocationControl = true;
                Assert.True(config.bModified);
                config.Save();

                FaveConfig loaded = new FaveConfig();
                loaded.Load();
                Assert.Equal(new[] { true, false }, loaded.FaveListArrary.List.Select(l => l.Download));
                Assert.Equal(new[] { true, false }, loaded.FaveListArrary.List.Select(l => l.Monitor));
                Assert.Equal(new[] { true, false }, loaded.FaveListArrary.List.Select(l => l.LocationControl));
            }
        }

        [Fact]
        public void ImportedSystemsAreCopiesThatSurviveSaveAndLoad()
        {
            using (Scratch s = new Scratch())
            {
                s.Reconstruct();
                StateDb california = Database.MasterDatabase.StateList[1];
                Database.MasterDatabase.Load(california);
                Database.FavoriteDatabase.FaveDbConfig.AppendFavoriteList("Trip");
                FavoriteRoot trip = Database.FavoriteDatabase.GetFavoriteLits("Trip");
                // Import marks the list modified, and the later Save clears that mark.
                foreach (hpdbSystem system in california.hpdbSystemList) system.ImportTo(trip);
                Assert.True(trip.Modified);
                hpdbConventional copy = (hpdbConventional)trip.flSystemList[1];
                Assert.NotSame(california.hpdbSystemList[1], copy);
                // The copy is deep: its groups are new objects, and a frequency's ParentSystem
                // points at the copied system rather than the master one.
                Assert.NotSame(((hpdbConventional)california.hpdbSystemList[1]).CGroupList[0], copy.CGroupList[0]);
                Assert.Same(copy, copy.CGroupList[0].CFrequencyList[0].ParentSystem);
                Database.FavoriteDatabase.Save();
                Assert.False(trip.Modified);

                // After Clear, GetFavoriteLits returns a new object built from the saved file.
                Database.FavoriteDatabase.Clear();
                FavoriteRoot loaded = Database.FavoriteDatabase.GetFavoriteLits("Trip");
                Assert.NotSame(trip, loaded);
                Assert.Equal(3, loaded.flSystemList.Count);
                Assert.IsType<flTrunk>(loaded.flSystemList[0]);
                for (int i = 0; i < 3; i++)
                {
                    // Each reloaded system writes the same lines as its master. The third one's
                    // lines include FleetMap and BandPlan_Mot, so the fleet map and site band
                    // plans survive saving and loading.
                    Assert.Equal(Lines(california.hpdbSystemList[i]), Lines(loaded.flSystemList[i]));
                }
                Assert.Contains(Lines(loaded.flSystemList[2]), l => l.StartsWith("FleetMap\t"));
                Assert.Contains(Lines(loaded.flSystemList[2]), l => l.StartsWith("BandPlan_Mot\t"));
            }
        }

        [Fact]
        public void ListsTravelBetweenThePcAndTheCard()
        {
            using (new Scratch())
            {
                FavoriteDb favorites = Database.FavoriteDatabase;
                DoWorkEventArgs e = new DoWorkEventArgs(null);
                // Reading the card registers its one list as Card List under the first file number
                // and loads its single system.
                favorites.ReadFromHomePatrol(Scratch.Worker(), e, new Option_ReadFromHp());
                Assert.Equal(new[] { "Card List=favorites_000001.hpd" }, ConfigNames(SntlFile.GetFavoriteConfigName()));
                Assert.Equal("Cedar County Fire", favorites.GetFavoriteLits("Card List").flSystemList.Single().NameTag.ToString());

                favorites.FaveDbConfig.GetEntry("Card List").Download = false;
                favorites.FaveDbConfig.AppendFavoriteList("Trip");
                favorites.FaveDbConfig.AppendFavoriteList("Not Sent");
                favorites.FaveDbConfig.GetEntry("Trip").Download = true;
                favorites.FaveDbConfig.Save();
                // Not Sent never reaches the card because its Download is false. Card List, with
                // Download also false, stays named in the card's config with its existing file.
                favorites.WriteToHomePatrol(Scratch.Worker(), e, new Option_WriteToHp { WriteFavorites = true });
                string card = SntlFile.GetTargetFavoriteDirName();
                Assert.Equal(new[] { "Card List=favorites_000001.hpd", "Trip=favorites_000002.hpd" }, ConfigNames(card + "/favorites_lists.config"));
                Assert.True(File.Exists(card + "/favorites_000002.hpd"));
                Assert.False(File.Exists(card + "/favorites_000003.hpd"));

                // Replacing the card's list gives it a new file; a cancel before the next list
                // still leaves the card's config naming it.
                favorites.FaveDbConfig.GetEntry("Card List").Download = true;
                // A later write time, with Download back on, makes this write replace the card's
                // list. The dialog handler both requests cancellation and answers Yes.
                File.SetLastWriteTime(SntlFile.GetFavoriteDirName() + "/favorites_000001.hpd", System.DateTime.Now.AddDays(1));
                BackgroundWorker worker = Scratch.Worker();
                DoWorkEventArgs cancelled = new DoWorkEventArgs(null);
                Timer answer = Scratch.AnswerDialogs(box => { worker.CancelAsync(); box.DialogResult = DialogResult.Yes; });
                favorites.WriteToHomePatrol(worker, cancelled, new Option_WriteToHp { WriteFavorites = true });
                answer.Stop();
                // The cancel is reported back through the DoWorkEventArgs passed in.
                Assert.True(cancelled.Cancel);
                Assert.Equal(new[] { "Card List=favorites_000003.hpd", "Trip=favorites_000002.hpd" }, ConfigNames(card + "/favorites_lists.config"));
                Assert.True(File.Exists(card + "/favorites_000003.hpd"));

                // Erasing alone, without writing, leaves the card's favorites folder with no
                // files.
                favorites.WriteToHomePatrol(Scratch.Worker(), e, new Option_WriteToHp { EraseFavorites = true });
                Assert.Empty(Directory.GetFiles(card));
            }
        }
    }
}
