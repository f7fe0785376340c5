/*
 * GuiTreeNode wraps an SntlDB_Node in a TreeNode, taking its text, Tag and red or black colour
 * from it. GuiTreeView fills a TreeView lazily with a master database branch and a favorites
 * branch. A branch not yet loaded gets one string-built placeholder child so it shows an expand
 * glyph. AddHpdbRootNode, AddScope, AppendScanDepartment and AddRootFavoriteListNode later add the
 * real children. AddFavoriteList stores FavoriteRootNode, which GetMatchNode, the
 * RefreshFavoriteList overloads and the removal methods then use, so AddFavoriteList must run
 * before them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace HomePatrol_Sentinel
{
    public class GuiTreeNode : TreeNode
    {
        /// <summary>
        /// Source of Text, Tag and colour; null for nodes built from a string, for which Refresh
        /// does nothing.
        /// </summary>
        private SntlDB_Node DbNode;
        /// <summary>
        /// When true, the node is drawn black whatever its avoid state.
        /// </summary>
        private bool bOnlyBlack;


        public GuiTreeNode(SntlDB_Node DbNode)
        {
            this.DbNode = DbNode;
            bOnlyBlack = false;
            Refresh();
        }

        public GuiTreeNode(SntlDB_Node DbNode, bool bOnlyBlack)
        {
            this.DbNode = DbNode;
            this.bOnlyBlack = bOnlyBlack;
            Refresh();
        }

        /// <summary>
        /// Tag is the string itself, so code reading Tag as SntlDB_Node gets null for these nodes.
        /// </summary>
        public GuiTreeNode(string tag)
        {
            DbNode = null;
            Text = tag;
            Tag = tag;
            bOnlyBlack = false;
        }

        /// <summary>
        /// Re-reads the name and avoid state from DbNode. A FavoriteRoot shows its DispName and any
        /// other node shows NameTag. Text and ForeColor are assigned only when they differ, and Tag
        /// is reset to DbNode on every call.
        /// </summary>
        public void Refresh()
        {
            if (DbNode != null)
            {
                Tag = DbNode;
                string DispText;
                if (DbNode is FavoriteRoot)
                {
                    FavoriteRoot root = DbNode as FavoriteRoot;
                    DispText = root.DispName;
                }
                else
                    DispText = DbNode.NameTag.ToString();

                if (Text != DispText)
                    Text = DispText;

                // For example, an avoided node becomes red when bOnlyBlack is false and stays
                // black when it is true.
                Color color = Color.Black;
                if (!bOnlyBlack)
                {
                    if (DbNode.IsAvoid())
                        color = Color.Red;
                    else
                        color = Color.Black;
                }
                if (color != ForeColor)
                    ForeColor = color;
            }
        }


        /// <summary>
        /// Checks only direct children, compares Text exactly and returns the first match or null.
        /// </summary>
        public GuiTreeNode GetNode(string ChildrenName)
        {
            foreach (GuiTreeNode child in Nodes)
            {
                if (child.Text == ChildrenName)
                    return child;
            }

            return null;
        }

        public void AppendHpdbStateReadRequest()
        {
            // Placeholder child whose only role is to mark the node as expandable until real
            // content is added.
            Nodes.Add(new GuiTreeNode("Calvelin Dummy Message -HPDB State Read Request-"));
        }

        public void AppendFavoritesListReadRequest()
        {
            Nodes.Add(new GuiTreeNode("Calvelin Dummy Message -Favorites List Read Request-"));
        }

        public void AppendScopeReadRequest()
        {
            Nodes.Add(new GuiTreeNode("Calvelin Dummy Message -Scope Read Request-"));
        }

        public void AppendSystemReadRequest()
        {
            Nodes.Add(new GuiTreeNode("Calvelin Dummy Message -System Read Request-"));
        }

        public void RefreshWithSubnodes()
        {
            Cursor OldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Restores the previous cursor only after the whole subtree has been refreshed.
            RefreshWithSubnodesCore(this);
            Cursor.Current = OldCursor;
        }

        /// <summary>
        /// Pre-order walk, so a parent is refreshed before its children; every child must be a
        /// GuiTreeNode for the foreach cast.
        /// </summary>
        private void RefreshWithSubnodesCore(GuiTreeNode TopNode)
        {
            TopNode.Refresh();

            foreach (GuiTreeNode Node in TopNode.Nodes)
            {
                RefreshWithSubnodesCore(Node);
            }
        }

    }



    public class GuiTreeView
    {
        private TreeView control;
        private GuiTreeNode FavoriteRootNode;

        public GuiTreeView(TreeView ctrl)
        {
            control = ctrl;
            control.Nodes.Clear();
            control.HideSelection = false;
        }

        public void Clear()
        {
            control.Nodes.Clear();
        }

        public void Focus()
        {
            control.Focus();
            control.SelectedNode = control.Nodes[0];
        }

        public void AddHpdb(FileHpdb MasterHpdb)
        {
            // Fixed top level: a Database node with a USA child and a Canada child, built from
            // DummyNode rather than database rows.
            GuiTreeNode NodeCountryName = new GuiTreeNode(new DummyNode(null, "", "Database"));
            control.Nodes.Add(NodeCountryName);
            GuiTreeNode[] NodeVector = new GuiTreeNode[2];
            NodeVector[0] = new GuiTreeNode(new DummyNode(null, "Country Name", "USA"));
            NodeVector[1] = new GuiTreeNode(new DummyNode(null, "Country Name", "Canada"));
            NodeCountryName.Nodes.AddRange(NodeVector);
            NodeCountryName.Expand();

            foreach (StateDb State in MasterHpdb.StateList)
            {
                // ParentId 1 or 2 picks index 0 or 1 in NodeVector; for example ParentId 2 puts
                // the state under Canada. States with any other parent id are not shown.
                switch (State.ParentId.Value)
                {
                    case 1: //USA
                    case 2: //CANADA
                        int VectorIndex = State.ParentId.Value - 1;
                        GuiTreeNode NodeState = new GuiTreeNode(State);
                        NodeVector[VectorIndex].Nodes.Add(NodeState);
                        NodeState.AppendHpdbStateReadRequest();
                        break;
                }
            }
        }

        public void AddHpdbRootNode(GuiTreeNode NodeState, StateDb State)
        {
            // Removes the placeholder added by AddHpdb before real children are added.
            NodeState.Nodes.Clear();
            NodeState.Tag = State;
            // A state without counties gets the three scope nodes directly; otherwise each county
            // gets a scope placeholder to be filled later by AddScope.
            if (State.CountyList.Count == 0)
            {
                AddScope(NodeState, State, null);
            }
            else
            {
                foreach (CountyDb County in State.CountyList)
                {
                    GuiTreeNode NodeCounty = new GuiTreeNode(County);
                    NodeCounty.AppendScopeReadRequest();
                    NodeState.Nodes.Add(NodeCounty);
                }
            }
        }

        public void AddScope(GuiTreeNode CountyNode, StateDb State, CountyDb County)
        {
            GuiTreeNode NodeNationwide = new GuiTreeNode(new AreaScope(County, "Nationwide"));
            GuiTreeNode NodeStatewide = new GuiTreeNode(new AreaScope(County, "Statewide"));
            GuiTreeNode NodeCountyScope = new GuiTreeNode(new AreaScope(County, "County Systems"));
            // AppendScanSystem relies on this order: index 0 Nationwide, 1 Statewide, 2 County
            // Systems.
            GuiTreeNode[] ScopeNodes = { NodeNationwide, NodeStatewide, NodeCountyScope };
            CountyNode.Nodes.AddRange(ScopeNodes);

            // Systems from the master database's first state are classified as well as the state's
            // own systems, so either list can feed any of the three scopes.
            AppendScanSystem(ScopeNodes, State, County, Database.MasterDatabase.StateList[0].hpdbSystemList);
            AppendScanSystem(ScopeNodes, State, County, State.hpdbSystemList);
        }

        private void AppendScanSystem(GuiTreeNode[] ScopeNodes, StateDb State, CountyDb County, List<hpdbSystem> hpdbSystemList)
        {
            foreach (hpdbSystem System in hpdbSystemList)
            {
                // An area state id of 0 in the first entry places the system under Nationwide.
                // This and the AreaCountyList[0] test below need both lists to have at least one
                // entry.
                if (System.AreaStateList[0].AreaId.Value == 0)
                {
                    GuiTreeNode NodeSystem = new GuiTreeNode(System);
                    NodeSystem.AppendSystemReadRequest();
                    ScopeNodes[0].Nodes.Add(NodeSystem);
                }
                else
                {
                    foreach (hpdbAreaState AreaState in System.AreaStateList)
                    {
                        // For example, a system with area states [5] and area counties [0], called
                        // for state 5, goes under Statewide. With counties [7, 9] it goes under
                        // County Systems when the county is 9 or when no county is given.
                        if (AreaState.AreaId.Value == State.MyId.Value)
                        {
                            if (System.AreaCountyList[0].AreaId.Value == 0)
                            {
                                GuiTreeNode NodeSystem = new GuiTreeNode(System);
                                NodeSystem.AppendSystemReadRequest();
                                ScopeNodes[1].Nodes.Add(NodeSystem);
                            }
                            else if (County == null)
                            {
                                GuiTreeNode NodeSystem = new GuiTreeNode(System);
                                NodeSystem.AppendSystemReadRequest();
                                ScopeNodes[2].Nodes.Add(NodeSystem);
                            }
                            else
                            {
                                foreach (hpdbAreaCounty AreaCounty in System.AreaCountyList)
                                {
                                    if (AreaCounty.AreaId.Value == County.MyId.Value)
                                    {
                                        GuiTreeNode NodeSystem = new GuiTreeNode(System);
                                        NodeSystem.AppendSystemReadRequest();
                                        ScopeNodes[2].Nodes.Add(NodeSystem);
                                        // Stops at the first matching county so the system is
                                        // added once for this area state.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Dispatches on the runtime type; a system that is neither conventional nor trunked adds
        /// nothing.
        /// </summary>
        public void AppendScanDepartment(GuiTreeNode NodeScanSystem, hpdbSystem hpdbSystem)
        {
            if (hpdbSystem is hpdbConventional)
                AppendScanDepartment(NodeScanSystem, (hpdbConventional)hpdbSystem);
            else if (hpdbSystem is hpdbTrunk)
                AppendScanDepartment(NodeScanSystem, (hpdbTrunk)hpdbSystem);
        }

        private void AppendScanDepartment(GuiTreeNode NodeScanSystem, hpdbConventional hpdbSystem)
        {
            foreach (hpdbCGroup Department in hpdbSystem.CGroupList)
            {
                NodeScanSystem.Nodes.Add(new GuiTreeNode(Department));
            }

        }

        private void AppendScanDepartment(GuiTreeNode NodeScanSystem, hpdbTrunk hpdbSystem)
        {
            // The unit group is listed only when it has unit ids; then come talk groups and then
            // sites, in that order.
            if (hpdbSystem.UGroup.UnitIdList.Count > 0)
            {
                //ユニットグループ
                NodeScanSystem.Nodes.Add(new GuiTreeNode(hpdbSystem.UGroup));
            }

            foreach (hpdbTGroup Department in hpdbSystem.TGroupList)
            {
                NodeScanSystem.Nodes.Add(new GuiTreeNode(Department));
            }

            foreach (hpdbSite Site in hpdbSystem.SiteList)
            {
                NodeScanSystem.Nodes.Add(new GuiTreeNode(Site));
            }
        }

        public GuiTreeNode GetMatchNode(GuiTreeNode TreeNode, SntlDB_Node ChildrenOnList)
        {
            // Favorite list children may carry a string Tag or a FavoriteRoot, so they are matched
            // by ToString text; children of any other node must be the same object.
            if (TreeNode == FavoriteRootNode)
            {
                foreach (GuiTreeNode child in FavoriteRootNode.Nodes)
                {
                    if (child.Tag.ToString() == ChildrenOnList.ToString())
                    { return child; }
                }
            }
            else
            {
                foreach (GuiTreeNode child in TreeNode.Nodes)
                {
                    if (child.Tag == ChildrenOnList)
                    { return child; }
                }
            }

            return null;
        }

        public void AddFavoriteList()
        {
            List<GuiTreeNode> NodeList = new List<GuiTreeNode>();
            // Each call adds another favorites root and repoints FavoriteRootNode to it.
            FavoriteRootNode = new GuiTreeNode(Database.FavoriteDatabase.FaveDbConfig);
            control.Nodes.Add(FavoriteRootNode);
            FaveConfig Fave = Database.FavoriteDatabase.FaveDbConfig;

            foreach (pf_FaveList Entry in Fave.FaveListArrary.List)
            {
                // Lists are shown under their UserName and loaded later through the placeholder;
                // all are added in one AddRange.
                GuiTreeNode Node = new GuiTreeNode(Entry.UserName.ToGuiString());
                Node.AppendFavoritesListReadRequest();
                NodeList.Add(Node);
            }
            FavoriteRootNode.Nodes.AddRange(NodeList.ToArray());
            FavoriteRootNode.Expand();
        }

        public void AddRootFavoriteListNode(GuiTreeNode Node, FavoriteRoot FavoriteRoot)
        {
            if (FavoriteRoot != null)
            {
                Node.Tag = FavoriteRoot;
                foreach (hpdbSystem SubDbSystem in FavoriteRoot.flSystemList)
                {
                    GuiTreeNode SubNode = new GuiTreeNode(SubDbSystem);
                    SubNode.AppendSystemReadRequest();
                    Node.Nodes.Add(SubNode);
                }
            }
        }

        /// <summary>
        /// Only adds nodes for lists whose name has no child yet; children for lists no longer
        /// present are removed by RemovedFavoritesLisEntryNode, not here.
        /// </summary>
        public void RefreshFavoriteList()
        {
            control.BeginUpdate();
            FaveConfig Fave = Database.FavoriteDatabase.FaveDbConfig;
            foreach (pf_FaveList Entry in Fave.FaveListArrary.List)
            {
                bool bExist = false;
                string FavoriteListName = Entry.UserName.ToGuiString();
                // Matching is by display text, so two lists with the same name share one node.
                foreach (GuiTreeNode child in FavoriteRootNode.Nodes)
                {
                    if (child.Text == FavoriteListName)
                    {
                        bExist = true;
                        break;
                    }
                }

                if (!bExist)
                {
                    GuiTreeNode Node = new GuiTreeNode(FavoriteListName);
                    FavoriteRootNode.Nodes.Add(Node);
                    Node.AppendFavoritesListReadRequest();
                }
            }
            FavoriteRootNode.Expand();
            control.ShowPlusMinus = true;
            control.EndUpdate();
        }

        public void RefreshFavoriteList(string FavoriteListName)
        {
            Cursor OldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            control.BeginUpdate();
            // Reloads the named list from the favorites database; the node is cleared first so
            // children are not duplicated.
            FavoriteRoot Root = Database.FavoriteDatabase.GetFavoriteLits(FavoriteListName);
            GuiTreeNode SelectedNode = null;
            foreach (GuiTreeNode child in FavoriteRootNode.Nodes)
            {
                if (child.Text == FavoriteListName)
                {
                    SelectedNode = child;
                    SelectedNode.Nodes.Clear();
                    break;
                }
            }
            // A new node is built only when no child has that name; if Root is null,
            // AddRootFavoriteListNode adds nothing.
            if (SelectedNode == null)
            {
                SelectedNode = new GuiTreeNode(Root);
                FavoriteRootNode.Nodes.Add(SelectedNode);
            }

            AddRootFavoriteListNode(SelectedNode, Root);
            control.ShowPlusMinus = true;
            SelectedNode.Expand();
            control.EndUpdate();
            Cursor.Current = OldCursor;
        }

        /// <summary>
        /// Reloads the list, then expands the path to the first system whose Text equals
        /// FaveSystemName. If none matches, only the cursor is restored.
        /// </summary>
        public void RefreshFavoriteList(string FavoriteListName, string FaveSystemName)
        {
            // Captured before the nested RefreshFavoriteList, which sets and restores the cursor
            // itself, so the final restore returns to the caller's cursor.
            Cursor OldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            RefreshFavoriteList(FavoriteListName);

            foreach (GuiTreeNode child in FavoriteRootNode.Nodes)
            {
                if (child.Text == FavoriteListName)
                {
                    foreach (GuiTreeNode SubChild in child.Nodes)
                    {
                        if (SubChild.Text == FaveSystemName)
                        {
                            control.BeginUpdate();


                            FavoriteRootNode.Expand();
                            child.Expand();
                            SubChild.ExpandAll();
                            control.EndUpdate();
                            Cursor.Current = OldCursor;
                            return;
                        }
                    }
                }
            }


            Cursor.Current = OldCursor;
        }

        /// <summary>
        /// Names that are not present give a null from GetNode and are passed over.
        /// </summary>
        public void RemovedFavoritesLisEntryNode(List<string> FavoriteListNames)
        {
            // Each name removes at most the first child with that exact text.
            foreach (string FavoriteListName in FavoriteListNames)
            {
                GuiTreeNode RemovedNode = FavoriteRootNode.GetNode(FavoriteListName);
                if (RemovedNode != null)
                    FavoriteRootNode.Nodes.Remove(RemovedNode);
            }
        }

        public void RemovedFavoritesLisEntryNode(string FavoriteListName)
        {
            // Only the first child with this text is removed; any others of the same name remain.
            GuiTreeNode RemovedNode = FavoriteRootNode.GetNode(FavoriteListName);
            if (RemovedNode != null)
                FavoriteRootNode.Nodes.Remove(RemovedNode);
        }

    }
}
