/*
 * Represents the "Conventional" or "Trunk" folder inside a discovery log collection and holds its
 * sessions. Setup creates one session per subfolder, choosing the session class from this folder's
 * own name. Load reads each session's run info at most once per instance. Remove asks every
 * session to remove itself.
 */
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class dclv_Category : HpDB_Node
    {
        /// <summary>
        /// Holds conventional or trunk sessions, never a mix, as chosen by Setup.
        /// </summary>
        public List<dclv_Session_Base> SessionList;
        //
        protected bool bLoaded;
        //
        public dclv_Category(HpDB_Node parent) : base(parent) 
        {
            // Sessions are filled by Setup; they are read only when Load is called.
            SessionList = new List<dclv_Session_Base>();
            Title = "Collection";
        }
        //
        public void Setup(string szPathName)
        {
            string[] pathlist = System.IO.Directory.GetDirectories(szPathName);
            // The folder's last path part selects the session type; any other name adds no
            // sessions.
            string szLastDir = dclv.GetLastPart(szPathName);
            // Each session is added to the list before its Setup runs on its folder.
            if (szLastDir == "Conventional")
            {
                foreach (string path in pathlist)
                {
                    dclv_Session_Conv session = new dclv_Session_Conv(this);
                    SessionList.Add(session);
                    session.Setup(path);
                }
            }
            else if (szLastDir == "Trunk")
            {
                foreach (string path in pathlist)
                {
                    dclv_Session_Trunk session = new dclv_Session_Trunk(this);
                    SessionList.Add(session);
                    session.Setup(path);
                }
            }
        }
        //
        public void Load()
        {
            // Run info is loaded once; later calls return at once, even if sessions were added
            // since.
            if (bLoaded)
            {
                return;
            }
            //
            foreach (dclv_Session_Base session in SessionList)
            {
                session.LoadRunInfo();
            }
            // Set only after every session has loaded; an exception from LoadRunInfo leaves it
            // false.
            bLoaded = true;
        }
        //
        //
        internal override ItemClass[] GuiItems
        {
            get
            {
                // Only the category name is shown in the grid.
                ItemClass[] items = { NameTag };
                return items;
            }
        }
        //
        private string GetPathName()
        {
            string szPath;
            dclv_Collection colection = Parent as dclv_Collection;
            // The parent must be a dclv_Collection; the path is the collection folder plus this
            // category's name.
            szPath = colection.GetPathName() + "\\" + NameTag.ToString();
            //
            return szPath;
        }
        //
        //
        public void Remove()
        {
            string szPath = GetPathName();
            //
            for (int i= SessionList.Count-1; i >= 0; i--)
            {
                // Going from the end keeps the remaining indices valid if a session's Remove takes
                // it out of SessionList.
                SessionList[i].Remove();
            }
        }
    }
}
