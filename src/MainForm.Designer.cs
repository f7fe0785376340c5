namespace HomePatrol_Sentinel
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.homePatrolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.readFromHpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeToHpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearUserDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hpInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.avoidMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateHpdbMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoritesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locationControlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSummaryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameCollectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeCollectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.profileLabel = new System.Windows.Forms.Label();
            this.profileComboBox = new System.Windows.Forms.ComboBox();
            this.writeFavoritesCheckBox = new System.Windows.Forms.CheckBox();
            this.eraseFavoritesCheckBox = new System.Windows.Forms.CheckBox();
            this.writeProfileCheckBox = new System.Windows.Forms.CheckBox();
            this.forceWriteHpdbCheckBox = new System.Windows.Forms.CheckBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.databasePage = new System.Windows.Forms.TabPage();
            this.locationsPage = new System.Windows.Forms.TabPage();
            this.favoritesPage = new System.Windows.Forms.TabPage();
            this.discoveryPage = new System.Windows.Forms.TabPage();
            this.logsPage = new System.Windows.Forms.TabPage();
            this.databaseSplit = new System.Windows.Forms.SplitContainer();
            this.discoverySplit = new System.Windows.Forms.SplitContainer();
            this.logsSplit = new System.Windows.Forms.SplitContainer();
            this.logsDetailSplit = new System.Windows.Forms.SplitContainer();
            this.databaseTreeView = new System.Windows.Forms.TreeView();
            this.avoidTreeView = new System.Windows.Forms.TreeView();
            this.poiListView = new System.Windows.Forms.ListView();
            this.favoritesListView = new System.Windows.Forms.ListView();
            this.logsTreeView = new System.Windows.Forms.TreeView();
            this.logsGridView = new System.Windows.Forms.DataGridView();
            this.detailsGridView = new System.Windows.Forms.DataGridView();
            this.menuStrip.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.databaseSplit.SuspendLayout();
            this.discoverySplit.SuspendLayout();
            this.logsSplit.SuspendLayout();
            this.logsDetailSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.homePatrolMenu,
            this.databaseMenu,
            this.favoritesMenu,
            this.logsMenu});
            this.menuStrip.Name = "menuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProfileMenuItem,
            this.saveMenuItem,
            this.exitMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            // 
            // newProfileMenuItem
            // 
            this.newProfileMenuItem.Name = "newProfileMenuItem";
            this.newProfileMenuItem.Text = "&New Profile...";
            this.newProfileMenuItem.Click += new System.EventHandler(this.newProfileMenuItem_Click);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Text = "&Save";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // homePatrolMenu
            // 
            this.homePatrolMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readFromHpMenuItem,
            this.writeToHpMenuItem,
            this.clearUserDataMenuItem,
            this.hpInfoMenuItem});
            this.homePatrolMenu.Name = "homePatrolMenu";
            this.homePatrolMenu.Text = "&HomePatrol";
            // 
            // readFromHpMenuItem
            // 
            this.readFromHpMenuItem.Name = "readFromHpMenuItem";
            this.readFromHpMenuItem.Text = "&Read from HomePatrol";
            this.readFromHpMenuItem.Click += new System.EventHandler(this.readFromHpMenuItem_Click);
            // 
            // writeToHpMenuItem
            // 
            this.writeToHpMenuItem.Name = "writeToHpMenuItem";
            this.writeToHpMenuItem.Text = "&Write to HomePatrol";
            this.writeToHpMenuItem.Click += new System.EventHandler(this.writeToHpMenuItem_Click);
            // 
            // clearUserDataMenuItem
            // 
            this.clearUserDataMenuItem.Name = "clearUserDataMenuItem";
            this.clearUserDataMenuItem.Text = "&Clear User Data...";
            this.clearUserDataMenuItem.Click += new System.EventHandler(this.clearUserDataMenuItem_Click);
            // 
            // hpInfoMenuItem
            // 
            this.hpInfoMenuItem.Name = "hpInfoMenuItem";
            this.hpInfoMenuItem.Text = "HomePatrol &Information";
            this.hpInfoMenuItem.Click += new System.EventHandler(this.hpInfoMenuItem_Click);
            // 
            // databaseMenu
            // 
            this.databaseMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.avoidMenuItem,
            this.updateHpdbMenuItem});
            this.databaseMenu.Name = "databaseMenu";
            this.databaseMenu.Text = "&Database";
            // 
            // avoidMenuItem
            // 
            this.avoidMenuItem.Name = "avoidMenuItem";
            this.avoidMenuItem.Text = "&Avoid / Unavoid";
            this.avoidMenuItem.Click += new System.EventHandler(this.avoidMenuItem_Click);
            // 
            // updateHpdbMenuItem
            // 
            this.updateHpdbMenuItem.Name = "updateHpdbMenuItem";
            this.updateHpdbMenuItem.Text = "&Update Database";
            this.updateHpdbMenuItem.Click += new System.EventHandler(this.updateHpdbMenuItem_Click);
            // 
            // favoritesMenu
            // 
            this.favoritesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newListMenuItem,
            this.copyListMenuItem,
            this.renameListMenuItem,
            this.removeListMenuItem,
            this.editListMenuItem,
            this.importMenuItem,
            this.downloadMenuItem,
            this.monitorMenuItem,
            this.locationControlMenuItem});
            this.favoritesMenu.Name = "favoritesMenu";
            this.favoritesMenu.Text = "Fa&vorites";
            // 
            // newListMenuItem
            // 
            this.newListMenuItem.Name = "newListMenuItem";
            this.newListMenuItem.Text = "&New List...";
            this.newListMenuItem.Click += new System.EventHandler(this.newListMenuItem_Click);
            // 
            // copyListMenuItem
            // 
            this.copyListMenuItem.Name = "copyListMenuItem";
            this.copyListMenuItem.Text = "&Copy List...";
            this.copyListMenuItem.Click += new System.EventHandler(this.copyListMenuItem_Click);
            // 
            // renameListMenuItem
            // 
            this.renameListMenuItem.Name = "renameListMenuItem";
            this.renameListMenuItem.Text = "&Rename List...";
            this.renameListMenuItem.Click += new System.EventHandler(this.renameListMenuItem_Click);
            // 
            // removeListMenuItem
            // 
            this.removeListMenuItem.Name = "removeListMenuItem";
            this.removeListMenuItem.Text = "Re&move List";
            this.removeListMenuItem.Click += new System.EventHandler(this.removeListMenuItem_Click);
            // 
            // editListMenuItem
            // 
            this.editListMenuItem.Name = "editListMenuItem";
            this.editListMenuItem.Text = "&Edit List...";
            this.editListMenuItem.Click += new System.EventHandler(this.editListMenuItem_Click);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Name = "importMenuItem";
            this.importMenuItem.Text = "&Import Selected System";
            this.importMenuItem.Click += new System.EventHandler(this.importMenuItem_Click);
            // 
            // downloadMenuItem
            // 
            this.downloadMenuItem.Name = "downloadMenuItem";
            this.downloadMenuItem.Text = "Switch &Download";
            this.downloadMenuItem.Click += new System.EventHandler(this.downloadMenuItem_Click);
            // 
            // monitorMenuItem
            // 
            this.monitorMenuItem.Name = "monitorMenuItem";
            this.monitorMenuItem.Text = "Switch &Monitor";
            this.monitorMenuItem.Click += new System.EventHandler(this.monitorMenuItem_Click);
            // 
            // locationControlMenuItem
            // 
            this.locationControlMenuItem.Name = "locationControlMenuItem";
            this.locationControlMenuItem.Text = "Switch &Location Control";
            this.locationControlMenuItem.Click += new System.EventHandler(this.locationControlMenuItem_Click);
            // 
            // logsMenu
            // 
            this.logsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeSummaryMenuItem,
            this.renameCollectionMenuItem,
            this.removeCollectionMenuItem});
            this.logsMenu.Name = "logsMenu";
            this.logsMenu.Text = "Discovery &Logs";
            // 
            // removeSummaryMenuItem
            // 
            this.removeSummaryMenuItem.Name = "removeSummaryMenuItem";
            this.removeSummaryMenuItem.Text = "Remove &Summary";
            this.removeSummaryMenuItem.Click += new System.EventHandler(this.removeSummaryMenuItem_Click);
            // 
            // renameCollectionMenuItem
            // 
            this.renameCollectionMenuItem.Name = "renameCollectionMenuItem";
            this.renameCollectionMenuItem.Text = "&Rename Collection...";
            this.renameCollectionMenuItem.Click += new System.EventHandler(this.renameCollectionMenuItem_Click);
            // 
            // removeCollectionMenuItem
            // 
            this.removeCollectionMenuItem.Name = "removeCollectionMenuItem";
            this.removeCollectionMenuItem.Text = "Remove &Collection";
            this.removeCollectionMenuItem.Click += new System.EventHandler(this.removeCollectionMenuItem_Click);
            // 
            // optionsPanel
            // 
            this.optionsPanel.AutoSize = true;
            this.optionsPanel.Controls.Add(this.profileLabel);
            this.optionsPanel.Controls.Add(this.profileComboBox);
            this.optionsPanel.Controls.Add(this.writeFavoritesCheckBox);
            this.optionsPanel.Controls.Add(this.eraseFavoritesCheckBox);
            this.optionsPanel.Controls.Add(this.writeProfileCheckBox);
            this.optionsPanel.Controls.Add(this.forceWriteHpdbCheckBox);
            this.optionsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionsPanel.Name = "optionsPanel";
            // 
            // profileLabel
            // 
            this.profileLabel.AutoSize = true;
            this.profileLabel.Margin = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Text = "Profile";
            // 
            // profileComboBox
            // 
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.Size = new System.Drawing.Size(160, 24);
            this.profileComboBox.SelectionChangeCommitted += new System.EventHandler(this.profileComboBox_SelectionChangeCommitted);
            // 
            // writeFavoritesCheckBox
            // 
            this.writeFavoritesCheckBox.AutoSize = true;
            this.writeFavoritesCheckBox.Checked = true;
            this.writeFavoritesCheckBox.Name = "writeFavoritesCheckBox";
            this.writeFavoritesCheckBox.Text = "Write Favorites";
            // 
            // eraseFavoritesCheckBox
            // 
            this.eraseFavoritesCheckBox.AutoSize = true;
            this.eraseFavoritesCheckBox.Name = "eraseFavoritesCheckBox";
            this.eraseFavoritesCheckBox.Text = "Erase Favorites";
            // 
            // writeProfileCheckBox
            // 
            this.writeProfileCheckBox.AutoSize = true;
            this.writeProfileCheckBox.Checked = true;
            this.writeProfileCheckBox.Name = "writeProfileCheckBox";
            this.writeProfileCheckBox.Text = "Write Profile";
            // 
            // forceWriteHpdbCheckBox
            // 
            this.forceWriteHpdbCheckBox.AutoSize = true;
            this.forceWriteHpdbCheckBox.Name = "forceWriteHpdbCheckBox";
            this.forceWriteHpdbCheckBox.Text = "Force Write Database";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.databasePage);
            this.tabControl.Controls.Add(this.locationsPage);
            this.tabControl.Controls.Add(this.favoritesPage);
            this.tabControl.Controls.Add(this.discoveryPage);
            this.tabControl.Controls.Add(this.logsPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            // 
            // databasePage
            // 
            this.databasePage.Controls.Add(this.databaseSplit);
            this.databasePage.Name = "databasePage";
            this.databasePage.Text = "Database";
            // 
            // locationsPage
            // 
            this.locationsPage.Controls.Add(this.poiListView);
            this.locationsPage.Name = "locationsPage";
            this.locationsPage.Text = "Locations";
            // 
            // favoritesPage
            // 
            this.favoritesPage.Controls.Add(this.favoritesListView);
            this.favoritesPage.Name = "favoritesPage";
            this.favoritesPage.Text = "Favorites Lists";
            // 
            // discoveryPage
            // 
            this.discoveryPage.Controls.Add(this.discoverySplit);
            this.discoveryPage.Name = "discoveryPage";
            this.discoveryPage.Text = "Discovery";
            // 
            // logsPage
            // 
            this.logsPage.Controls.Add(this.logsSplit);
            this.logsPage.Name = "logsPage";
            this.logsPage.Text = "Discovery Logs";
            // 
            // databaseSplit
            // 
            this.databaseSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseSplit.Name = "databaseSplit";
            this.databaseSplit.Panel1.Controls.Add(this.databaseTreeView);
            this.databaseSplit.Panel2.Controls.Add(this.avoidTreeView);
            // 
            // discoverySplit
            // 
            this.discoverySplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.discoverySplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.discoverySplit.Name = "discoverySplit";
            // 
            // logsSplit
            // 
            this.logsSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logsSplit.Name = "logsSplit";
            this.logsSplit.Panel1.Controls.Add(this.logsTreeView);
            this.logsSplit.Panel2.Controls.Add(this.logsDetailSplit);
            // 
            // logsDetailSplit
            // 
            this.logsDetailSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logsDetailSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.logsDetailSplit.Name = "logsDetailSplit";
            this.logsDetailSplit.Panel1.Controls.Add(this.logsGridView);
            this.logsDetailSplit.Panel2.Controls.Add(this.detailsGridView);
            // 
            // databaseTreeView
            // 
            this.databaseTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.databaseTreeView.Name = "databaseTreeView";
            this.databaseTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.databaseTreeView_BeforeExpand);
            this.databaseTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.databaseTreeView_AfterSelect);
            // 
            // avoidTreeView
            // 
            this.avoidTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avoidTreeView.Name = "avoidTreeView";
            // 
            // logsTreeView
            // 
            this.logsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logsTreeView.Name = "logsTreeView";
            this.logsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.logsTreeView_AfterSelect);
            // 
            // poiListView
            // 
            this.poiListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.poiListView.HideSelection = false;
            this.poiListView.MultiSelect = false;
            this.poiListView.Name = "poiListView";
            this.poiListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.poiListView_AfterLabelEdit);
            // 
            // favoritesListView
            // 
            this.favoritesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.favoritesListView.HideSelection = false;
            this.favoritesListView.MultiSelect = false;
            this.favoritesListView.Name = "favoritesListView";
            // 
            // logsGridView
            // 
            this.logsGridView.AllowUserToAddRows = false;
            this.logsGridView.AllowUserToDeleteRows = false;
            this.logsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logsGridView.Name = "logsGridView";
            this.logsGridView.ReadOnly = true;
            this.logsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.logsGridView.SelectionChanged += new System.EventHandler(this.logsGridView_SelectionChanged);
            // 
            // detailsGridView
            // 
            this.detailsGridView.AllowUserToAddRows = false;
            this.detailsGridView.AllowUserToDeleteRows = false;
            this.detailsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsGridView.Name = "detailsGridView";
            this.detailsGridView.ReadOnly = true;
            this.detailsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(960, 640);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.optionsPanel);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "HomePatrol Sentinel";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.databaseSplit.ResumeLayout(false);
            this.discoverySplit.ResumeLayout(false);
            this.logsDetailSplit.ResumeLayout(false);
            this.logsSplit.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailsGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newProfileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem homePatrolMenu;
        private System.Windows.Forms.ToolStripMenuItem readFromHpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeToHpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearUserDataMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hpInfoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseMenu;
        private System.Windows.Forms.ToolStripMenuItem avoidMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateHpdbMenuItem;
        private System.Windows.Forms.ToolStripMenuItem favoritesMenu;
        private System.Windows.Forms.ToolStripMenuItem newListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorMenuItem;
        private System.Windows.Forms.ToolStripMenuItem locationControlMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logsMenu;
        private System.Windows.Forms.ToolStripMenuItem removeSummaryMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameCollectionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeCollectionMenuItem;
        private System.Windows.Forms.FlowLayoutPanel optionsPanel;
        private System.Windows.Forms.Label profileLabel;
        private System.Windows.Forms.ComboBox profileComboBox;
        private System.Windows.Forms.CheckBox writeFavoritesCheckBox;
        private System.Windows.Forms.CheckBox eraseFavoritesCheckBox;
        private System.Windows.Forms.CheckBox writeProfileCheckBox;
        private System.Windows.Forms.CheckBox forceWriteHpdbCheckBox;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage databasePage;
        private System.Windows.Forms.TabPage locationsPage;
        private System.Windows.Forms.TabPage favoritesPage;
        private System.Windows.Forms.TabPage discoveryPage;
        private System.Windows.Forms.TabPage logsPage;
        private System.Windows.Forms.SplitContainer databaseSplit;
        private System.Windows.Forms.SplitContainer discoverySplit;
        private System.Windows.Forms.SplitContainer logsSplit;
        private System.Windows.Forms.SplitContainer logsDetailSplit;
        private System.Windows.Forms.TreeView databaseTreeView;
        private System.Windows.Forms.TreeView avoidTreeView;
        private System.Windows.Forms.ListView poiListView;
        private System.Windows.Forms.ListView favoritesListView;
        private System.Windows.Forms.TreeView logsTreeView;
        private System.Windows.Forms.DataGridView logsGridView;
        private System.Windows.Forms.DataGridView detailsGridView;
    }
}
