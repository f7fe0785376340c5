using System.Collections.Generic;
using System.IO;
using System.Text;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One favorites list: its systems, kept in FileName in the favorites folder in the same line
    /// format as the database files.
    /// </summary>
    public class FavoriteRoot : HpDB_Node
    {
        public string FileName;
        public List<hpdbSystem> flSystemList = new List<hpdbSystem>();

        public FavoriteRoot(string DispName, string FileName)
        {
            this.DispName = DispName;
            this.FileName = FileName;
            Title = "Favorites List";
            Sdbn_Level = SDBN_LEVEL.Root;
        }

        public string DispName
        {
            get { return NameTag.ToString(); }
            set { NameTag.FromHpdb(value); }
        }

        private string PathName
        {
            get { return SntlFile.GetFavoriteDirName() + "\\" + FileName; }
        }

        /// <summary>
        /// A Conventional or Trunk line starts a system; the lines after it go to that system. A
        /// missing file gives an empty list.
        /// </summary>
        public void Load()
        {
            flSystemList.Clear();
            List<string> tags = hpdbConventional.GetFileItemTags();
            tags.AddRange(hpdbTrunk.GetFileItemTags());
            hpdbSystem last = null;
            if (File.Exists(PathName))
            {
                foreach (string line in File.ReadAllLines(PathName, Encoding.ASCII))
                {
                    string[] items = line.Split('\t');
                    if (!tags.Contains(items[0])) continue;
                    if (items[0] == "Conventional")
                    {
                        last = new hpdbConventional(this);
                        flSystemList.Add(last);
                    }
                    if (items[0] == "Trunk")
                    {
                        last = new flTrunk(this);
                        flSystemList.Add(last);
                    }
                    if (last != null)
                    {
                        last.ReadFile(items[0], null, null, items);
                    }
                }
            }
            bModified = false;
        }

        public void Save()
        {
            using (StreamWriter sw = new StreamWriter(PathName, false, Encoding.ASCII))
            {
                SntlFileHeader.Write(sw, SntlFileType.Favorites_Data);
                foreach (hpdbSystem system in flSystemList)
                {
                    system.WriteFile(sw);
                }
            }
        }
    }
}
