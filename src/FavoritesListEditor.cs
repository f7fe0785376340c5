/*
 * Builds a window with a menu, a tree of the list's systems and departments on one side and tab
 * pages on the other. Selecting a node first passes the current pages through TakePages, then
 * rebuilds the pages for that node. Expanding a system fills in its departments the first time.
 * Save and the closing prompt also call TakePages first, so edits still held in the controls are
 * handled before the list is written or reloaded.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Edits one favorites list: its tree on the left, the selected node's pages on the right (its
    /// options; a site's band plan; a department's channels). Leaving with changes asks whether
    /// to save them; not saving reads the list back from its file.
    /// </summary>
    public class FavoritesListEditor : Form
    {
        /// <summary>
        /// Row limit passed to each channel grid.
        /// </summary>
        const int MaxChannels = 500;

        private FavoriteRoot Root;
        private fleTreeView Tree;
        private TabControl Pages = new TabControl();

        public FavoritesListEditor(FavoriteRoot Root)
        {
            this.Root = Root;
            Text = "Favorites List - " + Root.DispName;
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            MenuStrip menu = new MenuStrip();
            menu.Items.Add("&Save", null, delegate { Save(); });
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Size = ClientSize;
            split.SplitterDistance = 280;
            TreeView treeView = new TreeView();
            treeView.Dock = DockStyle.Fill;
            Pages.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(treeView);
            split.Panel2.Controls.Add(Pages);
            Controls.Add(split);
            Controls.Add(menu);
            MainMenuStrip = menu;

            Tree = new fleTreeView(treeView, Root);
            treeView.BeforeExpand += delegate (object sender, TreeViewCancelEventArgs e)
            {
                hpdbSystem system = e.Node.Tag as hpdbSystem;
                // A system node whose only child carries a string tag still holds its placeholder.
                // The placeholder is swapped for the real departments once; later expands skip
                // this because the tag test fails.
                if (system != null && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag is string)
                {
                    e.Node.Nodes.Clear();
                    Tree.AppendScanDepartment((GuiTreeNode)e.Node, system);
                }
            };
            treeView.AfterSelect += delegate (object sender, TreeViewEventArgs e) { ShowPages(e.Node.Tag as SntlDB_Node); };
            FormClosing += FavoritesListEditor_FormClosing;
        }

        private void TakePages()
        {
            // Runs before the pages are cleared, while their controls still exist.
            foreach (fle_GuiTabPage page in Pages.TabPages)
            {
                page.GetFormControl();
            }
        }

        private void ShowPages(SntlDB_Node node)
        {
            TakePages();
            Pages.TabPages.Clear();
            // The root and an empty selection get no pages. Any other node gets Options; a site
            // also gets a band plan page, and a department also gets a channel grid.
            if (node == null || node == Root)
            {
                return;
            }
            AddPage(new fle_GuiTabPage_Options<SntlDB_Node>(Tree, node), "Options");
            if (node is hpdbSite)
            {
                AddPage(new fle_GuiTabPage_MotBandPlan<hpdbSite, hpdbBpMot_element>((hpdbSite)node, null), "Band Plan");
            }
            if (node is hpdbCGroup)
            {
                hpdbCGroup group = (hpdbCGroup)node;
                AddChannels(new GuiDcvryGridPanel<hpdbCGroup, hpdbCFrequency>(group, group.CFrequencyList, MaxChannels));
            }
            if (node is hpdbTGroup)
            {
                hpdbTGroup group = (hpdbTGroup)node;
                AddChannels(new GuiDcvryGridPanel<hpdbTGroup, hpdbTgid>(group, group.TgidList, MaxChannels));
            }
        }

        private void AddPage(fle_GuiTabPage page, string Text)
        {
            page.Text = Text;
            page.AutoScroll = true;
            Pages.TabPages.Add(page);
        }

        private void AddChannels<TParent, TChildren>(GuiDcvryGridPanel<TParent, TChildren> panel)
            where TParent : SntlDB_Node, new()
            where TChildren : SntlDB_Node, new()
        {
            fle_GuiTabPage page = new fle_GuiTabPage();
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            AddPage(page, "Channels");
            // SetToControl runs only after the panel is docked and its page is in the tab control.
            panel.SetToControl();
        }

        private void Save()
        {
            TakePages();
            try
            {
                Root.Save();
                // The modified flag is cleared only after a write that did not throw; on failure
                // the message shows the exception text and the flag stays as it was.
                Root.bModified = false;
            }
            catch (System.Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureSaveFaveList, ex.Message);
            }
        }

        private void FavoritesListEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            TakePages();
            switch (SentinelMessage.ShowSaveFle_ConfirmDialog(Root))
            {
                case DialogResult.Yes:
                    Save();
                    break;
                case DialogResult.No:
                    // No discards unsaved edits by reading the list back from its file, so the
                    // shared FavoriteRoot matches the disk again.
                    Root.Load();
                    break;
                case DialogResult.Cancel:
                    // Cancel keeps the editor open with its edits in place.
                    e.Cancel = true;
                    break;
            }
        }
    }
}
