/*
 * Hosts an editable grid of child nodes of one parent, with a toolbar and a context menu whose
 * handlers forward to a fleGridView wrapper built over the same DataGridView, the parent node and
 * the caller's item list. Each handler except sorting catches any exception and reports it through
 * SentinelMessage with a matching failure id. MaxSubItems caps the row count in two ways: Append
 * checks before adding, while Paste adds first and then trims surplus rows from the bottom.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public partial class GuiDcvryGridPanel<TParent,TChildren> : Panel
               where TParent : SntlDB_Node, new()
               where TChildren : SntlDB_Node, new()
    {
        private DataGridView dataGrid;
        private ToolStrip toolbar;
        private ToolStripButton dcvryAppend_Button;
        private ToolStripButton dcvryRmove_Button;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton dcvryUp_Button;
        private ToolStripButton dcvryDwon_Button;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton dcvrySort_Button;

        /// <summary>
        /// Set as the Parent of every child created by Append, and passed to the wrapper.
        /// </summary>
        private TParent ParentNode;

        private ContextMenuStrip contextMenu;
        private IContainer components;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;

        /// <summary>
        /// The caller's list reference is stored as given and handed to the wrapper; the panel
        /// makes no copy of its own.
        /// </summary>
        private List<TChildren> Items;
        /// <summary>
        /// Upper bound compared against dataGrid.Rows.Count by Append and Paste.
        /// </summary>
        private int MaxSubItems;
        private fleGridView<TParent,TChildren> guiDataGrid;

        public GuiDcvryGridPanel(TParent Parent,List<TChildren> items, int MaxSubItems)
        {

            // Must run first: dataGrid is created here, and the wrapper below would otherwise
            // receive null.
            InitializeComponent();

            ParentNode = Parent;
            Items = items;
            this.MaxSubItems = MaxSubItems;
            
            guiDataGrid = new fleGridView<TParent,TChildren>(this.dataGrid, null, ParentNode, Items, true);

        }

        public void SetToControl()
        {
            
            guiDataGrid.SetToControl();
        }

        public void GetFormControl()
        {
            guiDataGrid.GetFormControl ();
        }


        private void Append_Buttun_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView grid = this.dataGrid;

                // The child is built before the limit check so that its Title can also fill the
                // over-limit message when nothing is appended.
                TChildren newChild = new TChildren();
                newChild.Parent = ParentNode;

                // With MaxSubItems 5, a grid of 4 rows appends a fifth row; at 5 rows the user
                // sees "( Max <Title> are 5 )" instead.
                if (grid.Rows.Count < MaxSubItems)
                {
                    guiDataGrid.Append(newChild, true);
                }
                else
                {
                    string s = "( Max " + newChild.Title + " are " + MaxSubItems.ToString() +" )";
                    SentinelMessage.Show(SntlMsgId.OverLimit,s);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the constructor, the Parent setter or Append ends up here.
                SentinelMessage.Show(SntlMsgId.FailureAppend, ex.Message);
            }
            
        }

        private void Remove_Buttun_Click(object sender, EventArgs e)
        {
            try
            {
                guiDataGrid.Delete();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureRemove, ex.Message);
            }
        }

        private void Up_Buttun_Click(object sender, EventArgs e)
        {
            try
            {
                guiDataGrid.SlideUp();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
            
        }

        private void Down_Buttun_Click(object sender, EventArgs e)
        {
            try
            {
                guiDataGrid.SlideDown();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }

        private void Sort_Button_Click(object sender, EventArgs e)
        {
            // Header texts are collected in column order, so the dialog offers exactly the grid's
            // current columns.
            List<string> items = new List<string>();
            foreach (DataGridViewColumn column in dataGrid.Columns)
            {
                items.Add(column.HeaderText);
            }

            SortDialogBox sortbox = new SortDialogBox(items);

            DialogResult result = sortbox.ShowDialog();
            if (result == DialogResult.OK)
            {
                List<SortRequest> sortconditions = sortbox.SortConditions;

                // Setup index of dataGrid.Columns
                foreach (SortRequest sr in sortconditions)
                {
                    // Binds each request to this grid's columns before CustomComparer receives the
                    // list.
                    sr.SetupColumnIndex(dataGrid);
                }
                // Sort
                dataGrid.Sort(new CustomComparer(sortconditions));

                // Refresh follows the sort. No try/catch surrounds this handler, so failures from
                // the dialog or the sort propagate.
                guiDataGrid.Refresh();
            }

        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            guiDataGrid.SelectAll();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView grid = dataGrid;
                // Commits a cell that is still being edited, so the copied content includes the
                // edit.
                grid.EndEdit();

                // GetClipboardContent returns null when no cells are selected; the thrown text
                // reaches the user through the FailureCopy catch below.
                if (grid.GetClipboardContent() == null)
                {
                    throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorNonSelectedCell));
                }
                Clipboard.SetDataObject(grid.GetClipboardContent());
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureCopy, ex.Message);
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                guiDataGrid.Paste(Clipboard.GetText());
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailurePaste, ex.Message);
            }

            // Runs even when the paste above failed, because a partial paste may already have
            // pushed the row count past the cap.
            try
            {
                DataGridView grid = this.dataGrid;

                if (grid.Rows.Count > MaxSubItems)
                {

                    TChildren temp = new TChildren();
                    string szMSG = "( Max " + temp.Title + " are " + MaxSubItems.ToString() + ". )";
                    SentinelMessage.Show(SntlMsgId.OverLimit, szMSG);
                    // Deletes from the bottom up so the remaining indices stay valid: with a cap
                    // of 5 and 8 rows, i runs 8, 7, 6 and deletes rows 7, 6 and 5, leaving 5.
                    for (int i = grid.Rows.Count; i > MaxSubItems; i--)
                    {
                        guiDataGrid.Delete(i - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailurePaste, ex.Message);
            }
            

        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same action as the Remove toolbar button, reached here through Ctrl+D.
                guiDataGrid.Delete();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureRemove, ex.Message);
            }

        }

     }
}
