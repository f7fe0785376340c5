/*
 * Builds a TreeView that shows only the avoided parts of a database tree. Setup copies a source
 * GuiTreeNode hierarchy through RecursiveEntry. A node is kept only when it is marked avoid or
 * still has a kept child. CGroup, TGroup and LGroup nodes are not recursed into; they are rebuilt
 * from their own frequency or tgid lists, keeping only avoided entries. Refresh later walks the
 * shown tree bottom-up and prunes nodes whose avoid flag was cleared and which have no children
 * left. Both paths read every node's Tag as an SntlDB_Node.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class GuiAvoidTreeView
    {
        private TreeView control;
        public GuiAvoidTreeView(TreeView ctrl)
        {
            control = ctrl;
            control.Nodes.Clear();
            // Keeps the selected node highlighted while the tree does not have focus.
            control.HideSelection = false;
        }

        public void Clear()
        {
            control.Nodes.Clear();
        }

        public void Focus()
        {
            control.Focus();
            // Needs at least one root node, since indexing Nodes[0] on an empty collection throws.
            control.SelectedNode = control.Nodes[0];
        }

        public void Setup(GuiTreeNode SourceNode)
        {
            // RecursiveEntry returns null when nothing under SourceNode is avoided, so nothing is
            // added; each call that finds something adds another root.
            GuiTreeNode Node = RecursiveEntry(SourceNode);
            if (Node != null)
            {
                control.Nodes.Add(Node);
                Node.ExpandAll();
            }

        }

        private GuiTreeNode RecursiveEntry(GuiTreeNode Source)
        {
            SntlDB_Node SourceData = Source.Tag as SntlDB_Node;
            // This node is only used by the default branch; each group case replaces it with a
            // freshly built one.
            GuiTreeNode AvoidNode = new GuiTreeNode(SourceData);
            ID_TYPE Id = SourceData.MyId.IdType;
            switch (Id)
            {
                // Group kinds take their children from the group's own lists rather than from
                // Source.Nodes, so only directly avoided channels appear under them.
                case ID_TYPE.CGroupId:
                    AvoidNode = EntryCGrop(Source);
                    break;

                case ID_TYPE.TGroupId:
                    AvoidNode = EntryTGrop(Source);
                    break;

                case ID_TYPE.LGroupId:
                    AvoidNode = EntryLGrop(Source);
                    break;

                default:
                    foreach (GuiTreeNode ChildNode in Source.Nodes)
                    {
                        GuiTreeNode Node = RecursiveEntry(ChildNode);
                        if (Node != null)
                        {
                            AvoidNode.Nodes.Add(Node);
                        }
                    }
                    break;
            }

            // For example, an unavoided system whose one department holds one avoided frequency is
            // kept with that path, while a group with no avoided channel that is not avoided
            // itself yields null.
            if (AvoidNode.Nodes.Count > 0 || SourceData.Avoid.Value == true)
                return AvoidNode;

            return null;

        }

        private GuiTreeNode EntryCGrop(GuiTreeNode Source)
        {
            SntlDB_Node SourceData = Source.Tag as SntlDB_Node;
            GuiTreeNode AvoidNode = new GuiTreeNode(SourceData);
            // The cast relies on a CGroupId node being an hpdbCGroup; the channel nodes are leaves
            // and are never recursed.
            hpdbCGroup CGroup = SourceData as hpdbCGroup;

            foreach (hpdbCFrequency CFreq in CGroup.CFrequencyList)
            {
                if (CFreq.Avoid.Value)
                {
                    GuiTreeNode Node = new GuiTreeNode(CFreq);
                    AvoidNode.Nodes.Add(Node);
                }
            }

            return AvoidNode;
        }

        private GuiTreeNode EntryTGrop(GuiTreeNode Source)
        {
            SntlDB_Node SourceData = Source.Tag as SntlDB_Node;
            GuiTreeNode AvoidNode = new GuiTreeNode(SourceData);
            hpdbTGroup TGroup = SourceData as hpdbTGroup;

            foreach (hpdbTgid Tgid in TGroup.TgidList)
            {
                if (Tgid.Avoid.Value)
                {
                    GuiTreeNode Node = new GuiTreeNode(Tgid);
                    AvoidNode.Nodes.Add(Node);
                }
            }
            return AvoidNode;
        }

        private GuiTreeNode EntryLGrop(GuiTreeNode Source)
        {
            SntlDB_Node SourceData = Source.Tag as SntlDB_Node;
            GuiTreeNode AvoidNode = new GuiTreeNode(SourceData);
            hpdbLGroup LGroup = SourceData as hpdbLGroup;

            foreach (hpdbTgid Tgid in LGroup.TgidList)
            {
                if (Tgid.Avoid.Value)
                {
                    GuiTreeNode Node = new GuiTreeNode(Tgid);
                    // Overrides the text the GuiTreeNode constructor set, so LGroup entries are
                    // shown by their numeric tgid.
                    Node.Text = Tgid.Tgid.ToString();
                    AvoidNode.Nodes.Add(Node);
                }
            }
            return AvoidNode;
        }

        public void Refresh()
        {
            control.BeginUpdate();
            // Walks backwards because RefreshRecursive can remove nodes from this collection; a
            // forward index would skip the node after each removal.
            for (int i = control.Nodes.Count - 1; i >= 0; i--)
            {
                GuiTreeNode CountryNode = control.Nodes[i] as GuiTreeNode;
                RefreshRecursive(CountryNode);
            }
            control.EndUpdate();
        }
        private void RefreshRecursive(GuiTreeNode Node)
        {
            // Children are pruned first so the count test below sees only what survived.
            for (int i = Node.Nodes.Count - 1; i >= 0; i--)
            {
                GuiTreeNode ChildNode = Node.Nodes[i] as GuiTreeNode;
                RefreshRecursive(ChildNode);
            }

            SntlDB_Node data = Node.Tag as SntlDB_Node;
            bool avoid = data.Avoid.Value;

            // For example, a department whose last avoided channel was un-avoided first loses that
            // channel, then has zero children and is removed itself.
            if (Node.Nodes.Count == 0 && avoid == false)
            {
                Node.Remove();
                return;
            }

            // Nodes kept only for their descendants get their text and colour re-read; avoided
            // nodes are left as they are.
            if (avoid == false)
            {
                Node.Refresh();
            }
        }

    }
}
