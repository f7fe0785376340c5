using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Binds a grid to a parent node and its list of child nodes: one row a child, one column an
    /// editor item. List items get drop-down cells, button items button cells that open the item's
    /// dialog. An edit reaches the node through FromGui once IsValidated accepts it. Each cell's Tag
    /// is its item and each row's Tag its node.
    /// </summary>
    public class fleGridView<TParent, TChildren>
        where TParent : SntlDB_Node
        where TChildren : SntlDB_Node, new()
    {
        private DataGridView control;
        private fleTreeView tree;
        private TParent Parent;
        private List<TChildren> items;
        private bool bRowHeader;

        public fleGridView(DataGridView control, fleTreeView tree, TParent Parent, List<TChildren> items, bool bRowHeader)
        {
            this.control = control;
            this.tree = tree;
            this.Parent = Parent;
            this.items = items;
            this.bRowHeader = bRowHeader;
            control.AllowUserToAddRows = false;
            control.AllowUserToDeleteRows = false;
            control.CellValidating += Control_CellValidating;
            control.CellValueChanged += Control_CellValueChanged;
            control.CellContentClick += Control_CellContentClick;
            control.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
        }

        public void SetToControl()
        {
            control.Columns.Clear();
            TChildren seed = new TChildren();
            control.RowHeadersVisible = bRowHeader;
            control.RowHeadersWidth = seed.RowHeadersWidth;
            foreach (ItemClass item in seed.EditorItems)
            {
                DataGridViewColumn column;
                if (item.ItemType == ItemType.Button)
                {
                    column = new DataGridViewButtonColumn();
                }
                else if (item is ListItme && item.ItemType != ItemType.Fixed)
                {
                    DataGridViewComboBoxColumn combo = new DataGridViewComboBoxColumn();
                    combo.Items.AddRange(item.GetGuiChoices().ToArray());
                    column = combo;
                }
                else
                {
                    column = new DataGridViewTextBoxColumn();
                }
                column.Name = item.Title;
                column.HeaderText = item.Title;
                column.Width = Math.Max(item.GetWidth(), item.Title.Length) * 10;
                column.ReadOnly = item.ItemType == ItemType.Fixed;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                control.Columns.Add(column);
            }
            Refresh();
        }

        /// <summary>
        /// Takes the rows' order, which a sort of the grid may have changed, back into the list
        /// (a new order marks the parent modified), then shows every node's items again. Nothing
        /// changes while a cell is in edit (under Mono a page's Refresh also runs when a message
        /// box disables the form).
        /// </summary>
        public void Refresh()
        {
            if (control.IsCurrentCellInEditMode)
            {
                return;
            }
            if (control.Rows.Count == items.Count)
            {
                List<TChildren> before = new List<TChildren>(items);
                items.Clear();
                foreach (DataGridViewRow row in control.Rows)
                {
                    items.Add((TChildren)row.Tag);
                }
                if (!before.SequenceEqual(items))
                {
                    Parent.Modified = true;
                }
            }
            control.Rows.Clear();
            foreach (TChildren child in items)
            {
                AddRow(child);
            }
        }

        private void AddRow(TChildren child)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(control);
            row.Tag = child;
            control.Rows.Add(row);
            ShowRow(row.Index);
        }

        private void ShowRow(int index)
        {
            DataGridViewRow row = control.Rows[index];
            TChildren child = (TChildren)row.Tag;
            ItemClass[] editorItems = child.EditorItems;
            row.HeaderCell.Value = child.RowHeader(index);
            for (int i = 0; i < editorItems.Length && i < row.Cells.Count; i++)
            {
                row.Cells[i].Tag = editorItems[i];
                row.Cells[i].Value = editorItems[i].ToGuiString();
            }
        }

        public void GetFormControl()
        {
            control.EndEdit();
        }

        /// <summary>
        /// Adds child as the last row; a child without a name gets the next free default name,
        /// such as "Session 0003".
        /// </summary>
        public void Append(TChildren child, bool bSelect)
        {
            child.Parent = Parent;
            if (child.NameTag.ToString() == "")
            {
                child.NameTag.FromHpdb(child.CreateDefaultName(items));
            }
            items.Add(child);
            AddRow(child);
            child.Modified = true;
            if (tree != null)
            {
                tree.AppendNode(child);
            }
            if (bSelect)
            {
                control.CurrentCell = control.Rows[control.Rows.Count - 1].Cells[0];
            }
        }

        /// <summary>
        /// Removes every row that has a selected cell.
        /// </summary>
        public void Delete()
        {
            List<int> rows = new List<int>();
            foreach (DataGridViewCell cell in control.SelectedCells)
            {
                if (!rows.Contains(cell.RowIndex)) rows.Add(cell.RowIndex);
            }
            rows.Sort();
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                Delete(rows[i]);
            }
        }

        public void Delete(int row)
        {
            TChildren child = items[row];
            child.Modified = true;
            items.RemoveAt(row);
            control.Rows.RemoveAt(row);
            if (tree != null)
            {
                tree.RemoveNode(child);
            }
        }

        public void SlideUp()
        {
            Slide(-1);
        }

        public void SlideDown()
        {
            Slide(1);
        }

        private void Slide(int step)
        {
            if (control.CurrentCell == null) return;
            int row = control.CurrentCell.RowIndex;
            int column = control.CurrentCell.ColumnIndex;
            int target = row + step;
            if (target < 0 || target >= items.Count) return;
            TChildren child = items[row];
            items[row] = items[target];
            items[target] = child;
            child.Modified = true;
            control.Rows.Clear();
            foreach (TChildren node in items) AddRow(node);
            control.CurrentCell = control.Rows[target].Cells[column];
        }

        public void SelectAll()
        {
            control.SelectAll();
        }

        /// <summary>
        /// Pastes tab-separated rows, as the grid copies them, from the current cell on; rows past
        /// the last one are appended. A row with text that an item refuses stops the paste with an
        /// error before it changes anything; the rows before it stay pasted.
        /// </summary>
        public void Paste(string text)
        {
            int row0 = control.CurrentCell != null ? control.CurrentCell.RowIndex : control.Rows.Count;
            int column0 = control.CurrentCell != null ? control.CurrentCell.ColumnIndex : 0;
            string[] lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split('\t');
                TChildren probe = new TChildren();
                probe.Parent = Parent;
                PasteRow(probe, fields, column0);
                if (row0 + i >= items.Count)
                {
                    Append(new TChildren(), false);
                }
                PasteRow(items[row0 + i], fields, column0);
                ShowRow(row0 + i);
            }
        }

        private static void PasteRow(TChildren child, string[] fields, int column0)
        {
            ItemClass[] editorItems = child.EditorItems;
            for (int j = 0; j < fields.Length && column0 + j < editorItems.Length; j++)
            {
                ItemClass item = editorItems[column0 + j];
                if (item.ItemType != ItemType.Fixed && !item.FromGui(fields[j]))
                {
                    throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorPasteFormat));
                }
            }
        }

        /// <summary>
        /// Asks the item whenever the typed text differs from what the cell showed; a refused
        /// text keeps the cell in edit.
        /// </summary>
        private void Control_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ItemClass item = control.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag as ItemClass;
            if (item != null && item.ItemType != ItemType.Button && Convert.ToString(e.FormattedValue) != item.ToGuiString())
            {
                e.Cancel = !item.IsValidated(Convert.ToString(e.FormattedValue));
            }
        }

        private void Control_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewCell cell = control.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ItemClass item = cell.Tag as ItemClass;
            if (item != null && item.ItemType != ItemType.Button && Convert.ToString(cell.Value) != item.ToGuiString())
            {
                item.FromGui(Convert.ToString(cell.Value));
                ShowRow(e.RowIndex);
                if (tree != null)
                {
                    tree.Refresh((SntlDB_Node)control.Rows[e.RowIndex].Tag);
                }
            }
        }

        private void Control_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewCell cell = control.Rows[e.RowIndex].Cells[e.ColumnIndex];
            ButtonCellItem item = cell.Tag as ButtonCellItem;
            if (item != null)
            {
                string sz = item.dialogbox(Convert.ToString(cell.Value));
                if (sz != null)
                {
                    item.FromGui(sz);
                    ((SntlDB_Node)control.Rows[e.RowIndex].Tag).Modified = true;
                    ShowRow(e.RowIndex);
                }
            }
        }
    }
}
