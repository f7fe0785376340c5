/*
 * Wraps a Windows Forms TreeView that mirrors a favorites database. The constructor clears the
 * control and builds one root node for the FavoriteRoot, with one child per system. The edit
 * methods then keep the tree in step as database nodes are added, removed, renamed or refreshed.
 * Each of them finds its tree node by a depth-first search from the first top node, matching Tag
 * against the database object by reference. That search and Focus both read Nodes[0], so the root
 * built by the constructor has to still be there.
 */
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class fleTreeView
    {
        public TreeView control;
        FavoriteRoot FavoritesRoot;
        ///・コンストラクタ
        public fleTreeView(TreeView ctrl, FavoriteRoot FavoritesRoot)
        {
            this.FavoritesRoot = FavoritesRoot;
            control = ctrl;

            ///・コントロールの初期化
            control.Nodes.Clear();

            // Keeps the selected node highlighted while focus is on another control.
            control.HideSelection = false;
            Initialize();
        }
        public void Clear()
        {
            control.Nodes.Clear();
        }

        public void Focus()
        {
            control.Focus();
            // Selects the first top node, the favorites root; this needs at least one node in the
            // tree.
            control.SelectedNode = control.Nodes[0];
        }


        /// <summary>
        /// Builds the root from the stored FavoriteRoot, adds it as the only top node, hangs the
        /// system nodes under it and expands it so they show.
        /// </summary>
        private void Initialize()
        {
            ///根っこがあって、その下にシステムがぶらさがってる

            GuiTreeNode RootNode = new GuiTreeNode(FavoritesRoot, true);

            /// 根っこをツリーに追加
            control.Nodes.Add(RootNode);
            /// 根っこの下に色々ぶら下げる
            AddRootFavoriteListNode(RootNode, FavoritesRoot);
            RootNode.Expand();
        }

        /// <summary>
        /// Sets the given node's Tag to the FavoriteRoot and adds one child per entry of
        /// flSystemList, in list order, calling AppendSystemReadRequest on each child before adding
        /// it. With a null root, nothing is added and the Tag is left unchanged.
        /// </summary>
        public void AddRootFavoriteListNode(GuiTreeNode Node, FavoriteRoot FavoritesRoot)
        {
            if (FavoritesRoot != null)
            {
                Node.Tag = FavoritesRoot;
                foreach (hpdbSystem hpdbSystem in FavoritesRoot.flSystemList)
                {
                    GuiTreeNode SysNode = new GuiTreeNode(hpdbSystem, true);
                    SysNode.AppendSystemReadRequest();

                    Node.Nodes.Add(SysNode);
                }
            }
        }

        /// <summary>
        /// Picks the private overload by runtime type, testing conventional before trunk. A system
        /// that is neither gets no children.
        /// </summary>
        public void AppendScanDepartment(GuiTreeNode NodeScanSystem, hpdbSystem hpdbSystem)
        {
            if (hpdbSystem is hpdbConventional)
            {
                AppendScanDepartment(NodeScanSystem, hpdbSystem as hpdbConventional);
            }
            else if (hpdbSystem is hpdbTrunk)
            {
                AppendScanDepartment(NodeScanSystem, hpdbSystem as hpdbTrunk);
            }

        }

        /// <summary>
        /// Adds one child per channel group, in list order.
        /// </summary>
        private void AppendScanDepartment(GuiTreeNode NodeScanSystem, hpdbConventional hpdbSystem)
        {
            ///チャンネルグループを作る

            foreach (hpdbCGroup cGroup in hpdbSystem.CGroupList)
            {
                NodeScanSystem.Nodes.Add(new GuiTreeNode(cGroup, true));
            }
        }

        /// <summary>
        /// Adds the trunk groups first and then the sites, so sites always come after the groups
        /// under the system node.
        /// </summary>
        private void AppendScanDepartment(GuiTreeNode NodeScanSystem, hpdbTrunk hpdbSystem)
        {
            foreach (hpdbTGroup cGroup in hpdbSystem.TGroupList)
            {
                NodeScanSystem.Nodes.Add(new GuiTreeNode(cGroup, true));
            }

            ///トランクアレイ


            foreach (hpdbSite hpdbSite in hpdbSystem.SiteList)
            {
                NodeScanSystem.Nodes.Add(new GuiTreeNode(hpdbSite, true));
            }
        }


        /// <summary>
        /// Does nothing when no tree node holds this database node.
        /// </summary>
        public void Refresh(SntlDB_Node node)
        {

            GuiTreeNode guiTreeNode = FindTreeNode(node);
            if (guiTreeNode != null)
            {
                guiTreeNode.Refresh();
            }
        }

        /// <summary>
        /// Channel-level nodes are skipped, so channels never get tree nodes. Any other node goes
        /// under the tree node of its parent, and that parent is expanded to show it. The parent's
        /// tree node has to exist, because the lookup result is used without a null test.
        /// </summary>
        internal void AppendNode(SntlDB_Node node)
        {
            if (node.Sdbn_Level != SDBN_LEVEL.Channel)
            {
                GuiTreeNode guiTreeNode = FindTreeNode(node.Parent);
                guiTreeNode.Nodes.Add(new GuiTreeNode(node, true));
                guiTreeNode.Expand();
            }
        }

        /// <summary>
        /// Removes the matching tree node together with all its children; an unknown node is
        /// ignored.
        /// </summary>
        internal void RemoveNode(SntlDB_Node node)
        {
            GuiTreeNode guiTreeNode = FindTreeNode(node);
            if (guiTreeNode != null)
            {
                guiTreeNode.Remove();
            }
        }
        /// <summary>
        /// Copies the database node's NameTag text to its tree node, writing Text only when the
        /// strings differ, so an unchanged name leaves the node untouched.
        /// </summary>
        internal void RenameNode(SntlDB_Node node)
        {
            GuiTreeNode guiTreeNode = FindTreeNode(node);
            if (guiTreeNode != null)
            {
                string name = node.NameTag.ToString();
                /// 変更判定
                if (guiTreeNode.Text != name)
                {
                    guiTreeNode.Text = name;
                }
            }
        }


        /// <summary>
        /// Always starts from the first top node, so only the tree under the favorites root is
        /// searched.
        /// </summary>
        private GuiTreeNode FindTreeNode(SntlDB_Node dbNode)
        {
            GuiTreeNode TopTreeNode = control.Nodes[0] as GuiTreeNode;
            return FindTreeNodeCore(dbNode, TopTreeNode);
        }
        /// <summary>
        /// Pre-order depth-first search: a node is checked before its children, and the first match
        /// in child order wins. Tag is compared by reference, so another object with equal content
        /// does not match. For example, a site under the second system is reached only after every
        /// node under the first system has been visited.
        /// </summary>
        private GuiTreeNode FindTreeNodeCore(SntlDB_Node dbNode, GuiTreeNode guiTreeNode)
        {


            if (guiTreeNode.Tag == dbNode)
            {
                return guiTreeNode;
            }
            if (guiTreeNode.Nodes != null)
            {
                // The loop casts each child to GuiTreeNode, so every node in this tree has to be a
                // GuiTreeNode or the cast throws.
                foreach (GuiTreeNode childNode in guiTreeNode.Nodes)
                {
                    GuiTreeNode treeNode = FindTreeNodeCore(dbNode, childNode);
                    if (treeNode != null) return treeNode;
                }
            }
            return null;
        }




    }
}
