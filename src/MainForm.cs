/*
 * Runs the application's main window. On load it shows a splash screen while Startup prepares the
 * updater folder, the profile and the master database, then ShowAll fills every view from the
 * loaded data. Later profile switches, reads from the HomePatrol and database updates go back
 * through SwitchProfile or ShowDatabase to redraw. The database tree fills its nodes lazily
 * through FillNode, and the avoid tree follows the node selected in it. Most commands run their
 * data work inside Try, which turns an exception into a message and a false result. Favorites-list
 * changes save the lists' config right away, then redraw the list view and the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The main window: the database tree with the avoids under the selected node, the profile's
    /// locations, the favorites lists, the discovery sessions and the discovery logs, with the
    /// commands on the profile, the card and the database.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Both discovery session grids are built with this as their limit.
        /// </summary>
        const int MaxDiscoverySessions = 100;
        /// <summary>
        /// If a summary has more detail lines than this, the user is warned and the lines past this
        /// count are dropped before display.
        /// </summary>
        const int MaxDetailLines = 65535;

        private GuiTreeView guiTreeView;
        private GuiAvoidTreeView guiAvoidTreeView;
        private GuiDcvryGridPanel<DiscoveryRoot, dcvr_Conventional> convSessions;
        private GuiDcvryGridPanel<DiscoveryRoot, dcvr_Trunk> trunkSessions;
        /// <summary>
        /// Reread from the discovery log folder on every ShowLogs, so the log tree always shows
        /// what is on disk.
        /// </summary>
        private DiscoveryLogDb discoveryLogs = new DiscoveryLogDb();
        /// <summary>
        /// Replaced by each ShowFavorites. SwitchList refreshes whichever instance is current, so
        /// ShowAll must have run before any list flag is toggled.
        /// </summary>
        private GuiFListListView favoritesView;

        public MainForm()
        {
            InitializeComponent();
            guiTreeView = new GuiTreeView(databaseTreeView);
            guiAvoidTreeView = new GuiAvoidTreeView(avoidTreeView);
            // Both panels get DiscoveryDb.Current and one of its lists here, once. ShowAll only
            // calls SetToControl on them to redraw.
            convSessions = new GuiDcvryGridPanel<DiscoveryRoot, dcvr_Conventional>(DiscoveryDb.Current, DiscoveryDb.Current.ConventionalList, MaxDiscoverySessions);
            trunkSessions = new GuiDcvryGridPanel<DiscoveryRoot, dcvr_Trunk>(DiscoveryDb.Current, DiscoveryDb.Current.TrunkList, MaxDiscoverySessions);
            convSessions.Dock = DockStyle.Fill;
            trunkSessions.Dock = DockStyle.Fill;
            discoverySplit.Panel1.Controls.Add(convSessions);
            discoverySplit.Panel2.Controls.Add(trunkSessions);
        }

        /// <summary>
        /// Runs action; on failure shows the failure message with the reason and returns false.
        /// </summary>
        private static bool Try(SntlMsgId Failure, Action action)
        {
            // Catches every exception type and shows the failure id together with the exception's
            // message. Callers use the returned bool to decide whether the follow-up step should
            // run, for example switching to a profile only after it was created.
            try
            {
                action();
                return true;
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(Failure, ex.Message);
                return false;
            }
        }

        private static BackgroundWorker ProgressWorker()
        {
            // Only reporting progress is enabled. Startup passes this worker straight to a method
            // call rather than running it, so that work runs on the calling thread.
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            return worker;
        }

        #region Start and profile

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Update paints the splash screen now, because Startup blocks the UI thread and no
            // paint messages are handled until it returns.
            SplashForm splash = new SplashForm();
            splash.Show();
            splash.Update();
            bool bStarted;
            try
            {
                bStarted = Startup();
            }
            finally
            {
                // The splash screen is closed even if Startup throws.
                splash.Close();
            }
            // When the master database could not be read, the main window closes without showing
            // any data.
            if (!bStarted)
            {
                Close();
                return;
            }
            ShowAll();
            // The splitters are set only after the views are filled. For example, a 900-pixel-wide
            // database split gives the first panel 600 pixels.
            databaseSplit.SplitterDistance = databaseSplit.Width * 2 / 3;
            discoverySplit.SplitterDistance = discoverySplit.Height / 2;
            logsSplit.SplitterDistance = logsSplit.Width / 3;
        }

        /// <summary>
        /// Refreshes the updater folder from the built-in files, splits the newest master database
        /// when the split one is missing, and loads the databases of the current profile (a first
        /// start creates it). False when the master database cannot be read.
        /// </summary>
        private bool Startup()
        {
            try
            {
                string updater = SntlFile.GetAppUpdaterDirName();
                // The updater folder is created if needed, refreshed with the files copied in by
                // CopyBilutToUpdater, and old files are deleted from it, given the model names.
                Directory.CreateDirectory(updater);
                UpdateFile.CopyBilutToUpdater();
                UpdateFile.DeleteOldFiles(updater, define.ModelNames);
                List<string> profiles = SntlFile.GetProfileList();
                // With no profiles on disk, one is created under the current name. If profiles
                // exist but the current name is not among them, the first name in the list becomes
                // current.
                if (profiles.Count == 0)
                {
                    Database.ProfileDatabase.CreateNew(SntlFile.CurrentProfileName);
                }
                else if (!profiles.Contains(SntlFile.CurrentProfileName))
                {
                    SntlFile.ChangeProfile(profiles[0]);
                }
                // A missing HPDB.config in the database folder counts as no split database, so one
                // is rebuilt from the updater files before it is loaded.
                if (!File.Exists(SntlFile.GetAppHpdbDirName() + "\\HPDB.config"))
                {
                    Database.MasterDatabase.ReconstructFromUpdater(ProgressWorker(), new DoWorkEventArgs(null));
                }
                Database.MasterDatabase.Load();
            }
            catch (Exception)
            {
                // Any exception in the steps above ends up here: only the startup error is shown,
                // and LoadProfile is never reached.
                SentinelMessage.Show(SntlMsgId.ErrorStartupDB);
                return false;
            }
            // Outside the try block on purpose: a failure in the profile, favorites or discovery
            // data is reported on its own and does not stop the start.
            LoadProfile();
            return true;
        }

        private void LoadProfile()
        {
            // The folder is created first, so a profile without a folder can still be opened.
            SntlFile.CreateProfileFolder(SntlFile.CurrentProfileName);
            // Each of the three loads has its own Try, so a failure in one does not skip the
            // others.
            Try(SntlMsgId.FailureLoadProfile, () => Database.ProfileDatabase.Open(SntlFile.CurrentProfileName));
            Try(SntlMsgId.FailureLoadFaveList, Database.FavoriteDatabase.Load);
            Try(SntlMsgId.FailureLoadDiscover, Database.DiscoveryDatabase.Load);
        }

        private void SwitchProfile(string name)
        {
            // Order matters: change the current profile name, reload the master database, load
            // that profile's data, then redraw every view.
            SntlFile.ChangeProfile(name);
            Try(SntlMsgId.FailureLoadHpdb, Database.MasterDatabase.Load);
            LoadProfile();
            ShowAll();
        }

        private void ShowAll()
        {
            ShowDatabase();
            profileComboBox.Items.Clear();
            // The combo box is rebuilt from the profile folders, so a newly created profile
            // appears in it before it is selected.
            profileComboBox.Items.AddRange(SntlFile.GetProfileList().ToArray());
            profileComboBox.SelectedItem = SntlFile.CurrentProfileName;
            ShowLocations();
            ShowFavorites();
            convSessions.SetToControl();
            trunkSessions.SetToControl();
            ShowLogs();
        }

        private void ShowDatabase()
        {
            guiTreeView.Clear();
            guiAvoidTreeView.Clear();
            guiTreeView.AddHpdb(Database.MasterDatabase);
            guiTreeView.AddFavoriteList();
        }

        /// <summary>
        /// The points of interest, the one at the current location drawn in blue.
        /// </summary>
        private void ShowLocations()
        {
            pf_UserLocation location = ProfileDb.Current.Location;
            // A standalone point of interest is built with a null owner. It copies the user
            // location's latitude, longitude and range by turning each value into its HPDB string
            // and parsing it back in.
            pf_Poi current = new pf_Poi(null);
            current.Latitude.FromHpdb(location.Latitude.ToHpdbString());
            current.Longitude.FromHpdb(location.Longitude.ToHpdbString());
            current.Range.FromHpdb(location.Range.ToHpdbString());
            new GuiPoiListView(poiListView, ProfileDb.Current.PoiList.List).SetToControl(current);
        }

        /// <summary>
        /// A location's name edited in the list goes to the location's name item; a name the
        /// item refuses is refused with its message.
        /// </summary>
        private void poiListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            ItemClass name = ((pf_Poi)poiListView.Items[e.Item].Tag).NameTag;
            // A null Label means the edit ended with no new text, so nothing is cancelled.
            // Otherwise IsValidated runs first and shows its own message; FromGui runs only if
            // that passes. If either returns false, the edit is cancelled and the old text stays.
            e.CancelEdit = e.Label != null && !(name.IsValidated(e.Label) && name.FromGui(e.Label));
        }

        private void newProfileMenuItem_Click(object sender, EventArgs e)
        {
            // No favorites lists are passed in. The taken names and the three refusal messages are
            // then replaced with the profile ones.
            NewFaveFileForm form = new NewFaveFileForm(null, "Enter new Profile name.", null);
            form.ExistNames = SntlFile.GetProfileList();
            form.NoInputId = SntlMsgId.NoInputedProfileName;
            form.ExistId = SntlMsgId.ExistProfileName;
            form.InvalidId = SntlMsgId.InvalidCharForProfileName;
            // The save prompt is shown only after a name was accepted. Cancelling either the name
            // dialog or the save prompt leaves the current profile unchanged.
            if (form.ShowDialog(this) != DialogResult.OK || SentinelMessage.ShowSaveConfirmDialog() == DialogResult.Cancel)
            {
                return;
            }
            // The switch happens only if the profile was created without an exception.
            if (Try(SntlMsgId.FailureCreateNew, () => Database.ProfileDatabase.CreateNew(form.NewName)))
            {
                SwitchProfile(form.NewName);
            }
        }

        private void profileComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string name = (string)profileComboBox.SelectedItem;
            // Choosing the profile that is already current does nothing, so no save prompt
            // appears.
            if (name == SntlFile.CurrentProfileName)
            {
                return;
            }
            if (SentinelMessage.ShowSaveConfirmDialog() == DialogResult.Cancel)
            {
                // Cancelling the save prompt puts the combo box back on the profile that is still
                // loaded.
                profileComboBox.SelectedItem = SntlFile.CurrentProfileName;
                return;
            }
            SwitchProfile(name);
        }

        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            Try(SntlMsgId.FailureSave, Database.Save);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing stops only when the save prompt returns Cancel; any other answer lets the
            // window close. This also covers Close calls from the menu.
            e.Cancel = SentinelMessage.ShowSaveConfirmDialog() == DialogResult.Cancel;
        }

        #endregion

        #region Card and database

        private void readFromHpMenuItem_Click(object sender, EventArgs e)
        {
            if (SentinelMessage.ShowSaveConfirmDialog() == DialogResult.Cancel)
            {
                return;
            }
            new ReadFromHomePatrolForm().ShowDialog(this);
            // After the dialog, the current profile is reloaded and the whole window is redrawn,
            // whatever the dialog did.
            SwitchProfile(SntlFile.CurrentProfileName);
        }

        private void writeToHpMenuItem_Click(object sender, EventArgs e)
        {
            Option_WriteToHp option = new Option_WriteToHp();
            option.WriteFavorites = writeFavoritesCheckBox.Checked;
            option.EraseFavorites = eraseFavoritesCheckBox.Checked;
            option.WriteProfile = writeProfileCheckBox.Checked;
            option.ForecWriteHpdb = forceWriteHpdbCheckBox.Checked;
            // More than 256 lists with download on refuses the write before any confirmation is
            // asked.
            if (option.WriteFavorites && Database.FavoriteDatabase.FaveDbConfig.HowManyIsDL_On() > 256)
            {
                SentinelMessage.Show(SntlMsgId.OverDownLoadListsWriteHp);
                return;
            }
            // Order of checks: the download-list limit, then the erase confirmation (only if
            // erasing), then the save prompt. Any refusal stops the write.
            if (option.EraseFavorites
                && SentinelMessage.Show(SntlMsgId.ConfirmEraseWriteFavorites, SntlMsgLevel.Confirm) != DialogResult.OK)
            {
                return;
            }
            if (SentinelMessage.ShowSaveConfirmDialog() == DialogResult.Cancel)
            {
                return;
            }
            new WriteToHomePatrolForm(option).ShowDialog(this);
        }

        private void clearUserDataMenuItem_Click(object sender, EventArgs e)
        {
            // Both confirmations must return OK. The second one is shown only after the first is
            // accepted.
            if (SentinelMessage.Show(SntlMsgId.ConfirmRestoreSetting, SntlMsgLevel.Confirm) == DialogResult.OK
                && SentinelMessage.Show(SntlMsgId.ConfirmRestoreSetting2nd, SntlMsgLevel.Confirm) == DialogResult.OK)
            {
                new RestoreFactorySettingForm().ShowDialog(this);
            }
        }

        private void hpInfoMenuItem_Click(object sender, EventArgs e)
        {
            new HomePatrolInfoForm().ShowDialog(this);
        }

        private void updateHpdbMenuItem_Click(object sender, EventArgs e)
        {
            if (SentinelMessage.ShowSaveConfirmDialog() == DialogResult.Cancel)
            {
                return;
            }
            new UpdateHpdbForm().ShowDialog(this);
            // Only the database tree and the avoid tree are redrawn after an update; the profile
            // and favorites views are kept.
            ShowDatabase();
        }

        /// <summary>
        /// Fills a node through its read-request placeholder: a state gets its counties (or its
        /// scopes), a county its scopes, a system its departments, a favorites list its systems.
        /// </summary>
        private void FillNode(GuiTreeNode node)
        {
            // A node still needs filling only when its single child is a placeholder whose Tag is
            // a string. Any other shape means it is already filled, so calling this again from
            // expand or select does nothing.
            if (node.Nodes.Count != 1 || !(node.Nodes[0].Tag is string))
            {
                return;
            }
            if (node.Tag is StateDb)
            {
                StateDb state = (StateDb)node.Tag;
                // The state's data is loaded on demand. If that fails, the node is left untouched,
                // so the next expand tries again.
                if (Try(SntlMsgId.FailureLoadHpdb, () => Database.MasterDatabase.Load(state)))
                {
                    guiTreeView.AddHpdbRootNode(node, state);
                }
            }
            else if (node.Tag is CountyDb)
            {
                CountyDb county = (CountyDb)node.Tag;
                // The placeholder is removed before the real children are added, so it never
                // appears next to them.
                node.Nodes.Clear();
                guiTreeView.AddScope(node, (StateDb)county.Parent, county);
            }
            else if (node.Tag is hpdbSystem)
            {
                node.Nodes.Clear();
                guiTreeView.AppendScanDepartment(node, (hpdbSystem)node.Tag);
            }
            else if (node.Tag is string)
            {
                // A string Tag here is a favorites list's name. The list is reloaded into the
                // tree, and a load failure is shown as a message.
                Try(SntlMsgId.FailureLoadFaveList, () => guiTreeView.RefreshFavoriteList((string)node.Tag));
            }
        }

        private void databaseTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            FillNode((GuiTreeNode)e.Node);
        }

        /// <summary>
        /// A selected system or department shows its avoided items.
        /// </summary>
        private void databaseTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            GuiTreeNode node = (GuiTreeNode)e.Node;
            SntlDB_Node data = node.Tag as SntlDB_Node;
            guiAvoidTreeView.Clear();
            // Avoids are shown only for systems and departments; other nodes leave the avoid tree
            // empty. The node is filled first, so its children exist when the avoid tree is built
            // from it.
            if (data != null && (data.Sdbn_Level == SDBN_LEVEL.System || data.Sdbn_Level == SDBN_LEVEL.Department))
            {
                FillNode(node);
                guiAvoidTreeView.Setup(node);
            }
        }

        /// <summary>
        /// Avoids or un-avoids the selected database system or department.
        /// </summary>
        private void avoidMenuItem_Click(object sender, EventArgs e)
        {
            GuiTreeNode node = databaseTreeView.SelectedNode as GuiTreeNode;
            SntlDB_Node data = node == null ? null : node.Tag as SntlDB_Node;
            // Only avoid-enabled systems and departments under a StateDb, meaning the master
            // database rather than a favorites list, can be toggled; anything else is ignored.
            if (data == null || !data.EnableAvoid || !(data.ParentRoot is StateDb)
                || (data.Sdbn_Level != SDBN_LEVEL.System && data.Sdbn_Level != SDBN_LEVEL.Department))
            {
                return;
            }
            // After toggling, every root in the tree is refreshed with its subnodes, not only the
            // changed branch, and the avoid tree is rebuilt for the selected node.
            data.SetAvoid(!data.IsAvoid());
            foreach (GuiTreeNode root in databaseTreeView.Nodes)
            {
                root.RefreshWithSubnodes();
            }
            guiAvoidTreeView.Clear();
            guiAvoidTreeView.Setup(node);
        }

        #endregion

        #region Favorites lists

        private void ShowFavorites()
        {
            // Wraps the config's current list each time, so lists added, removed or renamed since
            // the last call are shown.
            favoritesView = new GuiFListListView(favoritesListView, Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List);
            favoritesView.SetToControl();
        }

        /// <summary>
        /// Switches one flag of the selected favorites list, saves the lists' config and shows
        /// the flags again.
        /// </summary>
        private void SwitchList(Action<pf_FaveList> change)
        {
            // Only the first selected item is used; with no selection, nothing happens.
            if (favoritesListView.SelectedItems.Count == 0)
            {
                return;
            }
            change((pf_FaveList)favoritesListView.SelectedItems[0].Tag);
            // The config is saved right after each toggle. The list view is redrawn even if the
            // save failed.
            Try(SntlMsgId.FailureSaveFaveList, Database.FavoriteDatabase.FaveDbConfig.Save);
            favoritesView.Refresh();
        }

        private void downloadMenuItem_Click(object sender, EventArgs e)
        {
            SwitchList(list => list.Download = !list.Download);
        }

        private void monitorMenuItem_Click(object sender, EventArgs e)
        {
            SwitchList(list => list.Monitor = !list.Monitor);
        }

        private void locationControlMenuItem_Click(object sender, EventArgs e)
        {
            SwitchList(list => list.LocationControl = !list.LocationControl);
        }

        private string SelectedList()
        {
            if (favoritesListView.SelectedItems.Count == 0)
            {
                return null;
            }
            // The Tag's text is used as the list's name by the copy, rename, remove, edit and
            // import commands.
            return favoritesListView.SelectedItems[0].Tag.ToString();
        }

        /// <summary>
        /// A new favorites list name, or null when cancelled.
        /// </summary>
        private string AskListName(string DefaultName, string Message)
        {
            // The existing lists are passed in so that a name already taken is refused, whatever
            // its letter case.
            NewFaveFileForm form = new NewFaveFileForm(DefaultName, Message, Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List);
            return form.ShowDialog(this) == DialogResult.OK ? form.NewName : null;
        }

        /// <summary>
        /// Runs a change of the lists, saves their config and shows the lists again.
        /// </summary>
        private void ChangeLists(SntlMsgId Failure, Action action)
        {
            // The change and the save share one Try: if the change throws, the save is skipped.
            // The views are redrawn either way.
            Try(Failure, () =>
            {
                action();
                Database.FavoriteDatabase.FaveDbConfig.Save();
            });
            ShowFavorites();
            guiTreeView.RefreshFavoriteList();
        }

        private void newListMenuItem_Click(object sender, EventArgs e)
        {
            string name = AskListName(null, "Enter new Favorites List name.");
            if (name != null)
            {
                ChangeLists(SntlMsgId.FailureCreateFaveList, () => Database.FavoriteDatabase.FaveDbConfig.AppendFavoriteList(name));
            }
        }

        private void copyListMenuItem_Click(object sender, EventArgs e)
        {
            string source = SelectedList();
            // Proposes a default name; for example, a list named "Police" is offered "Police
            // Copy".
            string name = source == null ? null : AskListName(source + " Copy", "Enter name of the copy of " + source + ".");
            if (name != null)
            {
                ChangeLists(SntlMsgId.FailureCopyFaveList, () => Database.FavoriteDatabase.Copy(source, name));
            }
        }

        private void renameListMenuItem_Click(object sender, EventArgs e)
        {
            string source = SelectedList();
            string name = source == null ? null : AskListName(source, "Enter new name for " + source + ".");
            if (name != null)
            {
                ChangeLists(SntlMsgId.FailureRenameFaveList, () => Database.FavoriteDatabase.RenameWithSave(source, name));
                // The tree node under the old name is removed, so the tree does not show both
                // names.
                guiTreeView.RemovedFavoritesLisEntryNode(source);
                guiTreeView.RefreshFavoriteList();
            }
        }

        private void removeListMenuItem_Click(object sender, EventArgs e)
        {
            string name = SelectedList();
            if (name != null && SentinelMessage.ShowDeleteConfirmDialog(name) == DialogResult.Yes)
            {
                ChangeLists(SntlMsgId.FailureRemoveFaveList, () => Database.FavoriteDatabase.RemoveWithSave(name));
                // The removed list's entry node is taken out of the database tree.
                guiTreeView.RemovedFavoritesLisEntryNode(name);
            }
        }

        private void editListMenuItem_Click(object sender, EventArgs e)
        {
            string name = SelectedList();
            FavoriteRoot root = null;
            // The lambda assigns root, and root is used only when Try reports success.
            if (name != null && Try(SntlMsgId.FailureLoadFaveList, () => root = Database.FavoriteDatabase.GetFavoriteLits(name)))
            {
                new FavoritesListEditor(root).ShowDialog(this);
                // The editor may have changed the list, so its tree node and the list view are
                // redrawn once the editor closes.
                guiTreeView.RefreshFavoriteList(name);
                ShowFavorites();
            }
        }

        /// <summary>
        /// Copies the database system selected in the tree into the selected favorites list.
        /// </summary>
        private void importMenuItem_Click(object sender, EventArgs e)
        {
            string name = SelectedList();
            GuiTreeNode node = databaseTreeView.SelectedNode as GuiTreeNode;
            hpdbSystem system = node == null ? null : node.Tag as hpdbSystem;
            // No selected list fails silently. A missing system, or one outside the master
            // database, gets a message.
            if (name == null)
            {
                return;
            }
            if (system == null || !(system.ParentRoot is StateDb))
            {
                SentinelMessage.Show(SntlMsgId.InvalidFavoriteSystemType);
                return;
            }
            if (Try(SntlMsgId.FailureLoadFaveList, () => system.ImportTo(Database.FavoriteDatabase.GetFavoriteLits(name))))
            {
                // The refresh is given the imported system's name as well as the list's name.
                guiTreeView.RefreshFavoriteList(name, system.NameTag.ToString());
            }
        }

        #endregion

        #region Discovery logs

        private void ShowLogs()
        {
            // The folder is scanned again, and both grids lose their columns, so nothing from the
            // old logs stays on screen.
            discoveryLogs.Setup(SntlFile.GetDiscoveryLogFolder());
            logsTreeView.Nodes.Clear();
            logsGridView.Columns.Clear();
            detailsGridView.Columns.Clear();
            foreach (dclv_Collection collection in discoveryLogs.CollectionList)
            {
                GuiTreeNode collectionNode = new GuiTreeNode(collection);
                foreach (dclv_Category category in collection.CategoryList)
                {
                    GuiTreeNode categoryNode = new GuiTreeNode(category);
                    foreach (dclv_Session_Base session in category.SessionList)
                    {
                        categoryNode.Nodes.Add(new GuiTreeNode(session));
                    }
                    collectionNode.Nodes.Add(categoryNode);
                }
                logsTreeView.Nodes.Add(collectionNode);
            }
            // The tree is built as collection, then category, then session, and shown fully
            // expanded.
            logsTreeView.ExpandAll();
        }

        private void logsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            dclv_Session_Base session = e.Node.Tag as dclv_Session_Base;
            // The session's parent category is loaded each time a session is selected. Its
            // summaries are shown only if that load succeeds.
            if (session != null && Try(SntlMsgId.FailureLoadDiscoveryLog, ((dclv_Category)session.Parent).Load))
            {
                ShowSummaries(session);
            }
        }

        /// <summary>
        /// One row a node, with the nodes' GuiItems as the columns.
        /// </summary>
        private static void ShowRows<T>(DataGridView grid, List<T> nodes) where T : SntlDB_Node
        {
            // Clearing the columns also empties the rows. With an empty list, the grid stays
            // blank.
            grid.Columns.Clear();
            if (nodes.Count == 0)
            {
                return;
            }
            // Columns come from the first node's GuiItems, so every node is expected to have the
            // same items in the same order.
            foreach (ItemClass item in nodes[0].GuiItems)
            {
                grid.Columns.Add(item.Title, item.Title);
            }
            foreach (T node in nodes)
            {
                List<object> cells = new List<object>();
                foreach (ItemClass item in node.GuiItems)
                {
                    cells.Add(item.ToGuiString());
                }
                // Rows.Add returns the new row's index. Storing the node in the row's Tag lets the
                // selection and remove handlers get it back.
                grid.Rows[grid.Rows.Add(cells.ToArray())].Tag = node;
            }
        }

        private void ShowSummaries(dclv_Session_Base session)
        {
            ShowRows(logsGridView, session.SummerList);
            ShowDetails();
        }

        /// <summary>
        /// The detail lines of the selected summary, at most MaxDetailLines of them.
        /// </summary>
        private void ShowDetails()
        {
            // When no row is current, or its Tag is not a summary, the detail list stays empty and
            // the detail grid is cleared.
            dclv_SummaryBase summary = logsGridView.CurrentRow == null ? null : logsGridView.CurrentRow.Tag as dclv_SummaryBase;
            List<dclv_DetailBase> details = new List<dclv_DetailBase>();
            if (summary != null)
            {
                // Keeps only the lines of the summary's session for which IsRelative returns true.
                details = ((dclv_Session_Base)summary.Parent).DetailList.FindAll(detail => detail.IsRelative(summary));
            }
            // For example, 70,000 matching lines shows the too-big message and keeps the first
            // 65,535.
            if (details.Count > MaxDetailLines)
            {
                SentinelMessage.Show(SntlMsgId.FailureTooBigFile);
                details.RemoveRange(MaxDetailLines, details.Count - MaxDetailLines);
            }
            ShowRows(detailsGridView, details);
        }

        private void logsGridView_SelectionChanged(object sender, EventArgs e)
        {
            ShowDetails();
        }

        private void removeSummaryMenuItem_Click(object sender, EventArgs e)
        {
            if (logsGridView.CurrentRow == null)
            {
                return;
            }
            dclv_SummaryBase summary = (dclv_SummaryBase)logsGridView.CurrentRow.Tag;
            // The session is read before the summary is removed, so the summaries can be redrawn
            // afterwards whether or not the remove succeeded.
            dclv_Session_Base session = (dclv_Session_Base)summary.Parent;
            Try(SntlMsgId.FailureRemove, summary.Remove);
            ShowSummaries(session);
        }

        private dclv_Collection SelectedCollection()
        {
            // Only collection nodes count; a selected category or session gives null.
            return logsTreeView.SelectedNode == null ? null : logsTreeView.SelectedNode.Tag as dclv_Collection;
        }

        private void renameCollectionMenuItem_Click(object sender, EventArgs e)
        {
            dclv_Collection collection = SelectedCollection();
            if (collection == null)
            {
                return;
            }
            NewFaveFileForm form = new NewFaveFileForm(collection.NameTag.ToString(), "Enter new Collection name.", null);
            // Every collection's name is added, the selected one included, so keeping the current
            // name, in any letter case, is refused as existing.
            foreach (dclv_Collection other in discoveryLogs.CollectionList)
            {
                form.ExistNames.Add(other.NameTag.ToString());
            }
            form.NoInputId = SntlMsgId.NoInputed_CollectionName;
            form.ExistId = SntlMsgId.Exist_CollectionName;
            form.InvalidId = SntlMsgId.InvalidChar_CollectionName;
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                Try(SntlMsgId.FailureOperation, () => collection.Rename(form.NewName));
                // The log tree is rebuilt from disk even when the rename failed.
                ShowLogs();
            }
        }

        private void removeCollectionMenuItem_Click(object sender, EventArgs e)
        {
            dclv_Collection collection = SelectedCollection();
            if (collection != null && SentinelMessage.ShowDeleteConfirmDialog(collection.NameTag.ToString()) == DialogResult.Yes)
            {
                // The collection is removed, and the log tree rebuilt, only after a Yes answer.
                Try(SntlMsgId.FailureRemove, collection.Remove);
                ShowLogs();
            }
        }

        #endregion
    }
}
