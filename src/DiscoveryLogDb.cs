/*
 * Serves as the database for the discovery log viewer, built from folders on disk rather than
 * loaded from a file. Setup treats each subdirectory of the given path as a collection and sets it
 * up in turn, which builds the category and session tree below it. The load, save and
 * device-transfer operations are empty, and IsModified always reports false, so this database is
 * never marked as changed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class DiscoveryLogDb : Sntl_Database
    {
        /// <summary>
        /// One entry per subdirectory found by Setup, in the order Directory.GetDirectories returns
        /// them.
        /// </summary>
        public List<dclv_Collection> CollectionList;
        //
        public DiscoveryLogDb()
        {
            CollectionList = new List<dclv_Collection>();
        }
        //
        //
        public void Setup(string szPathName)
        {
            // Cleared first, so a repeated Setup rebuilds the list rather than appending to it; if
            // the path is missing, the list stays empty.
            CollectionList.Clear();
            //
            if (Directory.Exists(szPathName))
            {
                string[] pathlist = Directory.GetDirectories(szPathName);
                dclv_Collection collection;
                foreach (string pathname in pathlist)
                {
                    // Each collection is created with no parent node and added before its own
                    // Setup reads its subfolders.
                    collection = new dclv_Collection(null);
                    CollectionList.Add(collection);
                    collection.Setup(pathname);
                }
            }
        }
        //
        //
        //
        public override void Clear()
        {
            // Drops the in-memory tree only; no folders are touched.
            CollectionList.Clear();
        }
        //
        public override void Load()
        {
        }
        //
        //
        public override void Save()
        {
        }
        //
        public override void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option)
        {
        }
        //
        public override void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option)
        {
        }
        //
        //
        //
        public override bool IsModified()
        {
            // Nothing here is edited in memory, so the database always reports no unsaved changes.
            return false;
        }
    }
}
