using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.IO;
using System.Threading;
using PresetGUI.Controls;
using System.Globalization;
using System.ComponentModel;
using System.Data.Linq;

namespace PresetGUI.View
{
    /// <summary>
    /// Interaction logic for VcJobsModify.xaml
    /// </summary>
    public partial class VcJobsModify : ViewControl
    {
        private const int MIN_SECONDS_REFRESH = 60;
        // Modifica
        private tbJobs jobEdit;
        private System.Windows.Forms.Timer timerPageRefresh;
        private DateTime pageLastRefresh;
        private List<PageRow> pageList;
        private Dictionary<int, Microsoft.Windows.Controls.DataGridTextColumn> sectionColumns = new Dictionary<int, Microsoft.Windows.Controls.DataGridTextColumn>();
        private bool doRefresh;
        private BackgroundWorker bgPages = new BackgroundWorker();

        /// <summary>
        /// Editor of jobs.
        /// </summary>
        /// <param name="jobID">Id of the job, if zero it is a new job.</param>
        public VcJobsModify(int jobID)
        {
            InitializeComponent();
            // Section the columns for tower
            loadSectionColumns();
            // Load icon
            this.Icon = new System.Windows.Controls.Image { Source = new BitmapImage(new System.Uri(@"/PresetGUI;component/Resources/Images/icons/job.png", System.UriKind.Relative)) };
            // Keep init section
            this.section = App.Sections.JobModify;
            // init jobedit null if none change if yes load
            this.jobEdit = null;
            // Initialize timer to update information
            this.timerPageRefresh = new System.Windows.Forms.Timer();
            this.pageLastRefresh = DateTime.Now;
            this.pageList = new List<PageRow>();

            // Check if job exists
            IQueryable<tbJobs> itJobs = db.tbJobs.Where(e => e.jobID == jobID);
            // Get job or new job
            if (itJobs.Count() > 0)
            {
                // Exists
                this.jobEdit = itJobs.First();
                Title = Utils.getLoc("txtTab_Jobs") + ": " + Utils.getLoc("txtTab_Job") + "_" + jobEdit.jobID;
                this.subsection = this.jobEdit.jobID.ToString();
            }
            else
            {
                // New
                Title = Utils.getLoc("txtTab_Jobs") + ": " + Utils.getLoc("txtTab_New");
                // A new job starts as a draft with subproduct 1 and today's date. It is not
                // inserted until saveViewChanges sees the draft status.
                this.jobEdit = new tbJobs
                {
                    statusID = (int)App.JobStatus.New, //Non confirmed, configurable
                    subproduct = 1, // Simple
                    tbJobsStatus = db.tbJobsStatus.Where(s => s.statusID == (int)App.JobStatus.New).First(),
                    date = DateTime.Now.Date,
                };
                // The new job is marked changed so the view offers to save it even before any
                // edit.
                this.fieldChanged();
            }
            // This WinForms timer ticks on the UI thread every 30 s. It only redraws from pageList
            // and never reloads data.
            this.timerPageRefresh.Interval = 30000;
            this.timerPageRefresh.Tick += timerUpdatePages_Tick;
            int interval = 60000;
            // The refresh interval defaults to 60000 ms. A wait_time of at least
            // MIN_SECONDS_REFRESH seconds replaces it: for example, 90 gives 90000 ms. Smaller
            // values are ignored.
            if (db.tbScanParams.Count() > 0)
            {
                tbScanParams scanParams = db.tbScanParams.First();
                if (scanParams.wait_time >= MIN_SECONDS_REFRESH)
                    interval = scanParams.wait_time * 1000;
            }
            this.bgPages.WorkerReportsProgress = true;
            this.bgPages.WorkerSupportsCancellation = true;

            // Load table information
            bgPages.DoWork += new DoWorkEventHandler(delegate(object s, DoWorkEventArgs args)
            {
                // CancelAsync only sets CancellationPending. The loop sees it after the current
                // sleep ends, so the worker can outlive the view by up to one interval.
                while (!bgPages.CancellationPending)
                {
                    System.Threading.Thread.Sleep(interval);
                    // doRefresh is true only while the control is loaded, so a hidden tab keeps
                    // sleeping without querying.
                    if (doRefresh)
                    {
                        // refreshCollection runs on the worker thread with its own data context.
                        // ReportProgress then hands the redraw to the thread that created the
                        // worker, which is the UI thread here.
                        this.refreshCollection();
                        bgPages.ReportProgress(0);
                    }
                }
            });
            bgPages.ProgressChanged += new ProgressChangedEventHandler(delegate(object s, ProgressChangedEventArgs args)
            {
                refreshPages();
            });

            // Bind data to configuration form
            this.BindDataToEditForm();
            // Change the enable disable fields
            this.changeAccessForm();
            // Reload dataGrid
            this.refreshDataGridTower();
        }

        /// <summary>
        /// Editor of jobs.
        /// </summary>
        public VcJobsModify() : this(0) { }

        /// <summary>
        /// Load columns to an array with 16 item.
        /// </summary>
        private void loadSectionColumns()
        {
            // The keys 0 to 15 line up with the sect0 to sect15 bindings and with the section
            // numbers stored on tower sections.
            sectionColumns.Add(0, colSection0);
            sectionColumns.Add(1, colSection1);
            sectionColumns.Add(2, colSection2);
            sectionColumns.Add(3, colSection3);
            sectionColumns.Add(4, colSection4);
            sectionColumns.Add(5, colSection5);
            sectionColumns.Add(6, colSection6);
            sectionColumns.Add(7, colSection7);
            sectionColumns.Add(8, colSection8);
            sectionColumns.Add(9, colSection9);
            sectionColumns.Add(10, colSection10);
            sectionColumns.Add(11, colSection11);
            sectionColumns.Add(12, colSection12);
            sectionColumns.Add(13, colSection13);
            sectionColumns.Add(14, colSection14);
            sectionColumns.Add(15, colSection15);
            // Set Name of column
            for (int i = 0; i < sectionColumns.Count; i++)
                sectionColumns[i].Header = Utils.getLoc("txtJb_Section") + " " + Utils.getSectionAlias(i);
        }

        public override void doActionsOnExit()
        {
            // Stopping here only flags the loop. The worker stops after its current sleep.
            bgPages.CancelAsync();
            base.doActionsOnExit();
        }

