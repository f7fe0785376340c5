/*
 * Represents one discovery log collection folder and always holds exactly two categories,
 * "Conventional" and "Trunk". Setup takes the collection's name from the folder. It creates both
 * categories and runs Setup only on those whose subfolder exists. The folder path is derived from
 * the discovery log root and the current name, which Rename and Remove rely on to move or delete
 * the folder.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class dclv_Collection : HpDB_Node
    {
        public List<dclv_Category> CategoryList;
        //
        protected bool bLoaded;
        //
        public dclv_Collection(HpDB_Node parent)
        {
            // Filled by Setup; index 0 is Conventional and index 1 is Trunk.
            CategoryList = new List<dclv_Category>();
            Title = "Collection";
        }
        //
        public void Setup( string szPathName)
        {
            // The collection's name is the last part of its folder path; GetPathName later
            // rebuilds the path from this name.
            NameTag.FromHpdb(dclv.GetLastPart(szPathName));
            // always create two category
            dclv_Category Cat1 = new dclv_Category(this);
            dclv_Category Cat2 = new dclv_Category(this);
            Cat1.NameTag.FromHpdb("Conventional");
            Cat2.NameTag.FromHpdb("Trunk");
            // Both categories are added even when their folder is missing, and such a category
            // then has no sessions.
            CategoryList.Add(Cat1);
            CategoryList.Add(Cat2);
            //
            string[] pathlist = System.IO.Directory.GetDirectories(szPathName);
            string szLastDir;
            foreach (string path in pathlist)
            {
                szLastDir = dclv.GetLastPart(path);
                if (szLastDir == "Conventional")
                {
                    Cat1.Setup(path);
                }
                else if (szLastDir == "Trunk")
                {
                    Cat2.Setup(path);
                }
            }
        }
        public string GetPathName()
        {
            // The path is built from the current name, so it changes as soon as NameTag changes.
            string szPathName = SntlFile.GetDiscoveryLogFolder()+"\\"+ NameTag.ToString();
            return szPathName;
        }
        //
        public void Rename(string NewName)
        {
            // Read before the name changes, because GetPathName depends on NameTag.
            string szOld = GetPathName();
            //
            NameTag.FromHpdb(NewName);
            //
            string szNew = GetPathName();
            //
            if (szOld != szNew)
            {
                // Moves the folder only when the path actually changes; renaming to the same name
                // does nothing on disk.
                System.IO.Directory.Move(szOld, szNew);
            }
        }
        //
        public void Remove()
        {
            string szPathName = GetPathName();
            // Deletes the folder on disk; the category and session lists in memory are left as
            // they are.
            FileLib.ForceDeleteDirectory(szPathName);
        }
        //
    }
}
