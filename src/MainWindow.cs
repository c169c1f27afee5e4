/*
 * Hosts a tabbed workspace in which every tab wraps a ViewControl page inside a Border and an
 * AdornerDecorator; getPageFromTab unwraps that chain, and searching, saving, closing and
 * selection handling all rely on it. Menu items and toolbar buttons open sections, and the detail
 * openers first reuse a tab whose section and subsection text match. Before opening an ID, the
 * detail openers refresh its LINQ to SQL table from the database and stop if the row is gone. The
 * selected page's isChanged drives Save, and a scan of every tab drives Save All. Closing a tab or
 * the window prompts while changes are unsaved, and a user switch shows the Login window as the
 * window closes.
 */
namespace PresetGUI
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Linq;
	using System.Diagnostics;
	using System.Drawing;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Runtime.CompilerServices;
	using System.Runtime.Versioning;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Data;
	using System.Windows.Documents;
	using System.Windows.Input;
	using System.Windows.Shapes;
	using System.Windows.Markup;
	using System.Collections.Generic;
	using System.Reflection;
	using System.IO;
	using PresetGUI.View;
	using PresetGUI.Controls;

	public partial class MainWindow : Window
	{
		/// <summary>
		/// Set only by switchUser around its Close() call; Window_Closing reads it to decide
		/// whether to clear the logged user and show the Login window.
		/// </summary>
		private bool switchSession = false;
		/// <summary>
		/// Counts nested setLoading(true) calls, so the window is re-enabled only when every caller
		/// has called setLoading(false).
		/// </summary>
		private int requested_loadings = 0;


        public MainWindow()
        {
            InitializeComponent();
            // Setting canSave to false turns off Save and its menu item but leaves Save All alone;
            // only checkCanSaveAll turns Save All off.
            canSave = false;
			canOpenReport = false;
			// The workspace stays hidden until openTabItem adds the first tab.
			tcWorkspace.Visibility = Visibility.Hidden;
			// CloseTabEvent bubbles up from any CloseableTabItem, whether its close button or
			// CloseCurrentTab raised it, and is routed to CloseTab(object, RoutedEventArgs).
			this.AddHandler(CloseableTabItem.CloseTabEvent, new RoutedEventHandler(this.CloseTab));
			this.StatusBarRefresh();
			// Both this call and StatusBarRefresh read App.loggedUser, so a user must be logged in
			// before the window is built.
			this.applyPermission();
        }

		/// <summary>
		/// Turns off every guarded button and menu pair, then turns pairs back on for each
		/// permission of the user's group; an ID matching no case changes nothing, and duplicates
		/// do no harm. UsersGroups enables both Users and Groups.
		/// </summary>
		private void applyPermission() {
			btnCurves.IsEnabled = false;
			mniCurves.IsEnabled = false;

			btnJobs.IsEnabled = false;
			mniJobs.IsEnabled = false;

			btnPressMachine.IsEnabled = false;
			mniPressMachine.IsEnabled = false;

			btnSystemParam.IsEnabled = false;
			mniSystemParam.IsEnabled = false;

			btnUsers.IsEnabled = false;
			mniUsers.IsEnabled = false;

			btnGroups.IsEnabled = false;
			mniGroups.IsEnabled = false;

			foreach (tbGroupsPermissions permission in App.loggedUser.tbGroups.tbGroupsPermissions) {
				switch((App.Permissions)permission.tbPermissions.permissionID) {
					case App.Permissions.Curves:
						btnCurves.IsEnabled = true;
						mniCurves.IsEnabled = true;

						break;

					case App.Permissions.Jobs:
						btnJobs.IsEnabled = true;
						mniJobs.IsEnabled = true;

						break;

					case App.Permissions.PressMachine:
						btnPressMachine.IsEnabled = true;
						mniPressMachine.IsEnabled = true;

						break;

					case App.Permissions.SystemParameters:
						btnSystemParam.IsEnabled = true;
						mniSystemParam.IsEnabled = true;

						break;

					case App.Permissions.UsersGroups:
						btnUsers.IsEnabled = true;
						mniUsers.IsEnabled = true;
						btnGroups.IsEnabled = true;
						mniGroups.IsEnabled = true;

						break;
				}
			}
		}
		//TAB UTILITIES
		#region TAB UTILITIES
		public void CloseCurrentTab()
		{
			// Raising the routed event sends the request through the same handler as the tab's
			// close button, so forceClose is false and unsaved changes still prompt.
			if (tcWorkspace.SelectedItem != null)
			{
				CloseableTabItem currentTab = tcWorkspace.SelectedItem as CloseableTabItem;
				if (currentTab != null) currentTab.RaiseEvent(new RoutedEventArgs(CloseableTabItem.CloseTabEvent));
			}
		}

		private void CloseTab(object source, RoutedEventArgs args)
		{
			// When the source is not a CloseableTabItem, the cast gives null and the private
			// overload does nothing.
			this.CloseTab(args.Source as CloseableTabItem, false);
		}

		public void CloseTab(App.Sections section, string subsection, bool forceClose)
		{
			// With no matching tab the search returns null, so closing a section that is not open
			// is a no-op.
			this.CloseTab(searchExistingSectionTab(section, subsection) as CloseableTabItem, forceClose);
		}

		private void CloseTab(CloseableTabItem tabItem, bool forceClose)
		{
			if (tabItem != null)
			{
				ViewControl current = this.getPageFromTab(tabItem);
				bool close = false;

				//check current state: if not savable
				if (current.isChanged && !forceClose)
				{
					//ask for confirmation
					switch (MessageBox.Show(Utils.getLoc("txtTab_AlertClose"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNoCancel))
					{
						//SAVE ...then close
						case MessageBoxResult.Yes:
							
							//save failed: not closing
							this.saveViewControl(current);
							// saveViewControl leaves isChanged true when the page has errors or
							// saveChanges fails; the tab then stays open and is selected so the
							// problem shows. Cancel leaves close false.
							if (!current.isChanged) close = true;
							else tcWorkspace.SelectedItem = tabItem;
							break;

						//NO SAVE, close!
						case MessageBoxResult.No:
							// Edits are discarded before doActionsOnExit runs on the page.
							current.cancelChanges();
							close = true;

							break;

					}
				}
				else {
					//SAVED SECTION fast close it
					close = true;
				}

				if (close)
				{
					// pos is the selected index before removal. Closing the selected tab at index
					// 2 of 4 leaves SelectedIndex at -1, and the code then selects Items[1];
					// closing a tab that isn't selected keeps the current selection.
					int pos = tcWorkspace.SelectedIndex;

					current.doActionsOnExit();
					// The page tree is detached from the tab before the tab is removed, and a full
					// collection is then requested.
					tabItem.Content = null;
					tcWorkspace.Items.Remove(tabItem);

					GC.Collect();

					//if tabs are terminated: close tcWorkspace and shows empty page
					if (tcWorkspace.Items.Count == 0)
					{
						tcWorkspace.Visibility = Visibility.Hidden;
						// With no tabs left, the empty page shows again and Save is turned off.
						btnSave.IsEnabled = false;
					}
					else
					{
						if (tcWorkspace.SelectedIndex == -1)
						{
							//selects the following tab or the last one
							if (pos == 0) tcWorkspace.SelectedItem = tcWorkspace.Items[0];
							else tcWorkspace.SelectedItem = tcWorkspace.Items[--pos];
						}
					}
					// Save All is recomputed from the tabs that remain, since the closed tab may
					// have been the only changed one.
					this.checkCanSaveAll();

				}
			}
		}
		#endregion

		#region MAINWINDOW EVENTS
		private void newConnection(object sender, RoutedEventArgs e)
		{
			// Starts another instance of the running executable as a separate process; this window
			// is not affected.
			Assembly curAssembly = Assembly.GetEntryAssembly();
			string appPath = System.IO.Path.GetFullPath(curAssembly.Location);

			Process.Start(appPath);
		}

		private void switchUser(object sender, RoutedEventArgs e)
		{
			//ask for confirmation
			bool doSwitch = MessageBox.Show(Utils.getLoc("txtMn_AlertSwitchUser"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo) == MessageBoxResult.Yes;
			if (doSwitch)
			{
				// The flag must be true while Close() runs, because Window_Closing reads it.
				switchSession = true;
				this.Close();
				// A close cancelled at the unsaved-changes prompt must not make a later exit a switch.
				switchSession = false;
			}
		}

		private void exitMainApp(object sender, ExecutedRoutedEventArgs e)
		{
			this.Close();
		}

		private void openTabFromMenu(object sender, RoutedEventArgs e)
		{
			// While a dialog layer is shown, tab actions are blocked and the dialog shakes
			// instead.
			if (this.DialogLayer.IsVisible)
			{
				this.DialogLayer.shakeMe();
				return;
			}

			String tag = string.Empty;
			App.Sections section = 0;
			ViewControl selectedPage = null;
			CloseableTabItem tabItemSelected = null;

			MenuItem mniClicked = e.Source as MenuItem;
			if (mniClicked != null)
			{
				// The clicked control's Name is the switch key, so a menu item and its toolbar
				// button share one case. An unknown name leaves selectedPage null, and openTabItem
				// ignores it.
				tag = mniClicked.Name;
			}
			else
			{
				Button btnClicked = e.Source as Button;
				if (btnClicked != null) {
					tag = btnClicked.Name;
				}
			}

			switch (tag)
			{
				case "mniPreferences":
					section = App.Sections.Preferences;
					// List sections use an empty subsection, so this search finds the one tab of
					// that section if it is open.
					tabItemSelected = this.searchExistingSectionTab(section) as CloseableTabItem;
					if (tabItemSelected == null) selectedPage = new PresetGUI.View.VcPreferences();
					break;

				case "btnJobs" :
				case "mniJobs":
					section = App.Sections.Jobs;
					tabItemSelected = this.searchExistingSectionTab(section) as CloseableTabItem;
					if (tabItemSelected == null) selectedPage = new PresetGUI.View.VcJobsList();
					break;

				case "btnCurves":
				case "mniCurves":
					section = App.Sections.Curves;
					tabItemSelected = this.searchExistingSectionTab(section) as CloseableTabItem;
					if (tabItemSelected == null) selectedPage = new PresetGUI.View.VcCurvesList();
					break;

				case "btnSystemParam":
				case "mniSystemParam":
					section = App.Sections.SystemParameters;
					tabItemSelected = this.searchExistingSectionTab(section) as CloseableTabItem;
					if (tabItemSelected == null) selectedPage = new PresetGUI.View.VcSysParam();
					break;

				case "btnPressMachine":
				case "mniPressMachine":
					section = App.Sections.PressMachine;
					tabItemSelected = this.searchExistingSectionTab(section) as CloseableTabItem;
					if (tabItemSelected == null) selectedPage = new PresetGUI.View.VcPressMachine();
					break;

				case "btnUsers":
				case "mniUsers":
					section = App.Sections.Users;
					tabItemSelected = this.searchExistingSectionTab(section) as CloseableTabItem;
					if (tabItemSelected == null) selectedPage = new PresetGUI.View.VcUsersList();
					break;

				case "btnGroups":
				case "mniGroups":
					section = App.Sections.Groups;
					tabItemSelected = this.searchExistingSectionTab(section) as CloseableTabItem;
					if (tabItemSelected == null) selectedPage = new PresetGUI.View.VcGroupsList();
					break;
			}


			// An existing tab is brought forward instead of opening a second page for the same
			// section.
			if (tabItemSelected != null)
			{
				tcWorkspace.SelectedItem = tabItemSelected;
				tcWorkspace.Visibility = Visibility.Visible;
			}
			else {
				this.openTabItem(selectedPage);
			}
		}

		/// <summary>
		/// Reads only btnSave. Setting true also turns on Save All, because a page with changes
		/// means at least one unsaved tab.
		/// </summary>
		public bool canSave
		{
			get
			{
				return btnSave.IsEnabled;
			}
			set
			{
				btnSave.IsEnabled = value;
				mniSave.IsEnabled = value;
				if (value) btnSaveAll.IsEnabled = true;
			}
		}

		/// <summary>
		/// Reflects btnSaveAll, which checkCanSaveAll keeps true while any tab has changes;
		/// Window_Closing uses it to decide whether to prompt.
		/// </summary>
		public bool canSaveAll
		{
			get
			{
				return btnSaveAll.IsEnabled;
			}
		}

		public bool canOpenReport
		{
			get
			{
				return btnReports.IsEnabled;
			}
			set
			{
				btnReports.IsEnabled = value;
				mniReport.IsEnabled = value;
			}
		}

		/// <summary>
		/// A null page is ignored. The new tab is added last and selected, which raises
		/// SelectionChanged and updates Save and Report for it.
		/// </summary>
		private void openTabItem(ViewControl page)
		{
			if (this.DialogLayer.IsVisible)
			{
				this.DialogLayer.shakeMe();
				return;
			}

			if (page != null) {
				CloseableTabItem newTabItem = createNewTab(page);

				//add to tabs list
				tcWorkspace.Items.Add(newTabItem);
				//then select and show
				tcWorkspace.SelectedItem = newTabItem;
				tcWorkspace.Visibility = Visibility.Visible;
			}
		}

		/// <summary>
		/// An ID of 0 means a new curve: there is no existence check and no tab reuse, so each call
		/// opens a fresh tab.
		/// </summary>
		public void openTabCurveDetail(int profileID)
		{
			if (this.DialogLayer.IsVisible)
			{
				this.DialogLayer.shakeMe();
				return;
			}

			if (profileID > 0)
			{
				// OverwriteCurrentValues reloads the table from the database, so a profile deleted
				// from another computer no longer counts.
				App.db.Refresh(RefreshMode.OverwriteCurrentValues, App.db.tbCurveProfile);
				//check if existing: (was updated on this computer) check if not modified (was deleted from another computer)
				if (App.db.tbCurveProfile.Where(o => (o.curveProfID == profileID)).Count() == 0)
				{
					System.Windows.MessageBox.Show(Utils.getLoc("txtMn_ElementNotExisting"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
					return;
				}
			}

			CloseableTabItem targetTab = null;
			// Reuse requires a CurvesModify tab whose subsection is the ID text, for example "42".
			if (profileID > 0) targetTab = searchExistingSectionTab(App.Sections.CurvesModify, profileID.ToString()) as CloseableTabItem;
			if (targetTab != null)
			{
				tcWorkspace.SelectedItem = targetTab;
				tcWorkspace.Visibility = Visibility.Visible;
			}
			else
			{
				var VcModify = new PresetGUI.View.VcCurvesModify(profileID);
				this.openTabItem(VcModify);
			}
		}

		public void openTabCurveDetail() {
			this.openTabCurveDetail(0);
		}

		/// <summary>
		/// Same flow as openTabCurveDetail, applied to tbJobs and JobModify tabs; 0 opens a new
		/// job.
		/// </summary>
		public void openTabJobDetail(int jobID)
		{
			if (this.DialogLayer.IsVisible)
			{
				this.DialogLayer.shakeMe();
				return;
			}

			if (jobID > 0)
			{
				App.db.Refresh(RefreshMode.OverwriteCurrentValues, App.db.tbJobs);

				if (App.db.tbJobs.Where(o => (o.jobID == jobID)).Count() == 0)
				{
					System.Windows.MessageBox.Show(Utils.getLoc("txtMn_ElementNotExisting"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
					return;
				}
			}

			CloseableTabItem targetTab = null;
			if (jobID > 0) targetTab = searchExistingSectionTab(App.Sections.JobModify, jobID.ToString()) as CloseableTabItem;
			if (targetTab != null)
			{
				tcWorkspace.SelectedItem = targetTab;
				tcWorkspace.Visibility = Visibility.Visible;
			}
			else
			{
				var VcModify = new PresetGUI.View.VcJobsModify(jobID);
				this.openTabItem(VcModify);
			}
		}

		public void openTabJobDetail() {
			this.openTabJobDetail(0);
		}

		/// <summary>
		/// Same flow again for JobReport tabs. showReport can pass 0, which skips the existence
		/// check and reuse and opens a report page with ID 0.
		/// </summary>
		public void openTabJobReport(int jobID) {
			if (this.DialogLayer.IsVisible)
			{
				this.DialogLayer.shakeMe();
				return;
			}

			if (jobID > 0)
			{
				App.db.Refresh(RefreshMode.OverwriteCurrentValues, App.db.tbJobs);

				if (App.db.tbJobs.Where(o => (o.jobID == jobID)).Count() == 0)
				{
					System.Windows.MessageBox.Show(Utils.getLoc("txtMn_ElementNotExisting"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
					return;
				}
			}

			CloseableTabItem targetTab = null;
			if (jobID > 0) targetTab = searchExistingSectionTab(App.Sections.JobReport, jobID.ToString()) as CloseableTabItem;
			if (targetTab != null)
			{
				tcWorkspace.SelectedItem = targetTab;
				tcWorkspace.Visibility = Visibility.Visible;
			}
			else
			{
				var VcReport = new PresetGUI.View.VcJobsReports(jobID);
				this.openTabItem(VcReport);
			}

		}

		public void openTabFileDetail(long fileID, int scanProfileID) {
			if (this.DialogLayer.IsVisible)
			{
				this.DialogLayer.shakeMe();
				return;
			}

			// With a scan profile, the file and profile pair must exist in tbScanResumes.
			// Otherwise, including a negative profile ID, only the file must exist in tbScanFiles.
			if (scanProfileID > 0)
			{
				App.db.Refresh(RefreshMode.OverwriteCurrentValues, App.db.tbScanResumes);

				if (App.db.tbScanResumes.Where(o => (o.fileID == fileID && o.tbScanProfiles.profileID == scanProfileID)).Count() == 0)
				{
					System.Windows.MessageBox.Show(Utils.getLoc("txtMn_ElementNotExisting"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
					return;
				}
			}
			else {

				App.db.Refresh(RefreshMode.OverwriteCurrentValues, App.db.tbScanFiles);

				if (App.db.tbScanFiles.Where(o => (o.fileID == fileID)).Count() == 0)
				{
					System.Windows.MessageBox.Show(Utils.getLoc("txtMn_ElementNotExisting"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
					return;
				}
			}


			CloseableTabItem targetTab = null;
			// The reuse key joins both IDs: file 15 with profile 3 gives "15_3", and with no
			// profile gives "15_0".
			if (fileID > 0) targetTab = searchExistingSectionTab(App.Sections.FileDetail, fileID.ToString() + "_" + scanProfileID.ToString()) as CloseableTabItem;
			if (targetTab != null)
			{
				tcWorkspace.SelectedItem = targetTab;
				tcWorkspace.Visibility = Visibility.Visible;
			}
			else
			{
				var VcModify = new PresetGUI.View.VcFilesModify(fileID, scanProfileID);
				this.openTabItem(VcModify);
			}
		}

		public void openTabFileDetail(long fileID)
		{
			this.openTabFileDetail(fileID, 0);
		}

		private object searchExistingSectionTab(App.Sections section)
		{
			return this.searchExistingSectionTab(section, string.Empty);
		}

		/// <summary>
		/// Scans tabs in order and returns the first match; items that aren't wrapped pages give a
		/// null page and are skipped.
		/// </summary>
		private object searchExistingSectionTab(App.Sections section, string subsection)
		{
			ViewControl cPage;
			foreach (object tabItem in tcWorkspace.Items)
			{
				cPage = this.getPageFromTab(tabItem);
				if (cPage != null && cPage.section == section && cPage.subsection == subsection) return tabItem;
			}
			return null;
		}

		public CloseableTabItem createNewTab(ViewControl objPage)
		{
			//AdornerDecorator is need for adorning errors
			AdornerDecorator sContent = new AdornerDecorator()
			{
				Child = objPage
			};

			// getPageFromTab unwraps exactly this Border, AdornerDecorator and page nesting;
			// changing it here breaks search, save, close and selection handling.
			Border sBorder = new Border
			{
				Child = sContent
			};
			
            // Create the TabItem holding the page.
            CloseableTabItem childItem = new CloseableTabItem
            {
                Content = sBorder
            };

            // Bind the Header and the Icon to the page.
			Binding bTitle = new Binding("Title");
			// The binding source is the page itself, so the tab header follows the page's Title
			// and Icon whenever they change.
			bTitle.Source = objPage;
			bTitle.Mode = BindingMode.OneWay;
			bTitle.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
			childItem.SetBinding(HeaderedContentControl.HeaderProperty, bTitle);

			Binding bIcon = new Binding("Icon");
			bIcon.Source = objPage;
			bIcon.Mode = BindingMode.OneWay;
			bIcon.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
			childItem.SetBinding(CloseableTabItem.IconImageProperty, bIcon);

			return childItem;
		}
		#endregion

		#region OTHERS

		private void showAbout(object sender, RoutedEventArgs e)
		{
			Utils.showAsPopup(new WPFAboutBox1(this));
		}


		//DO SAVE ACITONS / FUNCTIONS
		private void doSave(object sender, RoutedEventArgs e)
		{
			if (this.DialogLayer.IsVisible)
			{
				this.DialogLayer.shakeMe();
				return;
			}

			// No selection gives a null page, and saveViewControl ignores it.
			this.saveViewControl(getPageFromTab(this.tcWorkspace.SelectedItem));
		}

		private void showReport(object sender, RoutedEventArgs e)
		{
			if (this.DialogLayer.IsVisible)
			{
				this.DialogLayer.shakeMe();
				return;
			}

			this.showReport(getPageFromTab(this.tcWorkspace.SelectedItem));
		}
		/// <summary>
		/// Only JobModify pages open a report. Their subsection is parsed as the job ID; text that
		/// doesn't parse gives 0.
		/// </summary>
		private void showReport(PresetGUI.Controls.ViewControl element)
		{
			if (element != null)
			{
				switch (element.section)
				{
					case App.Sections.JobModify:
						int ID = 0;
						int.TryParse(element.subsection, out ID);
						this.openTabJobReport(ID);

						break;

					default:
						break;


				}
			}
		}

		/// <summary>
		/// Selects each changed tab before saving it, so the tab in question is visible. The loop
		/// stops at the first tab with errors or a failed save and leaves it selected. With A
		/// changed, B changed with errors and C changed, A is saved, B shows the message and C is
		/// not reached.
		/// </summary>
		private void doSaveAll(object sender, RoutedEventArgs e)
		{
			if (this.DialogLayer.IsVisible)
			{
				this.DialogLayer.shakeMe();
				return;
			}

			//foreach tab if not saved do it
			object selected = this.tcWorkspace.SelectedItem;
			ViewControl page;
			foreach (object tabItem in this.tcWorkspace.Items)
			{
				page = getPageFromTab(tabItem);

				if (page != null)
				{
					if (page.isChanged)
					{

                        if (page.hasErrors)
                        {
                            System.Windows.MessageBox.Show(Utils.getLoc("txtMn_CheckErrors"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
							selected = tabItem;
							break;
                        }
                        else
                        {
							tcWorkspace.SelectedItem = tabItem;
							if (!page.saveChanges())
							{
								selected = tabItem;
								break;
							}
                        }
					}
				}

			}

			// If every save succeeded, the tab that was selected before is selected again.
			tcWorkspace.SelectedItem = selected;
			// Selecting the tab that is already selected raises no SelectionChanged.
			page = getPageFromTab(selected);
			// Save is refreshed by hand because no SelectionChanged is raised here.
			if (page != null) this.canSave = page.isChanged;
			this.checkCanSaveAll();
		}

		/// <summary>
		/// Does nothing for a null or unchanged page. With errors it shows a message and doesn't
		/// save. The save runs between a paired setLoading(true) and setLoading(false), and only a
		/// successful save turns Save off and recomputes Save All.
		/// </summary>
		private void saveViewControl(ViewControl element)
		{
			if (element != null)
			{
				if (element.isChanged)
				{
					if (element.hasErrors)
					{
						System.Windows.MessageBox.Show(Utils.getLoc("txtMn_CheckErrors"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
					}
					else
					{
						this.setLoading(true);
						if (element.saveChanges()) {
							this.canSave = false;
							this.checkCanSaveAll();
						}
						this.setLoading(false);
					}
				}
			}
		}

		/// <summary>
		/// Returns null for null input or for any item that lacks the exact Border,
		/// AdornerDecorator and page chain built by createNewTab.
		/// </summary>
		private ViewControl getPageFromTab(Object tabItem)
		{
			CloseableTabItem castedTab = tabItem as CloseableTabItem;
			if (castedTab != null)
			{
				Border Content = castedTab.Content as Border;
				if (Content != null)
				{
					AdornerDecorator child = Content.Child as AdornerDecorator;
					if (child != null)
					{
						ViewControl page = child.Child as ViewControl;
						if (page != null)
						{
							return page;
						}
					}
				}
			}

			return null;
		}

		private CloseableTabItem getTabFromPage(ViewControl page)
		{
			// Compares by reference and returns null when the page is in no tab.
			foreach (CloseableTabItem tabItem in tcWorkspace.Items) {
				if (this.getPageFromTab(tabItem) == page)
				{
					return tabItem;
				}
			}
			
			return null;
		}

		/// <summary>
		/// Stops at the first changed page; with no tabs, Save All ends up turned off.
		/// </summary>
		private void checkCanSaveAll()
		{
			Boolean checkCanSaveAll = false;
			ViewControl cntrl = null;

			foreach (Object tab in tcWorkspace.Items)
			{
				cntrl = this.getPageFromTab(tab);
				if (cntrl != null)
				{
					if (cntrl.isChanged)
					{
						//buttons of MainWindow
						checkCanSaveAll = true;
						break;
					}
				}
			}

			//set buttons
			btnSaveAll.IsEnabled = checkCanSaveAll;
		}

		/// <summary>
		/// Items that aren't tabs, such as selections bubbling up from a control inside a page,
		/// cast to null and fall back to the workspace's selected tab. With no tab selected, the
		/// buttons stay as they are.
		/// </summary>
		private void tcWorkspace_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			TabItem selectedTab = null;
			//if the triggered tab is into the tabControl...show options about saving
			if (e.AddedItems.Count > 0)
			{
				try
				{
					selectedTab = e.AddedItems[0] as CloseableTabItem;
				}
				catch (Exception) { }
			}

			#region Fallback to the selected tab
			//added for a bug: when show report from existing report e.AddedItems.Count=0...in this case
			//it has to take the right tabReport
			if (selectedTab == null)
			{
				try
				{
					selectedTab = tcWorkspace.SelectedItem as CloseableTabItem;
				}
				catch (Exception) { }
			}
			#endregion

			//update the save and report options for the selected tab
			if (selectedTab != null)
			{
				ViewControl selectedPage = this.getPageFromTab(selectedTab);
				if (selectedPage != null)
				{
					canSave = selectedPage.isChanged;
					canOpenReport = selectedPage.hasReport;
				}
				else
				{
					canSave = false;
					canOpenReport = false;
				}
			}
		}


		/// <summary>
		/// Prompts only while some tab has unsaved changes; No closes without saving and Cancel
		/// keeps the window open.
		/// </summary>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			if (canSaveAll)
			{
				switch (MessageBox.Show(Utils.getLoc("txtTab_AppAlertClose"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNoCancel))
				{
					case MessageBoxResult.Yes:
						//if there's popup active: lose change and close it
						ViewControl dialog = this.DialogLayer.currentContent as ViewControl;
						if (dialog != null && this.DialogLayer.IsVisible) {
							dialog.cancelChanges();
							this.DialogLayer.CloseDialog(false);
						}
						// Raising the click runs the Save All button's handlers as if the user had
						// clicked it.
						this.btnSaveAll.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ButtonBase.ClickEvent));

						//if some changes were lost...don't close window!!
						if (this.canSaveAll) e.Cancel = true;
						break;
					case MessageBoxResult.No:

						break;
					case MessageBoxResult.Cancel:
						e.Cancel = true;
						break;
				}
			}

			// Tabs closed earlier already ran doActionsOnExit in CloseTab; this loop covers the
			// tabs still open.
			if (!e.Cancel) {
				//run the exit actions of every tab
				foreach (object tabItem in this.tcWorkspace.Items)
				{
					ViewControl page = this.getPageFromTab(tabItem);
					if (page != null) page.doActionsOnExit();
				}

				// The Login window is made the application's main window and shown while this one
				// finishes closing.
				if (switchSession) {
					App.loggedUser = null;
					Application.Current.MainWindow = new Login();
					Application.Current.MainWindow.Show();
				}
			}
		}
		#endregion

		public void StatusBarRefresh()
		{
			// Needs a non-null App.loggedUser; the text is the localized prefix followed by the
			// user's name.
			this.sbStatus.Content = Utils.getLoc("txtMn_Connected") + App.loggedUser.name;
		}

		/// <summary>
		/// Calls must come in pairs. Two true calls followed by one false leave the counter at 1,
		/// so the overlay stays visible and the window stays disabled until the second false brings
		/// it back to 0.
		/// </summary>
		public void setLoading(Boolean mode)
		{
			if (mode)
			{
				this.requested_loadings++;

				this.loading.Visibility = System.Windows.Visibility.Visible;
				this.IsEnabled = false;
			}
			else
			{
				this.requested_loadings--;
				if (this.requested_loadings == 0)
				{
					this.loading.Visibility = System.Windows.Visibility.Hidden;
					this.IsEnabled = true;
				}
			}
		}
	}
}
