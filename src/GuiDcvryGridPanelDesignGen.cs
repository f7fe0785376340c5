/*
 * Builds the grid, the four-item context menu (Ctrl+A/C/V/D) and the toolbar, and wires each Click
 * to the panel's handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel {
    public partial class GuiDcvryGridPanel<TParent, TChildren> : System.Windows.Forms.Panel where TParent : HomePatrol_Sentinel.SntlDB_Node, new() where TChildren : HomePatrol_Sentinel.SntlDB_Node, new() {
        
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.dcvryAppend_Button = new System.Windows.Forms.ToolStripButton();
            this.dcvryRmove_Button = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dcvryUp_Button = new System.Windows.Forms.ToolStripButton();
            this.dcvryDwon_Button = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.dcvrySort_Button = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.ContextMenuStrip = this.contextMenu;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(0, 25);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowTemplate.Height = 21;
            this.dataGrid.Size = new System.Drawing.Size(331, 324);
            this.dataGrid.TabIndex = 2;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.selectAllToolStripMenuItem,
                        this.copyToolStripMenuItem,
                        this.pasteToolStripMenuItem,
                        this.deleteToolStripMenuItem});
            this.contextMenu.Name = "dcvy_ContextMenu";
            this.contextMenu.Size = new System.Drawing.Size(178, 92);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolbar
            // 
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.dcvryAppend_Button,
                        this.dcvryRmove_Button,
                        this.toolStripSeparator1,
                        this.dcvryUp_Button,
                        this.dcvryDwon_Button,
                        this.toolStripSeparator2,
                        this.dcvrySort_Button});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Size = new System.Drawing.Size(331, 25);
            this.toolbar.TabIndex = 1;
            this.toolbar.Text = "toolStrip1";
            // 
            // dcvryAppend_Button
            // 
            this.dcvryAppend_Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dcvryAppend_Button.Image = global::HomePatrol_Sentinel.Properties.Resources.GreenPlus;
            this.dcvryAppend_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dcvryAppend_Button.Name = "dcvryAppend_Button";
            this.dcvryAppend_Button.Size = new System.Drawing.Size(23, 22);
            this.dcvryAppend_Button.Text = "Append";
            this.dcvryAppend_Button.Click += new System.EventHandler(this.Append_Buttun_Click);
            // 
            // dcvryRmove_Button
            // 
            this.dcvryRmove_Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dcvryRmove_Button.Image = global::HomePatrol_Sentinel.Properties.Resources.delete;
            this.dcvryRmove_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dcvryRmove_Button.Name = "dcvryRmove_Button";
            this.dcvryRmove_Button.Size = new System.Drawing.Size(23, 22);
            this.dcvryRmove_Button.Text = "Remove";
            this.dcvryRmove_Button.Click += new System.EventHandler(this.Remove_Buttun_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // dcvryUp_Button
            // 
            this.dcvryUp_Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dcvryUp_Button.Image = global::HomePatrol_Sentinel.Properties.Resources.ArrowUpGreen;
            this.dcvryUp_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dcvryUp_Button.Name = "dcvryUp_Button";
            this.dcvryUp_Button.Size = new System.Drawing.Size(23, 22);
            this.dcvryUp_Button.Text = "Up";
            this.dcvryUp_Button.Click += new System.EventHandler(this.Up_Buttun_Click);
            // 
            // dcvryDwon_Button
            // 
            this.dcvryDwon_Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dcvryDwon_Button.Image = global::HomePatrol_Sentinel.Properties.Resources.ArrowDownGreen;
            this.dcvryDwon_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dcvryDwon_Button.Name = "dcvryDwon_Button";
            this.dcvryDwon_Button.Size = new System.Drawing.Size(23, 22);
            this.dcvryDwon_Button.Text = "Down";
            this.dcvryDwon_Button.Click += new System.EventHandler(this.Down_Buttun_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // dcvrySort_Button
            // 
            this.dcvrySort_Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dcvrySort_Button.Image = global::HomePatrol_Sentinel.Properties.Resources.SortHS;
            this.dcvrySort_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dcvrySort_Button.Name = "dcvrySort_Button";
            this.dcvrySort_Button.Size = new System.Drawing.Size(23, 22);
            this.dcvrySort_Button.Text = "Sort";
            this.dcvrySort_Button.Click += new System.EventHandler(this.Sort_Button_Click);
            // 
            // Grid_Panel
            // 
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.toolbar);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Grid_Panel";
            this.Size = new System.Drawing.Size(331, 349);
            this.TabIndex = 1;
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