        /// <summary>
        /// Change the access depending of the status.
        /// 1. Creating (Available confirmed or printing)
        /// 2. Confirmed (Available printing or cancel)
        /// 3. Printing (Only able to cancel)
        /// 4. Cancelled (Nothing to do)
        /// </summary>
        private void changeAccessForm()
        {
            // The combo's keys are status entities. Entries 2 and 3 begin with a blank status that
            // is not in the database, and saveViewChanges treats it as "no change". For a draft
            // the first entry is Confirmed, so SelectedIndex 0 preselects it.
            Dictionary<tbJobsStatus, String> dicStatus = new Dictionary<tbJobsStatus, string>();
            tbJobsStatus statusLog = null;
            switch (jobEdit.statusID) // Job Status
            {
                // Status 1 is draft. Everything is editable, and the only next states offered are
                // confirmed and printing.
                case 1:
                    // Confirmed
                    statusLog = db.tbJobsStatus.Where(s => s.statusID == 2).First();
                    dicStatus.Add(statusLog, Utils.getLoc(statusLog.langResName));
                    // Printing
                    statusLog = db.tbJobsStatus.Where(s => s.statusID == 3).First();
                    dicStatus.Add(statusLog, Utils.getLoc(statusLog.langResName));
                    // Enabled all fields
                    tabPageMan.IsEnabled = false;
                    gbStatus.IsEnabled = true;
                    gbPublication.IsEnabled = true;
                    gbPressMachine.IsEnabled = true;
                    gbProfile.IsEnabled = true;
                    // Stop timer to refresh pages
                    timerPageRefresh.Enabled = false;
                    // report list enabled?
                    hasReport = false;
                    // Stop bg refresh pages
                    this.bgPages.CancelAsync();
                    break;
                // Status 2 is confirmed. The publication is locked because it was checked for
                // duplicates when the job was confirmed.
                case 2:
                    // Confirmed can be modified job and cancel this job
                    dicStatus.Add(new tbJobsStatus(), String.Empty);
                    // Printing
                    statusLog = db.tbJobsStatus.Where(s => s.statusID == 3).First();
                    dicStatus.Add(statusLog, Utils.getLoc(statusLog.langResName));
                    // Cancel
                    statusLog = db.tbJobsStatus.Where(s => s.statusID == (int)App.JobStatus.Canceled).First();
                    dicStatus.Add(statusLog, Utils.getLoc(statusLog.langResName));
                    // Enabled fields
                    tabPageMan.IsEnabled = false;
                    gbStatus.IsEnabled = true;
                    gbPublication.IsEnabled = false;
                    gbPressMachine.IsEnabled = true;
                    gbProfile.IsEnabled = true;
                    // Stop timer to refresh pages
                    timerPageRefresh.Enabled = false;
                    // report list enabled?
                    hasReport = false;
                    // Stop bg refresh pages
                    this.bgPages.CancelAsync();
                    break;
                // Status 3 is printing. Only the Pages tab and the status box stay usable, and
                // page monitoring is started.
                case 3:
                    // Printing can be cancelled
                    dicStatus.Add(new tbJobsStatus(), String.Empty);
                    // Cancel
                    statusLog = db.tbJobsStatus.Where(s => s.statusID == (int)App.JobStatus.Canceled).First();
                    dicStatus.Add(statusLog, Utils.getLoc(statusLog.langResName));
                    // Enabled/Disabled fields
                    tabPageMan.IsEnabled = true;
                    gbStatus.IsEnabled = true;
                    gbPublication.IsEnabled = false;
                    gbPressMachine.IsEnabled = false;
                    gbProfile.IsEnabled = false;
                    // Start timer for pages
                    timerPageRefresh.Enabled = true;
                    // One load is started right away, so the Pages tab does not wait a full
                    // interval for its first data.
                    this.doAsyncRefreshCollection();
                    // report list enabled?
                    hasReport = true;
                    // Start bg refresh pages
                    this.bgPages.RunWorkerAsync();
                    break;
                // Cancelled, or any unknown status. The list is empty and every group is disabled.
                default:
                    // Disable fields
                    tabPageMan.IsEnabled = false;
                    gbStatus.IsEnabled = false;
                    gbPublication.IsEnabled = false;
                    gbPressMachine.IsEnabled = false;
                    gbProfile.IsEnabled = false;
                    // Stop timer to refresh pages
                    timerPageRefresh.Enabled = false;
                    // report list enabled?
                    hasReport = false;
                    // Stop bg refresh pages
                    this.bgPages.CancelAsync();
                    break;
            }
            // Bind information status and combo status
            this.txtStatusCurrent.Text = Utils.getLoc(jobEdit.tbJobsStatus.langResName);
            // The source is cleared first so the combo rebuilds even when handed a new dictionary
            // of the same shape.
            this.cbNewStatus.ItemsSource = null;
            this.cbNewStatus.ItemsSource = dicStatus;

            // Select empty value
            cbNewStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Bind all the data to form. 
        /// </summary>
        private void BindDataToEditForm()
        {
            this.bindTabConfiguration();
        }

        /// <summary>
        /// Save the changes changing the status job.
        /// </summary>
        /// <returns>True if saved.</returns>
        protected override bool saveViewChanges()
        {
            bool ret = true;
            bool changeToPrinting = false;
            // This flag is read before the status changes. It decides whether the job row must be
            // inserted rather than updated.
            bool lastStatusIsDraft = (jobEdit.statusID == (int)App.JobStatus.New);
            try
            {
                tbJobsStatus newStatus = this.cbNewStatus.SelectedValue as tbJobsStatus;
                // The blank status entry fails this check, so the save only submits field edits
                // and keeps the status.
                if (db.tbJobsStatus.Contains(newStatus))
                {
                    switch (newStatus.statusID)
                    {
                        case 2: // Confirmed (When i save it from Draft, is when validation))
                            DateTime date = jobEdit.date;
                            if (jobEdit.tbPublications != null && jobEdit.tbEdition != null && jobEdit.subproduct >= 0)
                            {
                                // Validate edition_num_date_num_subproduct
                                App.db.Refresh(RefreshMode.OverwriteCurrentValues, App.db.tbJobs);
                                // A job counts as a duplicate when another confirmed or printing
                                // job has the same date, publication code, edition code and
                                // subproduct.
                                var it = App.db.tbJobs.Where(o => (o.statusID == 2 || o.statusID == 3) && (o.date == this.jobEdit.date) && (o.tbPublications.pubCode == this.jobEdit.tbPublications.pubCode) && (o.tbEdition.editionCode == this.jobEdit.tbEdition.editionCode) && (o.subproduct == this.jobEdit.subproduct));
                                bool exist = (it.Count() > 0);
                                if (exist)
                                {
                                    MessageBox.Show(Utils.getLoc("txtJb_JobExists"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                                    ret = false;
                                }
                                else
                                {
                                    this.jobEdit.tbJobsStatus = newStatus;
                                }
                            }
                            else
                            {
                                MessageBox.Show(Utils.getLoc("txtJb_Incomplete1"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                                ret = false;
                            }
                            break;
                        case 3: // Printing (When i comfirm it, is when to create pages)
                            // Printing requires a line, a folder, at least one tower, a print
                            // mode, a format and a curve profile. Pages and ink zones are built
                            // from all of these.
                            if (jobEdit.tbLines != null && jobEdit.tbFolders != null && jobEdit.tbJobsTowers.Count > 0 && jobEdit.tbJobsPrintModes != null && jobEdit.tbJobsFormat != null && jobEdit.tbCurveProfile != null)
                            {
                                MessageBoxResult resultConfirm = MessageBox.Show(Utils.getLoc("txtJb_AskConfirmed"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OKCancel);
                                if (resultConfirm == MessageBoxResult.OK)
                                {
                                    // Create pages first if all correct
                                    this.createPages();
                                    // Inizialize the ink zone with default values if no one is valid
                                    this.createDefaultInkZones();
                                    // Change the status of command
                                    this.jobEdit.tbJobsStatus = newStatus;
                                    changeToPrinting = true;
                                }
                                else
                                {
                                    ret = false;
                                }
                            }
                            else
                            {
                                MessageBox.Show(Utils.getLoc("txtJb_Incomplete2"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                                ret = false;
                            }
                            break;
                        case 4: // Cancel
                            MessageBoxResult resultCancel = MessageBox.Show(Utils.getLoc("txtJb_AskCancel"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OKCancel);
                            if (resultCancel == MessageBoxResult.OK)
                            {
                                this.jobEdit.tbJobsStatus = newStatus;
                                // Remove colors
                                foreach (tbJobInkZone jobInkZone in this.jobEdit.tbJobInkZone)
                                    this.db.tbJobInkZone.DeleteOnSubmit(jobInkZone);
                                foreach (tbJobPages jobPage in this.jobEdit.tbJobPages)
                                {
                                    foreach (tbJobPageInkZone jobPageInkZone in jobPage.tbJobPageInkZone)
                                        this.db.tbJobPageInkZone.DeleteOnSubmit(jobPageInkZone);
                                    // Remove from file
                                    if (jobPage.tbScanResumes != null)
                                    {
                                        jobPage.tbScanResumes.tbScanFiles.statusID = (int)App.ScanStatus.Valid;
                                        jobPage.tbScanResumes.tbScanFiles.tbScanStatus = db.tbScanStatus.Where(s => s.statusID == (int)App.ScanStatus.Valid).First();
                                    }
                                    this.db.tbJobPages.DeleteOnSubmit(jobPage);
                                }
                                // Remove foldes assigned
                                foreach (tbJobsTowers jobTower in this.jobEdit.tbJobsTowers)
                                    this.db.tbJobsTowers.DeleteOnSubmit(jobTower);
                                foreach (tbJobsTowSecs jobTowSec in this.jobEdit.tbJobsTowSecs)
                                    this.db.tbJobsTowSecs.DeleteOnSubmit(jobTowSec);
                                // Clearing these references lets the job be saved without the
                                // line, folder, profile, format and mode that were set.
                                this.jobEdit.tbCurveProfile = null;
                                this.jobEdit.tbFolders = null;
                                this.jobEdit.tbLines = null;
                                this.jobEdit.tbJobsFormat = null;
                                this.jobEdit.tbJobsPrintModes = null;
                            }
                            else
                                ret = false;
                            break;
                    }
                }
                if (ret)
                {
                    if (lastStatusIsDraft)
                        db.tbJobs.InsertOnSubmit(this.jobEdit);
                    // Submitting before the title is reset and the message is sent ensures a new
                    // job has its database-generated jobID.
                    db.SubmitChanges();
                    App.refreshAllDataContext(RefreshMode.KeepChanges);
                    // Reset information job id is generated
                    this.Title = Utils.getLoc("txtTab_Jobs") + ": " + Utils.getLoc("txtTab_Job") + "_" + jobEdit.jobID;
                    this.subsection = jobEdit.jobID.ToString();
                    // The form is rebuilt for the new status, which also starts or stops the page
                    // refresh.
                    this.changeAccessForm();
                    if (changeToPrinting)
                    {
                        // Send message 002-New-1
                        Msg2Srv.sendMsg002(jobEdit.jobID);
                    }
                    // Job cancelled, ask to remove it
                    if (newStatus.statusID == (int)App.JobStatus.Canceled)
                    {
                        MainWindow main = System.Windows.Application.Current.MainWindow as MainWindow;
                        if (main != null)
                            main.CloseTab(App.Sections.JobReport, jobEdit.jobID.ToString(), true);
                        MessageBoxResult result = MessageBox.Show(Utils.getLoc("txtJb_AskRemove"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
                        if (result == MessageBoxResult.Yes)
                        {
                            if (this.removeJob())
                            {
                                if (main != null)
                                {
                                    // isChanged is cleared so that closing the tab does not prompt
                                    // to save a job that no longer exists.
                                    this.isChanged = false;
                                    main.CloseCurrentTab();
                                    main.CloseTab(App.Sections.JobReport, jobEdit.jobID.ToString(), true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Remove the job that was cancelled.
        /// </summary>
        /// <returns>True if the job was removed.</returns>
        private bool removeJob()
        {
            try
            {
                // Publication and edition are detached first so the delete does not leave the job
                // in their child collections.
                this.jobEdit.tbPublications = null;
                this.jobEdit.tbEdition = null;
                db.tbJobs.DeleteOnSubmit(this.jobEdit);
                db.SubmitChanges();
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }
        }

        private void ViewControl_Loaded(object sender, RoutedEventArgs e)
        {
            // This line, and the one in Unloaded, toggles background reloads without stopping the
            // worker.
            this.doRefresh = true;
            // Change tracking is wired after loading, as in VcCurvesModify, so that filling the
            // form is not counted as a user edit.
            this.cbNewStatus.SelectionChanged += fieldChanged;
            this.dpPrintDate.SelectedDateChanged += fieldChanged;
            this.cbPublication.SelectionChanged += fieldChanged;
            this.cbEdition.SelectionChanged += fieldChanged;
            this.iudSubproduct.ValueChanged += fieldChanged;
            this.cbLine.SelectionChanged += fieldChanged;
            this.cbFolder.SelectionChanged += fieldChanged;
            this.cbPrintMode.SelectionChanged += fieldChanged;
            this.cbFormat.SelectionChanged += fieldChanged;
            this.cbProfile.SelectionChanged += fieldChanged;
        }

        private void ViewControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.doRefresh = false;
        }
        #region TAB_CONFIGURATION
        /// <summary>
        /// Bind the inforamtion if the job is modified.
        /// </summary>
        private void bindTabConfiguration()
        {
            // Bind data form
            Binding binding = new Binding();
            binding.Source = jobEdit;
            binding.Mode = BindingMode.OneWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            // Assign bind one way to grid
            ConfigForm.SetBinding(Grid.DataContextProperty, binding);
            // Bind combo publication, edition, line, folder depending preferences
            List<tbPublications> liPublication = null;
            List<tbEdition> liEdition = null;
            List<tbLines> liLine = null;
            List<tbFolders> liFolder = null;
            List<tbCurveProfile> liCurves = null;
            // Draft and confirmed jobs list only active items. Printing and cancelled jobs list
            // everything, so a stored item that was later deactivated still shows.
            if ((this.jobEdit.statusID == 2) || (this.jobEdit.statusID == 1))
            { // Only active (new or confirmed)
                liPublication = db.tbPublications.Where(o => o.active > 0).ToList();
                if (this.jobEdit.tbPublications != null)
                    liEdition = this.jobEdit.tbPublications.tbEdition.Where(o => o.active > 0).ToList();
                liLine = db.tbLines.Where(o => o.active > 0).ToList();
                if (this.jobEdit.tbLines != null)
                    liFolder = this.jobEdit.tbLines.tbFolders.Where(o => o.active > 0).ToList();
                liCurves = db.tbCurveProfile.Where(o => o.active > 0).ToList();
            }
            else
            { // Show all (printing or cancelled)
                liPublication = db.tbPublications.ToList();
                if (this.jobEdit.tbPublications != null)
                    liEdition = this.jobEdit.tbPublications.tbEdition.ToList();
                liLine = db.tbLines.ToList();
                if (this.jobEdit.tbLines != null)
                    liFolder = this.jobEdit.tbLines.tbFolders.ToList();
                liCurves = db.tbCurveProfile.ToList();
            }
            this.cbPublication.ItemsSource = null;
            this.cbPublication.ItemsSource = liPublication;
            this.cbEdition.ItemsSource = null;
            this.cbEdition.ItemsSource = liEdition;
            this.cbLine.ItemsSource = null;
            this.cbLine.ItemsSource = liLine;
            this.cbFolder.ItemsSource = null;
            this.cbFolder.ItemsSource = liFolder;
            this.cbProfile.ItemsSource = null;
            this.cbProfile.ItemsSource = liCurves;
            // Bind print mode combo
            Dictionary<tbJobsPrintModes, String> dicPm = new Dictionary<tbJobsPrintModes, string>();
            // Print modes and formats are offered regardless of job status.
            foreach (tbJobsPrintModes pm in db.tbJobsPrintModes)
                dicPm.Add(pm, Utils.getLoc(pm.langResName));
            this.cbPrintMode.ItemsSource = null;
            this.cbPrintMode.ItemsSource = dicPm;
            // Bind print format combo
            Dictionary<tbJobsFormat, String> dicFormat = new Dictionary<tbJobsFormat, string>();
            foreach (tbJobsFormat pf in db.tbJobsFormat)
                dicFormat.Add(pf, Utils.getLoc(pf.langResName));
            this.cbFormat.ItemsSource = null;
            this.cbFormat.ItemsSource = dicFormat;
        }
        /// <summary>
        /// Publication change show the edition's attached.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPublication_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The editions are rebuilt on a real switch between two publications, or on the first
            // fill when there is no edition list yet.
            if ((e.AddedItems.Count > 0 && e.RemovedItems.Count > 0) || (this.cbEdition.ItemsSource == null))
            {
                this.cbEdition.ItemsSource = null;
                tbPublications comboBoxItem = e.AddedItems[0] as tbPublications;
                if (comboBoxItem != null)
                    if (db.tbPublications.Contains(comboBoxItem))
                        this.cbEdition.ItemsSource = comboBoxItem.tbEdition.Where(o => o.active > 0).ToList();
            }
        }
        /// <summary>
        /// Line change, update combo folder, column folder and count the number of pages. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbLine_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                tbLines comboBoxItem = e.AddedItems[0] as tbLines;
                if (comboBoxItem != null && db.tbLines.Contains(comboBoxItem))
                    this.cbFolder.ItemsSource = comboBoxItem.tbFolders.Where(o => o.active > 0);
                else
                    this.cbFolder.ItemsSource = null;
            }
            // RemovedItems is empty on the first binding and non-empty on a user change. Only a
            // user change wipes the towers configured for the previous line.
            if (e.RemovedItems.Count > 0)
                this.resetDataGridTowers();
            else
                this.checkButtonsTowers();
            this.jobEdit.pageNum = this.calculateTotalPages();
        }
        /// <summary>
        /// Folder data is changed, update 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbFolder_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // As with the line, only a user change of folder discards the configured towers.
            if (e.RemovedItems.Count > 0)
            { // Change by user
                this.resetDataGridTowers();
            }
            else
            {
                this.checkButtonsTowers();
            }
            this.jobEdit.pageNum = this.calculateTotalPages();
        }
        /// <summary>
        /// Print mode change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPrintMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.jobEdit.pageNum = this.calculateTotalPages();
        }
        /// <summary>
        /// Format value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.jobEdit.pageNum = this.calculateTotalPages();
        }

        /// <summary>
        /// Reset the dataGridTower a clear list when the folder is changed
        /// </summary>
        private void resetDataGridTowers()
        {
            // Reset selected value
            List<DataGridSectionItem> liTowers = new List<DataGridSectionItem>();
            foreach (Object o in dgTower.Items)
            {
                DataGridSectionItem itemDg = o as DataGridSectionItem;
                if (itemDg != null)
                    liTowers.Add(itemDg);
            }
            // The towers are copied into a separate list first, because removing them changes the
            // grid's source collection.
            this.removeTowersFromGrid(liTowers);
            // Reset columns visibility
            for (int i = 0; i < sectionColumns.Count; i++)
                sectionColumns[i].Visibility = System.Windows.Visibility.Hidden;
            // Check buton add
            this.checkButtonsTowers();
        }

        /// <summary>
        /// Check if folder is correct and number of templates.
        /// </summary>
        private void checkButtonsTowers()
        {
            tbFolders folder = this.cbFolder.SelectedItem as tbFolders;
            if (folder != null)
            {
                int numTemplates = folder.tbFoldersTowers.Where(o => o.tbTowers.active > 0).Count();
                // Add stays enabled while the job has fewer towers than the folder has active
                // towers.
                btnAdd.IsEnabled = (numTemplates > dgTower.Items.Count);
            }
            else
            {
                btnAdd.IsEnabled = false;
            }
            // Remove starts disabled after any rebuild, because the grid selection is lost.
            btnRem.IsEnabled = false;
        }

        /// <summary>
        /// Redirect to curve profile detail.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditCurve_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = System.Windows.Application.Current.MainWindow as MainWindow;
            if (main != null)
            {
                tbCurveProfile curveProfile = cbProfile.SelectedItem as tbCurveProfile;
                if (curveProfile != null)
                    // Open tab
                    main.openTabCurveDetail(curveProfile.curveProfID);
            }
        }

        /// <summary>
        /// Combo curvepreset changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbProfile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbCurveProfile curveProfile = cbProfile.SelectedItem as tbCurveProfile;
            btnEditCurve.IsEnabled = ((curveProfile != null) 
                                      && (App.loggedUser.tbGroups.tbGroupsPermissions.Where(o => o.permissionID == (int)App.Permissions.Curves).Count() > 0));
        }

        /// <summary>
        /// Add a new selected tower to the list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // New one
            MainWindow main = System.Windows.Application.Current.MainWindow as MainWindow;
            if (main != null)
            {
                // New towers start on former 1. The dialog edits the entity, and the callback
                // refreshes the grid and page count only when the user commits.
                tbJobsTowers jobTower = new tbJobsTowers
                {
                    tbJobs = this.jobEdit,
                    former = 1
                };
                VcJobsAddTower vcJobsTower = new VcJobsAddTower(main.DialogLayer, jobTower, db);
                main.DialogLayer.ShowDialog(main, vcJobsTower, this.OnUpdateEditTower);
            }
        }

        /// <summary>
        /// Edit the selected item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = System.Windows.Application.Current.MainWindow as MainWindow;
            if (main != null)
            {
                DataGridSectionItem item = dgTower.SelectedItem as DataGridSectionItem;
                if (item != null)
                {
                    VcJobsAddTower vcJobsTower = new VcJobsAddTower(main.DialogLayer, item.jobsTowers, db);
                    main.DialogLayer.ShowDialog(main, vcJobsTower, this.OnUpdateEditTower);
                }
            }
        }

        /// <summary>
        /// Callback save action if true.
        /// </summary>
        /// <param name="commitUpdate"></param>
        private void OnUpdateEditTower(bool commitUpdate)
        {
            if (commitUpdate)
            {
                // Refresh dataGrid
                this.refreshDataGridTower();
                // Set field changed when return to list
                this.fieldChanged();
                // Calculate pages
                this.jobEdit.pageNum = this.calculateTotalPages();
            }
        }

        /// <summary>
        /// Retrieve data from object to datagrid.
        /// Show columns that exists sections.
        /// </summary>
        private void refreshDataGridTower()
        {
            int totalSections = 0;
            // Add sort order in tbJobTowers
            List<DataGridSectionItem> liTowers = new List<DataGridSectionItem>();
            foreach (tbJobsTowers jobTower in this.jobEdit.tbJobsTowers)
            {
                liTowers.Add(new DataGridSectionItem(jobTower));
                // Sections are numbered from 0. The widest tower decides how many section columns
                // are shown, up to the 16 columns defined.
                if (totalSections < jobTower.tbTowers.sectionNum)
                    totalSections = jobTower.tbTowers.sectionNum;
            }
            // Bind data from grid
            dgTower.ItemsSource = null;
            dgTower.ItemsSource = liTowers;
            // Show section columns depending of value
            for (int i = 0; i < sectionColumns.Count; i++)
            {
                if (i < totalSections)
                    sectionColumns[i].Visibility = System.Windows.Visibility.Visible;
                else
                    sectionColumns[i].Visibility = System.Windows.Visibility.Hidden;
            }
            // Check button add
            this.checkButtonsTowers();
        }

        /// <summary>
        /// Selection doGrid has changed.
        /// </summary>
        /// <param name="sender">The object.</param>
        /// <param name="e">The event argument.</param>
        private void dgTower_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btnRem.IsEnabled = (dgTower.SelectedItems.Count > 0);
            btnEdit.IsEnabled = (dgTower.SelectedItems.Count == 1);
        }

        /// <summary>
        /// Remove the selected towers.
        /// </summary>
        /// <param name="sender">The origin.</param>
        /// <param name="e">The event.</param>
        private void btnRem_Click(object sender, RoutedEventArgs e)
        {
            // Copy all selected items
            List<DataGridSectionItem> liTowers = new List<DataGridSectionItem>();
            foreach (Object o in dgTower.SelectedItems)
            {
                DataGridSectionItem itemDg = o as DataGridSectionItem;
                if (itemDg != null)
                    liTowers.Add(itemDg);
            }
            this.removeTowersFromGrid(liTowers);
        }

        /// <summary>
        /// Remove the list of selected towers
        /// </summary>
        /// <param name="list">List of items in the grid</param>
        private void removeTowersFromGrid(List<DataGridSectionItem> list)
        {
            bool refresh = false;
            // Remove jobsTower all his childs
            foreach (Object o in list)
            {
                DataGridSectionItem item = o as DataGridSectionItem;
                if (item != null)
                {
                    tbJobsTowers jobTower = item.jobsTowers;
                    // Remove sections
                    foreach (tbJobsTowSecs sect in jobTower.tbJobsTowSecs.ToList())
                    {
                        if (this.db.tbJobsTowSecs.Contains(sect))
                            this.db.tbJobsTowSecs.DeleteOnSubmit(sect);
                        if (sect.tbJobsTowers.tbJobsTowSecs.Contains(sect))
                            sect.tbJobsTowers.tbJobsTowSecs.Remove(sect);
                        if (sect.tbSectionMode.tbJobsTowSecs.Contains(sect))
                            sect.tbSectionMode.tbJobsTowSecs.Remove(sect);
                        if (sect.tbJobs != null && sect.tbJobs.tbJobsTowSecs.Contains(sect))
                            sect.tbJobs.tbJobsTowSecs.Remove(sect);
                    }
                    // Remove jobtower
                    if (this.db.tbJobsTowers.Contains(jobTower))
                        this.db.tbJobsTowers.DeleteOnSubmit(jobTower);
                    // The tower is removed from both the job and the tower collections, so that
                    // later page counts and grid rebuilds skip it.
                    if (this.jobEdit.tbJobsTowers.Contains(jobTower))
                        jobTower.tbJobs.tbJobsTowers.Remove(jobTower);
                    if (jobTower.tbTowers.tbJobsTowers.Contains(jobTower))
                        jobTower.tbTowers.tbJobsTowers.Remove(jobTower);
                    refresh = true;
                }
            }
            if (refresh)
            {
                // Refresh dataGrid
                this.refreshDataGridTower();
                // Set field changed when return to list
                this.fieldChanged();
                // Calculate pages
                this.jobEdit.pageNum = this.calculateTotalPages();
            }
        }

        /// <summary>
        /// Select all towers.
        /// </summary>
        /// <param name="sender">The source.</param>
        /// <param name="e">The event Arguments.</param>
        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            dgTower.SelectAll();
        }

        /// <summary>
        /// Remove all selection.
        /// </summary>
        /// <param name="sender">The source.</param>
        /// <param name="e">The event Arguments.</param>
        private void btnSelectNone_Click(object sender, RoutedEventArgs e)
        {
            dgTower.SelectedItems.Clear();
        }

        /// <summary>
        /// Build fixed filename without part and color. This method is necessary
        /// because a job does not have assing single hand/double color
        /// </summary>
        /// <returns>Filename</returns>
        private String buildFileNameSkeleton()
        {
            // Hand or double color
            const String FilePartInHand = "{0}";
            const String ColorTag = "{1}";
            int order = 1;
            bool error = false;
            String filenameTag = String.Empty;
            // The parser rows must come back with orderPart 1, 2, 3, and so on, in enumeration
            // order. Any gap or row with typeID 0 or below stops the loop, and the method returns
            // an empty string.
            foreach (tbScanParser parser in db.tbScanParser)
            {
                if (parser.orderPart != order)
                    error = true; // Parts out of order
                // Generate filename
                if (parser.typeID > 0)
                {
                    switch ((App.ParserType)parser.typeID)
                    {
                        case App.ParserType.Type_Constant:
                            filenameTag += parser.format;
                            break;
                        case App.ParserType.Type_Date:
                            // InvariantCulture keeps date and number parts independent of the
                            // user's regional settings.
                            filenameTag += this.jobEdit.date.ToString(parser.format, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case App.ParserType.Type_Publication:
                            // This line and the edition line below dereference the publication and
                            // edition. They must be set, which confirmation already requires.
                            filenameTag += this.jobEdit.tbPublications.pubCode;
                            break;
                        case App.ParserType.Type_Edition:
                            filenameTag += this.jobEdit.tbEdition.editionCode;
                            break;
                        case App.ParserType.Type_Subproduct:
                            filenameTag += this.jobEdit.subproduct.ToString(parser.format, System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case App.ParserType.Type_FirstPage:
                            filenameTag += FilePartInHand;
                            break;
                        case App.ParserType.Type_Color:
                            filenameTag += ColorTag;
                            break;
                    }
                }
                else
                {
                    error = true; // Invalid part type
                }

                // Break the loop with error
                if (error)
                {
                    break;
                }
                order++;
            }
            if (error)
                return String.Empty;
            else
                return filenameTag;

        }

        /// <summary>
        /// Verify if section is color or no.
        /// </summary>
        /// <param name="jobsTower">Tower of the job</param>
        /// <param name="towerSide">Tower side</param>
        /// <param name="numSection">Section number</param>
        /// <returns>True/False</returns>
        private bool sectionIsColor(tbJobsTowers jobsTower, tbTowerSide towerSide, int numSection)
        {
            bool jobIsColor = false;
            // Mode 1 makes a section colour on both sides. On side 1, mode 2 also makes it colour.
            // On side 2, mode 3 does. Any other mode means black-only, so only the black row is
            // generated.
            if (towerSide.sideID == (int)App.TowerSide.Front) // In
                // With (towerSide.sideID == 1 && sectModeID == 1) OR (towerSide.sideID == 1 && sectionModeId = 2))
                if (jobsTower.tbJobsTowSecs.Where(o => o.sectNum == numSection && o.sectModeID == (int)App.SectionMode.ColorColor).Count() <= 0)
                    jobIsColor = (jobsTower.tbJobsTowSecs.Where(o => o.sectNum == numSection && o.sectModeID == (int)App.SectionMode.ColorBlack).Count() > 0);
                else
                    jobIsColor = true;
                // Out
            else
            {
                // With (towerSide.sideID == 2 && sectModeID == 1) OR (towerSide.sideID == 2 && sectionModeId = 3))
                if (jobsTower.tbJobsTowSecs.Where(o => o.sectNum == numSection && o.sectModeID == (int)App.SectionMode.ColorColor).Count() <= 0)
                    jobIsColor = (jobsTower.tbJobsTowSecs.Where(o => o.sectNum == numSection && o.sectModeID == (int)App.SectionMode.BlackColor).Count() > 0);
                else
                    jobIsColor = true;
            }
            return jobIsColor;
        }

        /// <summary>
        /// Calculate the number of pages depending of the print parameters
        /// </summary>
        /// <returns></returns>
        private int calculateTotalPages()
        {
            int ret = 0;
            // The result is 0 until there is at least one tower section and both a print mode and
            // a format are set.
            if (this.jobEdit.tbJobsTowSecs.Count() > 0 
                && this.jobEdit.tbJobsPrintModes != null 
                && this.jobEdit.tbJobsFormat != null)
            {
                foreach (tbJobsTowers jobsTower in this.jobEdit.tbJobsTowers)
                    ret += jobsTower.tbJobsTowSecs.Where(o => o.sectModeID != (int)App.SectionMode.NotUsed).Count() * 8;
                if (this.jobEdit.modeID == (int)App.PrintMode.DoubleProduction)
                    ret = ret / 2;
                if (this.jobEdit.formatID == (int)App.PrintFormat.Broadsheet)
                    ret = ret / 2;
            }
            return ret;
        }

        /// <summary>
        /// Create the pages for this job depending of all the parameters
        /// </summary>
        private void createPages()
        {
            
            // Order folder towers
            List<tbJobsTowers> liJobTowers = this.jobEdit.tbJobsTowers.Where(p => (p.tbTowers.layout_order > this.jobEdit.tbFolders.layout_order)).OrderBy(p => p.tbTowers.layout_order).ToList();
            // The tower order starts with the towers whose layout_order is above the folder's,
            // ascending. The towers below the folder follow, also ascending. A tower with exactly
            // the folder's layout_order is in neither list. Union drops any repeats.
            liJobTowers = liJobTowers.Union(this.jobEdit.tbJobsTowers.Where(p => (p.tbTowers.layout_order < this.jobEdit.tbFolders.layout_order)).OrderBy(p => p.tbTowers.layout_order).ToList()).ToList();
            
            // Has offset?
            int offset = this.jobEdit.tbJobsTowSecs.Where(o => o.sectModeID != (int)App.SectionMode.NotUsed).Min(o => o.sectNum);
            int lastSection = this.jobEdit.tbJobsTowSecs.Where(o => o.sectModeID != (int)App.SectionMode.NotUsed).Max(o => o.sectNum);
            // For example, non-blank sections 1 to 3 give offset 1, lastSection 3 and
            // numberSection 3. The loop below runs numSec over those sections, 1 to 3.
            int numberSection = lastSection - offset + 1;
            int firstFormer = this.jobEdit.tbJobsTowers.Min(o => o.former);
            int lastFormer = this.jobEdit.tbJobsTowers.Max(o => o.former);
            // plates is the span of formers used. For example, formers 1 and 2 give 2 and formers
            // 2 to 4 give 3. Each value of ini picks the towers on former firstFormer + ini - 1.
            int plates = lastFormer - firstFormer + 1;
            // totalPages feeds coupleNum below, so it must be computed with the same mode and
            // format that decide which pages exist.
            int totalPages = this.calculateTotalPages();
            tbJobPageStatus jobPageStatusMissing = this.db.tbJobPageStatus.Where(o => o.pageStatusID == (int)App.JobPageStatus.Missing).First();
            tbColors blackColor = this.db.tbColors.Where(o => o.colorID == (int)App.TowerColor.Black).First();
            // Page detail
            bool isDoubleProduction = (this.jobEdit.modeID == (int)App.PrintMode.DoubleProduction);
            bool isBroadsheet = (this.jobEdit.formatID == (int)App.PrintFormat.Broadsheet);
            // The skeleton holds {0} for the page on file and {1} for the colour code. It is empty
            // when the parser table is out of order, and then every estimated filename is empty.
            String filenameSkeleton = this.buildFileNameSkeleton();
            // First throws if there is no parser row with typeID 6. That row's format pads
            // pageOnFile in the filename.
            String filenameVariable = this.db.tbScanParser.Where(o => o.typeID == (int)App.ParserType.Type_FirstPage).First().format;
            int pageCounter = 1;
            // Pages are generated in this nesting: plate (1 then 2), then former, then section,
            // then tower, then side. pageCounter only grows, so page numbers follow that order. In
            // double production mode only plate 1 produces pages, so the second pass adds nothing.
            for (int plate = 1; plate <= 2; plate++)
            {
                for (int ini = 1; ini <= plates; ini++)
                {
                    for (int numSec = offset; numSec < offset + numberSection; numSec++) // pages
                    {
                        // Odd sections run backwards through towers and sides
                        List<tbJobsTowers> liTowersOrder = liJobTowers;
                        List<tbTowerSide> liSides = db.tbTowerSide.OrderBy(o => o.sideID).ToList();
                        // Odd sections walk the towers and the sides in reverse. This makes the
                        // second half of a double page come out in mirror order to the first half.
                        if (numSec % 2 == 1)
                        {
                            liTowersOrder = Enumerable.Reverse(liJobTowers).ToList();
                            liSides = db.tbTowerSide.OrderByDescending(o => o.sideID).ToList();
                        }
                        int pageOnFile = 0;
                        foreach (tbJobsTowers jobTower in liTowersOrder)
                        {
                            // A tower contributes only on the current former, and only if it has
                            // this section with a mode other than 5.
                            if (jobTower.former == (firstFormer + ini - 1) && jobTower.tbJobsTowSecs.Where(o => o.sectNum == numSec && o.sectModeID != (int)App.SectionMode.NotUsed).Count() > 0)
                            {
                                foreach (tbTowerSide towerSide in liSides)
                                {
                                    if (!isDoubleProduction || plate == 1)
                                    {
                                        pageOnFile = pageCounter;
                                        IEnumerable<tbJobPages> itAssing = null;
                                        // An odd section shares a file with the part-1 page of
                                        // section numSec - 1 on the same tower, side and plate. It
                                        // reuses that page's pageOnFile. If no such page exists,
                                        // pageOnFile stays at the current counter.
                                        if (numSec % 2 == 1) // Double page first print region
                                        {
                                            itAssing = this.jobEdit.tbJobPages.Where(o => o.tbTowers == jobTower.tbTowers && o.tbTowerSide == towerSide && o.section == numSec - 1 && o.filePart == 1 && o.plate == plate);
                                            if (itAssing.Count() > 0)
                                            {
                                                pageOnFile = itAssing.First().pageOnFile;
                                            }
                                        }
                                        // Change c - m - y - k with k fixed black value
                                        bool sectionColor = this.sectionIsColor(jobTower, towerSide, numSec);
                                        foreach (tbColors colorEdit in db.tbColors)
                                        {
                                            if (sectionColor || colorEdit == blackColor)
                                            {
                                                // String.Format throws FormatException if the
                                                // skeleton contains braces other than {0} and {1}.
                                                String filename = String.Format(filenameSkeleton, pageOnFile.ToString(filenameVariable, System.Globalization.CultureInfo.InvariantCulture), colorEdit.code);
                                                int coupleNum = 0;
                                                // coupleNum pairs each page with its opposite in the
                                                // run: with 16 pages, page 3 is coupled to 14. In
                                                // broadsheet format pages are not coupled and
                                                // coupleNum stays 0.
                                                if (!isBroadsheet)
                                                    coupleNum = (totalPages - pageCounter + 1);
                                                tbJobPages page = new tbJobPages
                                                {
                                                    tbJobs = this.jobEdit,
                                                    tbColors = colorEdit,
                                                    tbTowers = jobTower.tbTowers,
                                                    tbTowerSide = towerSide,
                                                    section = numSec,
                                                    plate = plate,
                                                    tbJobPageStatus = jobPageStatusMissing,
                                                    pageNum = pageCounter,
                                                    coupleNum = coupleNum,
                                                    filePart = numSec % 2 + 1,
                                                    pageOnFile = pageOnFile,
                                                    fileNameEstimated = filename
                                                };
                                                this.jobEdit.tbJobPages.Add(page);
                                            }
                                        }
                                        // The counter grows once per tower side, not once per
                                        // colour. All colour rows of one side share a page number.
                                        pageCounter++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Create the ink values default and interzone value for every page.
        /// </summary>
        private void createDefaultInkZones()
        {
            // Set ink values to updown value for color and applied (zero), make an exception with black for partial and integral
            foreach (tbJobPages jobpage in this.jobEdit.tbJobPages)
            {
                // Set default values for jobPageInkZone
                IEnumerable<tbInkZone> liInk = jobpage.tbTowers.tbInkZone.Where(o => o.section == jobpage.section && o.tbColors == jobpage.tbColors && o.tbTowerSide == jobpage.tbTowerSide);
                foreach (tbInkZone inkZone in liInk)
                {
                    // Setting the tbJobPages association adds the new row to that page's set. The
                    // row is therefore saved with the page even though the local variable is never
                    // used again.
                    tbJobPageInkZone page_ink = new tbJobPageInkZone
                    {
                        jobID = jobpage.jobID,
                        pageNum = jobpage.pageNum,
                        towerID = jobpage.towerID,
                        sideID = jobpage.sideID,
                        colorID = jobpage.colorID,
                        tbJobPages = jobpage,
                        tbInkZone = inkZone,
                        inkZoneID = inkZone.inkZoneID
                    };
                }
            }
            // Set default value jobInkZone, apply feature value updown or double depending color black
            foreach (tbJobsTowers jobTower in this.jobEdit.tbJobsTowers)
            {
                foreach (tbJobsTowSecs sec in jobTower.tbJobsTowSecs)
                {
                    foreach (tbInkZone inkZone in jobTower.tbTowers.tbInkZone.Where(o => o.section == sec.sectNum))
                    {

                        // A zone row is created in any of these cases: the section mode is 1; the
                        // mode is 4 with colour 4; side 1 with mode 2; side 1 with mode 3 and
                        // colour 4; side 2 with mode 3; side 2 with mode 2 and colour 4. All other
                        // combinations are skipped.
                        if (!(sec.sectModeID != (int)App.SectionMode.ColorColor && (sec.sectModeID != (int)App.SectionMode.BlackBlack || inkZone.colorID != (int)App.TowerColor.Black) && // Not partial print or partial print and not black
                            !(inkZone.sideID == (int)App.TowerSide.Front && sec.sectModeID == (int)App.SectionMode.ColorBlack) && // not partial in double print
                            !(inkZone.sideID == (int)App.TowerSide.Front && sec.sectModeID == (int)App.SectionMode.BlackColor && inkZone.colorID == (int)App.TowerColor.Black) && // not partial out double print and black
                            !(inkZone.sideID == (int)App.TowerSide.Back && sec.sectModeID == (int)App.SectionMode.BlackColor) && //not partial in out printp
                            !(inkZone.sideID == (int)App.TowerSide.Back && sec.sectModeID == (int)App.SectionMode.ColorBlack && inkZone.colorID == (int)App.TowerColor.Black))) //not partial out in print and black
                        {
                            // Setting tbJobs attaches the row to the job, so SubmitChanges inserts
                            // it. The row is of value type 2, the type that PageRow reads as
                            // "applied". It starts at the colour's defaultCurrentValue.
                            tbJobInkZone job_ink = new tbJobInkZone()
                            {
                                jobID = this.jobEdit.jobID,
                                tbJobs = this.jobEdit,
                                towerID = inkZone.tbTowers.towerID,
                                sideID = inkZone.sideID,
                                colorID = inkZone.colorID,
                                inkZoneID = inkZone.inkZoneID,
                                tbInkZone = inkZone,
                                inkZoneValueTypeID = (int)App.InkZoneValueType.Current,
                                tbInkZoneValueTypes = db.tbInkZoneValueTypes.Where(o => o.inkZoneValueTypeID == (int)App.InkZoneValueType.Current).First(),
                                value = inkZone.tbColors.defaultCurrentValue
                            };
                        }
                    }
                }
            }
        }

        private void refreshPages()
        {
            // The grid is redrawn only when refreshCollection has swapped in a new list. A timer
            // tick without new data only updates the label.
            if (this.dgFile.ItemsSource != this.pageList)
            {
                App.db.Refresh(RefreshMode.OverwriteCurrentValues, App.db.tbJobPages);
                // The percentages of the job's pages exclude rejected pages (status 2) and count
                // status 3 as scanned.
                // Integer division truncates: 7 of 9 shows 77 % scanned and 23 % missing.
                int allRecords = App.db.tbJobPages.Where(o => o.jobID == this.jobEdit.jobID && o.pageStatusID != (int)App.JobPageStatus.Rejected).Count();
                if (allRecords > 0)
                {
                    // Calculate percent
                    int numRecords = App.db.tbJobPages.Where(o => o.jobID == this.jobEdit.jobID && o.pageStatusID == (int)App.JobPageStatus.Scanned).Count();
                    this.pbScanned.Value = (numRecords * 100 / allRecords);
                    this.lblScannedPercent.Content = numRecords + "/" + allRecords + " (" + this.pbScanned.Value + "%)";
                    this.pbMissing.Value = (100-this.pbScanned.Value);
                    this.lblMissingPercent.Content = (allRecords - numRecords) + "/" + allRecords + " (" + this.pbMissing.Value + "%)";
                }
                else
                {
                    this.pbScanned.Value = 0;
                    this.lblScannedPercent.Content = "0/0 (0%)";
                    this.pbMissing.Value = 100;
                    this.lblMissingPercent.Content = "0/0 (100%)";
                }
                // Rejected
                this.txbRejected.Text = App.db.tbJobPages.Where(o => o.jobID == this.jobEdit.jobID && o.pageStatusID == (int)App.JobPageStatus.Rejected).Count().ToString();
                // The selected row is remembered before the source is reset and reselected by
                // jobID, colorID and pageNum. This is needed because every refresh builds new
                // PageRow objects.
                PageRow itemCurrent = this.dgFile.SelectedItem as PageRow;
                // Reset data
                this.dgFile.ItemsSource = null;
                this.dgFile.ItemsSource = this.pageList;
                // set selected old value
                if (itemCurrent != null)
                {
                    IEnumerable<PageRow> liPage = this.pageList.Where(o => (o.Page.jobID == itemCurrent.Page.jobID && o.Page.colorID == itemCurrent.Page.colorID && o.Page.pageNum == itemCurrent.Page.pageNum));
                    if (liPage.Count() > 0)
                        this.dgFile.SelectedItem = liPage.First();
                }
            }
            if (this.lblPageRefresh != null)
            {
                TimeSpan diff = DateTime.Now.Subtract(this.pageLastRefresh);
                // Write text
                this.lblPageRefresh.Content = String.Format(Utils.getLoc("txtJb_LastRefresh"), diff.Minutes, pageLastRefresh);
            }
        }

        /// <summary>
        /// Refresh collection.
        /// </summary>
        private void refreshCollection()
        {
            // A separate context keeps the worker thread off the shared db. It is released once
            // the rows have been built, or their building has failed.
            Preset3TDBDataContext context = App.getNewDataContext();
            List<PageRow> pageRows = new List<PageRow>();
            try
            {
                var lstPage = context.tbJobs.Where(o => o.jobID == this.jobEdit.jobID).First();
                foreach (tbJobPages page in lstPage.tbJobPages)
                    pageRows.Add(new PageRow(page));
                this.pageLastRefresh = DateTime.Now;
            }
            finally
            {
                App.removeDataContext(context);
            }
            // The list is replaced, not modified. refreshPages detects new data by comparing this
            // reference with the grid source.
            this.pageList = pageRows;
        }

        /// <summary>
        /// User required refresh list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            this.doAsyncRefreshCollection();
        }

        /// <summary>
        /// Refresh async doing call in background and when the thread finish message.
        /// </summary>
        private void doAsyncRefreshCollection()
        {
            try
            {
                // Show loading
                MainWindow mainwindow = System.Windows.Application.Current.MainWindow as MainWindow;
                if (mainwindow != null)
                    mainwindow.setLoading(true);
                
                // Thread execution
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += new DoWorkEventHandler(delegate(object s, DoWorkEventArgs args)
                {
                    // The load runs on a worker thread. RunWorkerCompleted redraws and hides the
                    // loading indicator back on the thread that started it.
                    Thread.Sleep(1);
                    this.refreshCollection();
                });

                backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(delegate(object s, RunWorkerCompletedEventArgs args)
                {
                    this.refreshPages();
                    // Hide loading
                    if (mainwindow != null)
                        mainwindow.setLoading(false);
                });
                backgroundWorker.RunWorkerAsync();
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region PAGEMANAGEMENT
        private void timerUpdatePages_Tick(object sender, EventArgs e)
        {
            refreshPages();
        }

        /// <summary>
        /// Page are changed, enable or hidden the track button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgFile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PageRow rw = this.dgFile.SelectedItem as PageRow;
            if (rw != null)
            {
                btnAssign.IsEnabled = true;
                // Only scanned pages (status 3) have a file to open.
                btnOpenFile.IsEnabled = (rw.pageStatusID == (int)App.JobPageStatus.Scanned);
            }
            else
            {
                btnAssign.IsEnabled = false;
                btnOpenFile.IsEnabled = false;
            }
        }

        /// <summary>
        /// Open tab with information of the last job scanned.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFile_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = System.Windows.Application.Current.MainWindow as MainWindow;
            if (main != null)
            {
                if (this.dgFile.SelectedItems.Count > 0)
                {
                    try
                    {
                        PageRow page = this.dgFile.SelectedItems[0] as PageRow;
                        if (page != null)
                        {
                            if (page.pageStatusID == (int)App.JobPageStatus.Scanned)
                                main.openTabFileDetail(page.Page.tbScanResumes.fileID, page.Page.tbScanResumes.profileID);
                        }
                    }
                    catch (Exception)
                    {
                        // Error
                    }
                }
            }
        }

        /// <summary>
        /// Open popup for track file by name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAssign_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = System.Windows.Application.Current.MainWindow as MainWindow;
            if (main != null)
            {
                // The file search is limited to the job's line. The job's line must be set, which
                // holds for printing jobs.
                VcFileSearch vcFileSearch = new VcFileSearch(main.DialogLayer, this.jobEdit.tbLines.lineID);
                main.DialogLayer.ShowDialog(main, vcFileSearch, this.OnUpdateAssing);
            }
        }

        /// <summary>
        /// Callback of the file search, assigns the file to the selected page.
        /// </summary>
        /// <param name="commitUpdate">True if a file was chosen.</param>
        /// <param name="result">Integer value of fileID searched</param>
        private void OnUpdateAssing(bool commitUpdate, Object result)
        {
            if (commitUpdate)
            { //Assing
                try
                {
                    // Exists file
                    long fileID = (long)result;
                    // Selected job
                    PageRow rowSelected = this.dgFile.SelectedItem as PageRow;
                    var itGenFile = db.tbScanResumes.Where(o => o.fileID == fileID);
                    if (rowSelected != null && itGenFile.Count() > 0)
                    { 
                        tbJobPages page_dst = rowSelected.Page;
                        tbScanResumes file = itGenFile.First();
                        // Check its not already assigned this file and this page destination
                        foreach (tbJobPages page_src in file.tbJobPages)
                        {
                            // A file already linked to this exact page (same job, colour and page
                            // number) is reported, and nothing is sent.
                            if (page_src.jobID == page_dst.jobID && page_src.colorID == page_dst.colorID && page_src.pageNum == page_dst.pageNum)
                            {
                                // Exit and notify info
                                MessageBox.Show(Utils.getLoc("txtJb_AsocAlready"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                                return;
                            }
                        }
                        // Check file has not pages already used.
                        if (file.tbJobPages.Count() > 0)
                        {
                            // Question that loose information
                            MessageBoxResult result1 = MessageBox.Show(Utils.getLoc("txtJb_AsocFileLose"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
                            if (result1 == MessageBoxResult.No)
                                return;
                        }
                        // Not assigned, take list of pages to assing this file
                        var itPageAssign = page_dst.tbJobs.tbJobPages.Where(o => (o.pageOnFile == page_dst.pageOnFile && o.colorID == page_dst.colorID));
                        List<int> liPages = new List<int>();
                        // Join both page and copule number
                        foreach (tbJobPages page in itPageAssign)
                        {
                            liPages.Add(page.pageNum);
                            if (page.coupleNum > 0)
                                liPages.Add(page.coupleNum);
                        }
                        // Build msg
                        StringBuilder sbPage = new StringBuilder();
                        // The affected pages are listed in ascending order, joined by commas: for
                        // example "3, 4, 13, 14".
                        foreach (int page in liPages.OrderBy(o => o))
                        {
                            if (sbPage.Length != 0)
                                sbPage.Append(", ");
                            sbPage.Append(page);
                        }
                        // Ask pages
                        MessageBoxResult result2 = MessageBox.Show(String.Format(Utils.getLoc("txtJb_AsocAffect"), sbPage), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
                        if (result2 == MessageBoxResult.No)
                            return;
                        // send Message 003-Response-1
                        Msg2Srv.sendMsg003(page_dst.jobID, page_dst.pageOnFile, page_dst.colorID, fileID, App.loggedUser.userID);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                }
            }
        }
        #endregion
        #region STRUCTURES
        /// <summary>
        /// Pages in the grid.
        /// </summary>
        private class PageRow
        {
            public tbJobPages _page = null;
            public String _ScannedValues;
            public String _AppliedValues;
            public String _FinalValues;

            /// <summary>
            /// Primary key page
            /// </summary>
            public tbJobPages Page
            {
                get { return this._page; }
            }
            /// <summary>
            /// Page number.
            /// </summary>
            public int pageNum
            {
                get { return this._page.pageNum; }
            }
            /// <summary>
            /// Couple of the page
            /// </summary>
            public int coupleNum
            {
                get { return this._page.coupleNum; }
            }

            /// <summary>
            /// Current status.
            /// </summary>
            public String status
            {
                get { return Utils.getLoc(this._page.tbJobPageStatus.langResName); }
            }
            /// <summary>
            /// Current cololr.
            /// </summary>
            public String Color
            {
                get { return Utils.getLoc(this._page.tbColors.langResName); }
            }
            /// <summary>
            /// Color to build box.
            /// </summary>
            public String ColorFill
            {
                get { return this._page.tbColors.name; }
            }
            /// <summary>
            /// File assigned to the page.
            /// </summary>
            public String filename
            {
                get
                {
                    if (this._page.tbScanResumes != null)
                        return this._page.tbScanResumes.tbScanFiles.name_historic;
                    else
                        return String.Empty;
                }
            }
            /// <summary>
            /// File name estimated.
            /// </summary>
            public String fileNameEstimated
            {
                get{ return this._page.fileNameEstimated;}
            }
            /// <summary>
            /// File part.
            /// </summary>
            public int filePart
            {
                get { return this._page.filePart; }
            }
            /// <summary>
            /// Name of the tower.
            /// </summary>
            public String towerName { get { return this._page.tbTowers.name; } }
            /// <summary>
            /// Tower side In/Out.
            /// </summary>
            public String sideName
            {
                get { return Utils.getLoc(this._page.tbTowerSide.langResName); }
            }
            /// <summary>
            /// Section number.
            /// </summary>
            public String section
            {
                get { return Utils.getSectionAlias(this._page.section); }
            }
            /// <summary>
            /// Number of the plate
            /// </summary>
            public String plate
            {
                get
                {
                    if (this._page.plate == 1)
                        return Utils.getLoc("txtJp_PlateIn");
                    else
                        return Utils.getLoc("txtJp_PlateOut");
                }
            }
            /// <summary>
            /// Date page
            /// </summary>
            public String date
            {
                get
                {
                    if (this._page.date.HasValue)
                        return this._page.date.GetValueOrDefault().ToString();
                    else
                        return String.Empty;
                }
            }
            /// <summary>
            /// User changed the page.
            /// </summary>
            public String userName
            {
                get
                {
                    // Status 1 pages show no user. Later statuses show the user who set the page,
                    // or the system label when no user is linked.
                    if (this._page.pageStatusID != (int)App.JobPageStatus.Missing)
                    {
                        if (this._page.tbUsers != null)
                            return this._page.tbUsers.name;
                        else
                            return Utils.getLoc("txtMn_System");
                    }
                    else
                    {
                        return String.Empty;
                    }
                }
            }
            /// <summary>
            /// Scanned values.
            /// </summary>
            public String ScannedValues
            {
                get { return this._ScannedValues; }
            }
            /// <summary>
            /// Applied values.
            /// </summary>
            public String AppliedValues
            {
                get { return this._AppliedValues; }
            }
            /// <summary>
            /// Final values.
            /// </summary>
            public String FinalValues
            {
                get { return this._FinalValues; }
            }
            public int pageStatusID
            {
                get { return this._page.pageStatusID; }
            }

            public PageRow(tbJobPages page)
            {
                this._page = page;
                StringBuilder build = new StringBuilder();
                // Ink values default(applied and final)
                if (page.pageStatusID == (int)App.JobPageStatus.Scanned)
                {
                    foreach (tbJobPageInkZone jobPageInk in page.tbJobPageInkZone)
                        build.Append(jobPageInk.valueScanned + " ");
                }
                this._ScannedValues = build.ToString();
                build.Clear();
                // Final values come from the job's zones of type 3 that match one of this page's
                // ink zones. Applied values below use type 2, the type createDefaultInkZones
                // writes.
                IEnumerable<tbJobInkZone> finalInk = (from k in page.tbJobs.tbJobInkZone
                                              from p in page.tbJobPageInkZone
                                              where ((p.tbInkZone == k.tbInkZone) && (k.tbInkZoneValueTypes.inkZoneValueTypeID == (int)App.InkZoneValueType.Final)) //Calculated
                                              select k);
                foreach (tbJobInkZone jobInk in finalInk)
                {
                    build.Append(jobInk.value + " ");
                }
                this._FinalValues = build.ToString();
                build.Clear();
                IEnumerable<tbJobInkZone> appliedInk = (from k in page.tbJobs.tbJobInkZone
                                                 from p in page.tbJobPageInkZone
                                                 where (p.tbInkZone == k.tbInkZone) && (k.tbInkZoneValueTypes.inkZoneValueTypeID == (int)App.InkZoneValueType.Current) //Applied
                                                 select k);
                foreach (tbJobInkZone jobInk in appliedInk)
                {
                    build.Append(jobInk.value + " ");
                }
                this._AppliedValues = build.ToString();
            }
        }
        /// <summary>
        /// Edit tower in list without section
        /// </summary>
        private class DataGridSectionItem
        {
            /// <summary>
            /// Name of the tower.
            /// </summary>
            public String name { get { return this.jobsTowers.tbTowers.name; } }
            /// <summary>
            /// Sort order.
            /// </summary>
            public int layout_order { get { return this.jobsTowers.tbTowers.layout_order; } }
            /// <summary>
            /// Number of former.
            /// </summary>
            public String former { get { return Utils.getFormerAlias(this.jobsTowers.former); } }
            /// <summary>
            /// First section.
            /// </summary>
            public String sect0 { get { return getStringSection(0); } }
            /// <summary>
            /// Second section.
            /// </summary>
            public String sect1 { get { return getStringSection(1); } }
            /// <summary>
            /// Third section.
            /// </summary>
            public String sect2 { get { return getStringSection(2); } }
            /// <summary>
            /// Fourth section.
            /// </summary>
            public String sect3 { get { return getStringSection(3); } }
            /// <summary>
            /// Fifth section.
            /// </summary>
            public String sect4 { get { return getStringSection(4); } }
            /// <summary>
            /// Sixth section.
            /// </summary>
            public String sect5 { get { return getStringSection(5); } }
            /// <summary>
            /// Seventh section.
            /// </summary>
            public String sect6 { get { return getStringSection(6); } }
            /// <summary>
            /// Eigth section.
            /// </summary>
            public String sect7 { get { return getStringSection(7); } }
            /// <summary>
            /// Nineth section.
            /// </summary>
            public String sect8 { get { return getStringSection(8); } }
            /// <summary>
            /// Tenth section.
            /// </summary>
            public String sect9 { get { return getStringSection(9); } }
            /// <summary>
            /// Eleventh section.
            /// </summary>
            public String sect10 { get { return getStringSection(10); } }
            /// <summary>
            /// Twelvth section.
            /// </summary>
            public String sect11 { get { return getStringSection(11); } }
            /// <summary>
            /// Thirteenth section.
            /// </summary>
            public String sect12 { get { return getStringSection(12); } }
            /// <summary>
            /// Fourthteeth section.
            /// </summary>
            public String sect13 { get { return getStringSection(13); } }
            /// <summary>
            /// Fifteenth section.
            /// </summary>
            public String sect14 { get { return getStringSection(14); } }
            /// <summary>
            /// Sixteenth section.
            /// </summary>
            public String sect15 { get { return getStringSection(15); } }

            /// <summary>
            /// Return the section configuration identifier
            /// </summary>
            /// <param name="numSection"></param>
            /// <returns></returns>
            private String getStringSection(int numSection)
            {
                String ret = String.Empty;
                var sectionConfigure = this.jobsTowers.tbJobsTowSecs.Where(o => o.sectNum == numSection);
                // If several rows exist for the same section number, only the first one's mode is
                // shown.
                if (sectionConfigure.Count() > 0)
                {
                    if(sectionConfigure.First().tbSectionMode != null)
                        ret = Utils.getLoc(sectionConfigure.First().tbSectionMode.langResName);
                }
                return ret;

            }

            /// <summary>
            /// Tower that belongs of the datagrid.
            /// </summary>
            public tbJobsTowers jobsTowers = null;
            /// <summary>
            /// Initialize object with the link to tower (primary key).
            /// </summary>
            /// <param name="jobsTowers">Job's tower</param>
            public DataGridSectionItem(tbJobsTowers jobsTowers)
            {
                this.jobsTowers = jobsTowers;
            }
        }
        #endregion
    }
}
