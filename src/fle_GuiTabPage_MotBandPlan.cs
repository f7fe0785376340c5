/*
 * Builds the settings tab for a trunk site's band plan and connects the site's data to two
 * controls. A combobox is bound to the site's band type, and a grid is bound to the site's
 * band-plan list. Choosing the third band-type entry enables and shows the grid. GetFormControl
 * later writes the combobox back and drops the plan when the grid is disabled or the plan is
 * empty. The grid's context menu offers select-all, copy and paste. Editing the first column to a
 * zero frequency refills the rest of that row from a new element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class fle_GuiTabPage_MotBandPlan<TParent, TChildren> : fle_GuiTabPage
        where TParent : SntlDB_Node, new()
        where TChildren : SntlDB_Node, new()
    {
        /// <summary>
        /// Parent cast to hpdbSite; every handler below reads the band type and band plan through
        /// it.
        /// </summary>
        hpdbSite TrunkSite;

        System.Windows.Forms.Label label1;
        System.Windows.Forms.SplitContainer splitContainer1;

        System.Windows.Forms.ComboBox combobox1;
        System.Windows.Forms.DataGridView dataGrid;
        /// <summary>
        /// Wrapper that moves TrunkSite.MotBandType between combobox1 and the site node.
        /// </summary>
        fle_GuiCombobox Bp_Combobox;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuAllSelect;
        private System.Windows.Forms.ToolStripMenuItem contextMenuCopy;
        private System.Windows.Forms.ToolStripMenuItem contextMenuPaste;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        /// <summary>
        /// Wrapper that binds dataGrid to TrunkSite.MotBandPlan.bandplans and handles select-all
        /// and paste.
        /// </summary>
        fleGridView<TParent, hpdbBpMot_element> Bp_BandPlans;

        /// <summary>
        /// Parent must be an hpdbSite, because the as-cast yields null otherwise and the TrunkSite
        /// reads below depend on it.
        /// </summary>
        public fle_GuiTabPage_MotBandPlan(TParent Parent, TChildren items)


        {
            TrunkSite = Parent as hpdbSite;

            // Must run before the wrappers are built, since combobox1 and dataGrid are created
            // here.
            InitializeComponent();
            
            Bp_Combobox = new fle_GuiCombobox(combobox1, TrunkSite.MotBandType);
            Bp_Combobox.SetToControl();

            // Creates a plan when the site has none, so the grid always has a list to bind.
            if (TrunkSite.MotBandPlan == null)
            {
                TrunkSite.MotBandPlan = new hpdbBandPlan_Mot(TrunkSite);
            }

            Bp_BandPlans = new fleGridView<TParent, hpdbBpMot_element>(dataGrid,
                                                                      null,
                                                                      Parent,
                                                                      TrunkSite.MotBandPlan.bandplans,
                                                                      false);
            Bp_BandPlans.SetToControl();
            // Sets the starting visibility from the combobox text; after that, the selection
            // handler controls it by index.
            dataGrid.Visible = (combobox1.Text == "Custom");
        }

        /// <summary>
        /// Panel1 has a fixed 56-pixel height and holds the label and combobox. Panel2 fills the
        /// rest with the grid and carries the context menu. The Delete item is disabled, hidden and
        /// has no click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.combobox1 = new System.Windows.Forms.ComboBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Band Type";
            // 
            // combobox1
            // 
            this.combobox1.Location = new System.Drawing.Point(103, 20);
            this.combobox1.Name = "combobox1";
            this.combobox1.Size = new System.Drawing.Size(131, 24);
            this.combobox1.TabIndex = 3;
            this.combobox1.SelectedIndexChanged += new System.EventHandler(this.combobox1_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.combobox1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.ContextMenuStrip = this.contextMenu;
            this.splitContainer1.Panel2.Controls.Add(this.dataGrid);
            this.splitContainer1.Size = new System.Drawing.Size(527, 244);
            this.splitContainer1.SplitterDistance = 56;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.TabStop = false;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuAllSelect,
            this.contextMenuCopy,
            this.contextMenuPaste,
            this.contextMenuDelete});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(178, 92);
            // 
            // contextMenuAllSelect
            // 
            this.contextMenuAllSelect.Name = "contextMenuAllSelect";
            this.contextMenuAllSelect.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A;
            this.contextMenuAllSelect.Size = new System.Drawing.Size(177, 22);
            this.contextMenuAllSelect.Text = "Select &All";
            this.contextMenuAllSelect.Click += new System.EventHandler(this.contextMenuAllSelect_Click);
            // 
            // contextMenuCopy
            // 
            this.contextMenuCopy.Name = "contextMenuCopy";
            this.contextMenuCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.contextMenuCopy.Size = new System.Drawing.Size(177, 22);
            this.contextMenuCopy.Text = "&Copy";
            this.contextMenuCopy.Click += new System.EventHandler(this.contextMenuCopy_Click);
            // 
            // contextMenuPaste
            // 
            this.contextMenuPaste.Name = "contextMenuPaste";
            this.contextMenuPaste.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
            this.contextMenuPaste.Size = new System.Drawing.Size(177, 22);
            this.contextMenuPaste.Text = "&Paste";
            this.contextMenuPaste.Click += new System.EventHandler(this.contextMenuPaste_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Enabled = false;
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete;
            this.contextMenuDelete.Size = new System.Drawing.Size(177, 22);
            this.contextMenuDelete.Text = "&Delete";
            this.contextMenuDelete.Visible = false;
            // 
            // dataGrid
            // 
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowTemplate.Height = 21;
            this.dataGrid.Size = new System.Drawing.Size(527, 184);
            this.dataGrid.TabIndex = 4;
            this.dataGrid.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellValidated);
            // 
            // fle_GuiTabPage_MotBandPlan
            // 
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Size = new System.Drawing.Size(527, 244);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        public override void GetFormControl()
        {
            Bp_Combobox.GetFormControl();

            // Enabled reads false whenever Panel2 has been disabled by the combobox handler,
            // because a control's Enabled follows its parent's.
            if (dataGrid.Enabled == true)
            {
                if (TrunkSite.MotBandPlan != null)
                {
                    // An empty plan is cleared even in the custom case, so a plan is kept only
                    // when the grid is enabled and the plan has content.
                    if (TrunkSite.MotBandPlan.IsEmpty())
                    {
                        TrunkSite.MotBandPlan = null;
                    }
                }
            }
            else
            {
                TrunkSite.MotBandPlan = null;
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            // The base refresh runs first, and then the grid reloads from the bound plan list.
            Bp_BandPlans.Refresh();
        }

        private void combobox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            // Index 2 turns the grid panel and the grid on together; any other index turns both
            // off.
            splitContainer1.Panel2.Enabled = (cb.SelectedIndex == 2);

            dataGrid.Visible = (cb.SelectedIndex == 2);
        }

        private void contextMenuAllSelect_Click(object sender, EventArgs e)
        {
            Bp_BandPlans.SelectAll();
        }

        private void contextMenuCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any edit still in progress, so the copied content includes the cell
                // being typed in.
                this.dataGrid.EndEdit();
                // GetClipboardContent returns null when no cells are selected. That case is raised
                // as an exception so it is shown through the same failure message as other copy
                // errors.
                if (this.dataGrid.GetClipboardContent() == null)
                    throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorNonSelectedCell));

                System.Windows.Forms.Clipboard.SetDataObject(this.dataGrid.GetClipboardContent());
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureCopy, ex.Message);
            }
        }

        private void contextMenuPaste_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid wrapper parses the clipboard text; any exception it throws is reported
                // as a paste failure.
                Bp_BandPlans.Paste(System.Windows.Forms.Clipboard.GetText());
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailurePaste, ex.Message);
            }
        }

        private void dataGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The frequency comes from the current cell's Tag, not from the cell in e, so the
            // guards below also check the current cell.
            FrequencyItem freq = (dgv.CurrentCell != null) ? (dgv.CurrentCell.Tag as FrequencyItem) : null;

            try
            {
                if (e.ColumnIndex < 0) return;
                if (dgv.CurrentCell == null) return;
                if (dgv.CurrentCell.Tag == null) return;
                if (freq == null) return;
                if (freq.IsActive() == false) return;

                // When the first column is set to a zero frequency, columns 1 onward are
                // overwritten with the editor values of a newly built element. Column 0 is skipped
                // because the loop starts at 1.
                if (e.ColumnIndex == 0 && freq.Value == 0)
                {
                    hpdbBpMot_element itemGroup = new hpdbBpMot_element(TrunkSite);
                    ItemClass[] itemClasses = itemGroup.EditorItems;

                    for (int i = 1; i < itemClasses.Length; i++)
                    {
                        dgv[i, e.RowIndex].Value = itemClasses[i].ToString();
                    }
                     
                }
                

            }
            catch (Exception)
            {

            }
        }
    }
}
