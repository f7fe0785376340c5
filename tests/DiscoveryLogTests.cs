/*
 * Checks the discovery log tree built from a stub folder copied into the log folder: a collection
 * holds categories, categories hold sessions, and sessions hold summaries, details and voice
 * files. Each test builds the tree inside a Scratch scope, then reads, removes or renames parts.
 * It asserts both the objects and the files and folders left on disk.
 */
using System.IO;
using System.Linq;
using HomePatrol_Sentinel;
using Xunit;

namespace HomePatrol_Sentinel.Tests
{
    public class DiscoveryLogTests
    {
        /// <summary>
        /// Single throws unless exactly one collection is found. Every category is loaded before
        /// returning because the callers read SessionList straight away.
        /// </summary>
        static DiscoveryLogDb Setup()
        {
            Scratch.CopyDirectory(Scratch.Repo + "/stubs/Discovery", SntlFile.GetDiscoveryLogFolder());
            DiscoveryLogDb logs = new DiscoveryLogDb();
            logs.Setup(SntlFile.GetDiscoveryLogFolder());
            foreach (dclv_Category category in logs.CollectionList.Single().CategoryList) category.Load();
            return logs;
        }

        [Fact]
        public void SessionsListTheirSummariesDetailsAndVoiceFiles()
        {
            using (new Scratch())
            {
                dclv_Collection collection = Setup().CollectionList.Single();
                Assert.Equal("Sample Collection", collection.NameTag.ToString());
                Assert.Equal(new[] { "Conventional", "Trunk" }, collection.CategoryList.Select(c => c.NameTag.ToString()));
                dclv_Session_Base conv = collection.CategoryList[0].SessionList.Single();
                dclv_Session_Base trunk = collection.CategoryList[1].SessionList.Single();
                Assert.Equal("Session 1", conv.NameTag.ToString());
                Assert.Equal(new[] { "Sheriff Dispatch", "", "Fire Dispatch" }, conv.SummerList.Select(x => x.ChannelName.ToString()));
                Assert.Equal("NAC 293", ((dclv_SummaryConv)conv.SummerList[1]).AudioOption.ToString());
                Assert.Equal(4, conv.DetailList.Count);
                // GetVoiceFile returns a path whether or not a file exists there. The first
                // detail's file is on disk, the second's is not.
                Assert.True(File.Exists(conv.DetailList[0].GetVoiceFile()));
                Assert.False(File.Exists(conv.DetailList[1].GetVoiceFile()));
                Assert.Equal("4507", ((dclv_DetailTrunk)trunk.DetailList[0]).UnitId.ToString());
                Assert.True(File.Exists(trunk.DetailList[0].GetVoiceFile()));
                Assert.Equal(new[] { "1201", "1202", "1203" }, trunk.SummerList.Select(x => ((dclv_SummaryTrunk)x).Tgid.ToString()));
                // IsRelative ties details to a summary: the first two trunk details belong to the
                // first talk group summary, and the last two do not.
                Assert.Equal(new[] { true, true, false, false }, trunk.DetailList.Select(d => d.IsRelative(trunk.SummerList[0])));
            }
        }

        [Fact]
        public void RemovingASummaryDropsItsDetailsAndVoiceFolder()
        {
            using (new Scratch())
            {
                dclv_Collection collection = Setup().CollectionList.Single();
                dclv_Session_Base conv = collection.CategoryList[0].SessionList.Single();
                string log = conv.GetPathName() + "/Session 1.log";
                string[] before = File.ReadAllLines(log);
                string voice = conv.SummerList[0].GetVoiceFolder();
                Assert.True(Directory.Exists(voice));
                // Removal deletes the summary's voice folder and rewrites the log without its
                // entries. Of the original entries 0 to 6, entries 1, 2, 5 and 6 remain. A second
                // removal leaves only entries 2 and 6.
                conv.SummerList[0].Remove();
                Assert.False(Directory.Exists(voice));
                Assert.Equal(new[] { before[1], before[2], before[5], before[6] }, File.ReadAllLines(log));
                conv.SummerList[0].Remove();
                Assert.Equal(new[] { before[2], before[6] }, File.ReadAllLines(log));
                // Reloading from the trimmed log leaves one summary and one detail, both at 460.25
                // MHz, stored as 460250000.
                conv.LoadRunInfo();
                Assert.Equal("460250000", ((dclv_SummaryConv)conv.SummerList.Single()).Frequency.ToHpdbString());
                Assert.Equal("460250000", ((dclv_DetailConv)conv.DetailList.Single()).Frequency.ToHpdbString());

                dclv_Session_Base trunk = collection.CategoryList[1].SessionList.Single();
                string[] second = File.ReadAllLines(trunk.GetPathName() + "/Session 2_2.log");
                // This session spans two log files. Removing the second summary deletes its 1202_a
                // folder and drops the first two entries of Session 2_2.log. Removing the first
                // then empties Session 2.log without touching Session 2_2.log, so each removal
                // edits only its own entries.
                trunk.SummerList[1].Remove();
                Assert.False(Directory.Exists(trunk.GetPathName() + "/1202_a"));
                Assert.Equal(new[] { second[2], second[3] }, File.ReadAllLines(trunk.GetPathName() + "/Session 2_2.log"));
                trunk.SummerList[0].Remove();
                Assert.Empty(File.ReadAllLines(trunk.GetPathName() + "/Session 2.log"));
                Assert.Equal(new[] { second[2], second[3] }, File.ReadAllLines(trunk.GetPathName() + "/Session 2_2.log"));
            }
        }

        [Fact]
        public void CollectionsAreRenamedAndRemoved()
        {
            using (new Scratch())
            {
                DiscoveryLogDb logs = Setup();
                dclv_Collection collection = logs.CollectionList.Single();
                // Removing a category empties its session list and deletes its session folders,
                // but the category object stays at its index.
                collection.CategoryList[1].Remove();
                Assert.Empty(collection.CategoryList[1].SessionList);
                Assert.False(Directory.Exists(SntlFile.GetDiscoveryLogFolder() + "/Sample Collection/Trunk/Session 2"));
                // Rename moves the collection's whole folder tree to the new name. Remove then
                // deletes it, leaving the log root with no folders.
                collection.Rename("Renamed");
                Assert.True(Directory.Exists(SntlFile.GetDiscoveryLogFolder() + "/Renamed/Conventional/Session 1"));
                Assert.False(Directory.Exists(SntlFile.GetDiscoveryLogFolder() + "/Sample Collection"));
                collection.Remove();
                Assert.Empty(Directory.GetDirectories(SntlFile.GetDiscoveryLogFolder()));
            }
        }
    }
}
