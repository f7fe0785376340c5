using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A conventional system: its line, its area lines, then each department with its channels.
    /// </summary>
    public class hpdbConventional : hpdbSystem
    {
        public List<hpdbCGroup> CGroupList = new List<hpdbCGroup>();

        public hpdbConventional(HpDB_Node parent)
            : base(parent)
        {
            CommandTag = "Conventional";
            SystemType.SystemType = SystemTypes.Conventional;
            FileItems = new ItemClass[] { MyId, ParentId, NameTag, Avoid, SystemType };
        }

        public static List<string> GetFileItemTags()
        {
            return new List<string> { "Conventional", "AreaState", "AreaCounty", "C-Group", "C-Freq" };
        }

        /// <summary>
        /// A C-Group line starts a department; it and the C-Freq lines after it go to the newest
        /// department.
        /// </summary>
        public override void ReadFile(string CmdTag, IdItme MyId, IdItme ParentId, string[] Parameter)
        {
            base.ReadFile(CmdTag, MyId, ParentId, Parameter);
            if (CmdTag == "C-Group")
            {
                CGroupList.Add(new hpdbCGroup(this));
            }
            if (CGroupList.Count > 0)
            {
                CGroupList[CGroupList.Count - 1].ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            base.WriteFile(hFile);
            foreach (hpdbCGroup group in CGroupList)
            {
                group.WriteFile(hFile);
            }
        }

        public override void WriteAvoidFile(StreamWriter hFile)
        {
            base.WriteAvoidFile(hFile);
            hpdblib.WriteAvoidFile(CGroupList, hFile);
        }

        /// <summary>
        /// One id marks the system itself; more ids lead to a department and its channel.
        /// </summary>
        public override void LoadAvoidFile(string CmdTag, List<string> Parameter)
        {
            base.LoadAvoidFile(CmdTag, Parameter);
            if (Parameter.Count > 1)
            {
                hpdblib.LoadAvoidFile(CGroupList, CmdTag, Parameter);
            }
        }

        public override void AppendFavorite(FavoriteRoot FavoriteList)
        {
            hpdbConventional copy = new hpdbConventional(FavoriteList);
            foreach (hpdbCGroup group in CGroupList)
            {
                copy.CGroupList.Add(group.CopyTo(copy));
            }
            AppendCopy(copy, FavoriteList);
        }
    }
}
