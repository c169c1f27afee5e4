/*
 * Shows two searchable lists in a WPF view: jobs and scanned files, both read through the view's
 * LINQ to SQL context `db`. The constructor fills the filter combos, starts three WinForms timers
 * and runs the first search of each list. Filter changes, refresh buttons and timer ticks all go
 * through refreshJobs or refreshFiles. Each of these runs its search, replaces the grid's
 * ItemsSource, stores the search time and then updates the "last refresh" labels through
 * RefreshTime. The nested row classes wrap entities for the grids, and some of their columns query
 * App.db each time they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using PresetGUI.Controls;
using Microsoft.Windows.Controls;
using System.Data.Linq;

namespace PresetGUI.View
{
    public partial class VcJobsList : ViewControl
    {
        /// <summary>
        /// Default refresh period in seconds, and also the lowest wait_time from the database that
        /// is accepted for the refresh timers.
        /// </summary>
        private const int MIN_SECONDS_REFRESH = 10;

        /// <summary>
        /// Time of the last completed job search; RefreshTime shows it. It starts at construction
        /// time, so the label has a value before the first search.
        /// </summary>
        private DateTime jobLastRefresh = DateTime.Now;
        private DateTime fileLastRefresh = DateTime.Now;
        /// <summary>
        /// The three timers drive the job search, the file search and the update of the refresh
        /// labels.
        /// </summary>
        System.Windows.Forms.Timer timerJobRefresh = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer timerFileRefresh = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer timerUpdateTime = new System.Windows.Forms.Timer();

        public VcJobsList()
            : base(false)
        {
            InitializeComponent();

            Title = Utils.getLoc("txtTab_Jobs") + ": " + Utils.getLoc("txtTab_Browser");
            Icon = new Image { Source = new BitmapImage(new Uri("/PresetGUI;component/Resources/Images/icons/job.png", UriKind.Relative)) };
            section = App.Sections.Jobs;

            // The combos get their lists before the first searches run; an unselected combo gives
            // a null SelectedValue, which the searches treat as no filter.
            BindDataToEditForm();

            // Setup jobs timer
            timerJobRefresh.Interval = MIN_SECONDS_REFRESH * 1000;
            // The job refresh period comes from the first tbScanParams row, but only when its
            // wait_time is at least the minimum. For example, wait_time 30 gives 30000 ms, while
            // wait_time 5 keeps 10000 ms.
            if (db.tbScanParams.Count() > 0)
            {
                tbScanParams sp = db.tbScanParams.First();
                if (sp.wait_time >= MIN_SECONDS_REFRESH)
                    timerJobRefresh.Interval = sp.wait_time * 1000;
            }
            timerJobRefresh.Tick += new EventHandler(timerJobRefresh_Tick);
            timerJobRefresh.Enabled = true;

            // Setup files timer
            timerFileRefresh.Interval = timerJobRefresh.Interval;
            timerFileRefresh.Tick += new EventHandler(timerFileRefresh_Tick);
            timerFileRefresh.Enabled = true;

            // Setup update time passed since last refresh
            timerUpdateTime.Interval = 35000;
            timerUpdateTime.Tick += new EventHandler(timerUpdateTime_Tick);
            timerUpdateTime.Enabled = true;

            refreshJobs();
            refreshFiles();
        }

        private void BindDataToEditForm()
        {
            bindTabJobs();
            bindTabFiles();
        }

        #region Common

        private void timerUpdateTime_Tick(object sender, EventArgs e)
        {
            RefreshTime();
        }

        /// <summary>
        /// Formats both labels with the same localized text: {0} is the Minutes part of the time
        /// since the last search and {1} is the time of that search. The null checks cover a call
        /// made before the labels exist.
        /// </summary>
        private void RefreshTime()
        {
            if (lblJobsRefresh != null)
            {
                TimeSpan ts = DateTime.Now.Subtract(jobLastRefresh);
                lblJobsRefresh.Content = String.Format(Utils.getLoc("txtJb_LastRefresh"), ts.Minutes, jobLastRefresh);
            }

            if (lblFileRefresh != null)
            {
                TimeSpan ts = DateTime.Now.Subtract(fileLastRefresh);
                lblFileRefresh.Content = String.Format(Utils.getLoc("txtJb_LastRefresh"), ts.Minutes, fileLastRefresh);
            }
        }

        #endregion

        #region Tab Jobs

        /// <summary>
        /// Fills the job filter combos. Each list starts with a new, unsaved entity mapped to an
        /// empty string. That entity is never found by db.Contains, so choosing it means no filter
        /// in searchJobs, which reads the key back through SelectedValue.
        /// </summary>
        private void bindTabJobs()
        {
            // Bind Job Status
            Dictionary<tbJobsStatus, string> listJobsStatus = new Dictionary<tbJobsStatus, string>();
            listJobsStatus.Add(new tbJobsStatus(), string.Empty);
            foreach (tbJobsStatus js in db.tbJobsStatus)
            {
                // Jobs cannot be filtered by the New status; that status is left out of the list.
                if (js.statusID != (int)App.JobStatus.New)
                    listJobsStatus.Add(js, Utils.getLoc(js.langResName));
            }
            cbJobStatus.ItemsSource = null;
            cbJobStatus.ItemsSource = listJobsStatus;

            // Bind Publications
            Dictionary<tbPublications, string> listPublications = new Dictionary<tbPublications, string>();
            listPublications.Add(new tbPublications(), string.Empty);
            foreach (tbPublications p in db.tbPublications)
                listPublications.Add(p, p.name);
            cbJobPublication.ItemsSource = null;
            cbJobPublication.ItemsSource = listPublications;

            // The edition list stays empty until a publication is chosen;
            // cbJobPublication_SelectionChanged fills it.
            cbJobEdition.ItemsSource = null;
        }

        private void refreshJobs()
        {
            searchJobs();
            RefreshTime();
        }

        /// <summary>
        /// Fills dgJob with the jobs that match the filters. A filter left empty does not filter.
        /// </summary>
        private void searchJobs()
        {
            // The job rows are read again, so that a refresh shows the values that other pages and
            // the server have saved since; pages are counted by each row with a query.
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbJobs);
            // Each set filter adds one more Where clause to the query; the whole query runs as one
            // database query only when the foreach below enumerates it.
            IQueryable<tbJobs> qJobs = db.tbJobs;
            if (dpJobStartDate.SelectedDate.HasValue)
            {
                // The start date counts from midnight and is inclusive.
                DateTime startDate = dpJobStartDate.SelectedDate.Value.Date;
                qJobs = qJobs.Where(o => o.date >= startDate);
            }
            if (dpJobEndDate.SelectedDate.HasValue)
            {
                // The end bound is exclusive midnight of the following day, so the whole chosen
                // day is included. For example, an end of 5 March keeps dates before 6 March
                // 00:00.
                DateTime endDate = dpJobEndDate.SelectedDate.Value.Date.AddDays(1);
                qJobs = qJobs.Where(o => o.date < endDate);
            }
            // The empty entries of the combos are not in the database: no filter
            tbJobsStatus statusSelected = cbJobStatus.SelectedValue as tbJobsStatus;
            if (statusSelected != null && db.tbJobsStatus.Contains(statusSelected))
                qJobs = qJobs.Where(o => o.statusID == statusSelected.statusID);
            tbPublications publicationSelected = cbJobPublication.SelectedValue as tbPublications;
            if (publicationSelected != null && db.tbPublications.Contains(publicationSelected))
                qJobs = qJobs.Where(o => o.pubCode == publicationSelected.pubCode);
            tbEdition editionSelected = cbJobEdition.SelectedValue as tbEdition;
            // An edition is matched by both pubCode and editionCode, because the code compares
            // both fields.
            if (editionSelected != null && db.tbEdition.Contains(editionSelected))
                qJobs = qJobs.Where(o => o.pubCode == editionSelected.pubCode && o.editionCode == editionSelected.editionCode);
            if (iudSubproduct.Value.HasValue)
            {
                // The value is copied into a local so that the query uses the number and not the
                // control.
                int subproduct = iudSubproduct.Value.Value;
                qJobs = qJobs.Where(o => o.subproduct == subproduct);
            }

            // Completion is counted from the pages of each job, so it is filtered on the rows
            List<DataGridItemJob> listJobs = new List<DataGridItemJob>();
            // Each row's completion property runs two count queries against App.db every time it
            // is read, so this loop costs two extra queries per job.
            foreach (tbJobs job in qJobs)
            {
                DataGridItemJob dgjob = new DataGridItemJob(job);
                // An empty bound is skipped. For example, with min 50 and max 100, a job with 3 of
                // 4 pages scanned (75) is kept, while one with 1 of 4 (25) is dropped.
                if ((!iudJobPercentMin.Value.HasValue || dgjob.completion >= iudJobPercentMin.Value)
                    && (!iudJobPercentMax.Value.HasValue || dgjob.completion <= iudJobPercentMax.Value))
                    listJobs.Add(dgjob);
            }

            dgJob.ItemsSource = null;
            dgJob.ItemsSource = listJobs;
            // RefreshTime, which refreshJobs calls right after this, reads this time.
            jobLastRefresh = DateTime.Now;
        }

        private void btnJobReset_Click(object sender, RoutedEventArgs e)
        {
            // Both dates are set to today, so after a reset only today's jobs are listed. The
            // subproduct filter is not cleared.
            dpJobStartDate.SelectedDate = DateTime.Now.Date;
            dpJobEndDate.SelectedDate = DateTime.Now.Date;
            cbJobStatus.SelectedIndex = 0;
            iudJobPercentMin.Value = 0;
            iudJobPercentMax.Value = 100;
            // Choosing the empty publication entry also clears the edition list through that
            // combo's handler. Each of these changes can raise a handler that searches again; the
            // call below makes sure one final search runs.
            cbJobPublication.SelectedIndex = 0;

            refreshJobs();
        }

        /// <summary>
        /// Rebuilds the edition list for the chosen publication, again with an empty first entry,
        /// or clears it when the empty entry is chosen. Either way an edition from another
        /// publication can no longer stay selected, and the jobs are then searched again.
        /// </summary>
        private void cbJobPublication_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbPublications publicationSelected = cbJobPublication.SelectedValue as tbPublications;
            if (publicationSelected != null && db.tbPublications.Contains(publicationSelected))
            {
                Dictionary<tbEdition, string> listEditions = new Dictionary<tbEdition, string>();
                listEditions.Add(new tbEdition(), string.Empty);
                // Editions are matched through their publication association, not by comparing
                // codes.
                foreach (tbEdition e2 in db.tbEdition.Where(o => o.tbPublications == publicationSelected))
                    listEditions.Add(e2, e2.description);
                cbJobEdition.ItemsSource = null;
                cbJobEdition.ItemsSource = listEditions;
            }
            else
            {
                cbJobEdition.ItemsSource = null;
            }

            refreshJobs();
        }

        private void dpJobDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            refreshJobs();
        }

        private void cbJobStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refreshJobs();
        }

        private void cbJobEdition_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refreshJobs();
        }

        private void iudSubproduct_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            refreshJobs();
        }

        private void iudJobPercentMin_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            refreshJobs();
        }

        private void iudJobPercentMax_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            refreshJobs();
        }

        private void timerJobRefresh_Tick(object sender, EventArgs e)
        {
            refreshJobs();
        }

        private void dgJob_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Open works on exactly one selected job; Remove works on one or more.
            btnJobOpen.IsEnabled = dgJob.SelectedItems.Count == 1;
            btnJobRemove.IsEnabled = dgJob.SelectedItems.Count >= 1;
        }

        private void btnJobAdd_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mw = Application.Current.MainWindow as MainWindow;
            if (mw != null)
            {
                // Opens the job detail tab without a job id.
                mw.openTabJobDetail();
            }
        }

        private void btnJobOpen_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mw = Application.Current.MainWindow as MainWindow;
            if (mw != null && dgJob.SelectedItems.Count > 0)
            {
                // Only the first selected row is opened.
                DataGridItemJob dgjob = dgJob.SelectedItems[0] as DataGridItemJob;
                if (dgjob != null && dgjob.job != null)
                {
                    mw.openTabJobDetail(dgjob.job.jobID);
                }
            }
        }

        private void btnJobRefresh_Click(object sender, RoutedEventArgs e)
        {
            refreshJobs();
        }

        private void btnJobRemove_Click(object sender, RoutedEventArgs e)
        {
            // Only canceled jobs may be deleted. The first selected job with another status stops
            // the whole removal with a message naming its id, and nothing is deleted.
            foreach (object o in dgJob.SelectedItems)
            {
                DataGridItemJob dgjob = o as DataGridItemJob;
                if (dgjob.job.statusID != (int)App.JobStatus.Canceled)
                {
                    MessageBox.Show(String.Format(Utils.getLoc("txtJb_ActiveJobRemove"), dgjob.job.jobID), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
            }

            MessageBoxResult result = MessageBox.Show(Utils.getLoc("txtTab_AlertDelete"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                foreach (object o in dgJob.SelectedItems)
                {
                    DataGridItemJob dgjob = o as DataGridItemJob;
                    // Setting these references to null also removes the job from the child
                    // collections of its publication and edition, as LINQ to SQL associations keep
                    // both sides in step.
                    dgjob.job.tbPublications = null;
                    dgjob.job.tbEdition = null;
                    db.tbJobs.DeleteOnSubmit(dgjob.job);
                }

                // All the queued deletions are written in a single SubmitChanges.
                db.SubmitChanges();

                MainWindow mw = Application.Current.MainWindow as MainWindow;
                // The grid has not been refreshed yet, so SelectedItems still holds the deleted
                // rows; their ids are used to close the modify and report tabs of those jobs.
                if (mw != null && dgJob.SelectedItems.Count > 0)
                {
                    foreach (object o in dgJob.SelectedItems)
                    {
                        DataGridItemJob dgjob = o as DataGridItemJob;
                        mw.CloseTab(App.Sections.JobModify, dgjob.jobID.ToString(), true);
                        mw.CloseTab(App.Sections.JobReport, dgjob.jobID.ToString(), true);
                    }
                }

                // Every data context is refreshed while keeping its local changes, and then the
                // job list is searched again.
                App.refreshAllDataContext(RefreshMode.KeepChanges);
                refreshJobs();
            }
        }

        #endregion

        #region Tab Files

        /// <summary>
        /// Uses the same empty-first pattern as the job combos, but here every scan status can be
        /// chosen.
        /// </summary>
        private void bindTabFiles()
        {
            // Bind Scan Status
            Dictionary<tbScanStatus, string> listScanStatus = new Dictionary<tbScanStatus, string>();
            listScanStatus.Add(new tbScanStatus(), string.Empty);
            foreach (tbScanStatus fs in db.tbScanStatus)
                listScanStatus.Add(fs, Utils.getLoc(fs.langResName));
            cbFileStatus.ItemsSource = null;
            cbFileStatus.ItemsSource = listScanStatus;

            // Bind Profiles
            Dictionary<tbScanProfiles, string> listProfiles = new Dictionary<tbScanProfiles, string>();
            listProfiles.Add(new tbScanProfiles(), string.Empty);
            foreach (tbScanProfiles p in db.tbScanProfiles)
                listProfiles.Add(p, p.name);
            cbFileProfile.ItemsSource = null;
            cbFileProfile.ItemsSource = listProfiles;
        }

        private void refreshFiles()
        {
            searchFiles();
            RefreshTime();
        }

        /// <summary>
        /// Fills dgFile with a row for each resume of the files found, and a row for each found
        /// file without a resume while no profile is chosen.
        /// </summary>
        private void searchFiles()
        {
            // The date, status and name filters are applied by VcFileSearch.filterScanFiles; the
            // profile filter is applied below, on the resumes.
            IQueryable<tbScanFiles> qFiles = VcFileSearch.filterScanFiles(db, dpFileStartDate.SelectedDate, dpFileEndDate.SelectedDate,
                cbFileStatus.SelectedValue as tbScanStatus, txtFileName.Text);

            // A file gives one row for each of its resumes, so a file with two resumes gives two
            // rows.
            IQueryable<tbScanResumes> qResumes = qFiles.SelectMany(o => o.tbScanResumes);
            tbScanProfiles profileSelected = cbFileProfile.SelectedValue as tbScanProfiles;
            bool profileFilter = profileSelected != null && db.tbScanProfiles.Contains(profileSelected);
            if (profileFilter)
                qResumes = qResumes.Where(o => o.profileID == profileSelected.profileID);

            List<DataGridItemFile> listFiles = new List<DataGridItemFile>();
            foreach (tbScanResumes scanResume in qResumes)
                listFiles.Add(new DataGridItemFile(scanResume));
            // Files without any resume have no profile, so they are only added when no profile is
            // chosen. Each such file becomes one row with no resume and no job.
            if (!profileFilter)
            {
                foreach (tbScanFiles scanFile in qFiles.Where(o => !o.tbScanResumes.Any()))
                    listFiles.Add(new DataGridItemFile(scanFile));
            }

            dgFile.ItemsSource = null;
            // Sorting by fileID keeps all rows of one file together. OrderBy is stable, so a
            // file's resume rows keep their query order.
            dgFile.ItemsSource = listFiles.OrderBy(o => o.fileID).ToList();
            fileLastRefresh = DateTime.Now;
        }

        private void btnFileReset_Click(object sender, RoutedEventArgs e)
        {
            dpFileStartDate.SelectedDate = DateTime.Now.Date;
            dpFileEndDate.SelectedDate = DateTime.Now.Date;
            cbFileStatus.SelectedIndex = 0;
            cbFileProfile.SelectedIndex = 0;
            // Clearing the name also raises TextChanged, which searches again in addition to the
            // call below.
            txtFileName.Text = String.Empty;

            refreshFiles();
        }

        private void timerFileRefresh_Tick(object sender, EventArgs e)
        {
            refreshFiles();
        }

        private void btnFileRefresh_Click(object sender, RoutedEventArgs e)
        {
            refreshFiles();
        }

        private void dpFileStartDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            refreshFiles();
        }

        private void dpFileEndDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            refreshFiles();
        }

        private void cbFileStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refreshFiles();
        }

        private void txtFileName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A search runs on every keystroke in the name box.
            refreshFiles();
        }

        private void cbFileProfile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refreshFiles();
        }

        private void dgFile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Open Job is enabled only when the selected row's resume belongs to a job with
                // status INSERTING. Any exception while checking leaves the button disabled.
                DataGridItemFile dgFilePage = dgFile.SelectedItem as DataGridItemFile;
                btnFileOpenJob.IsEnabled = dgFilePage != null && dgFilePage.job != null;
            }
            catch (Exception)
            { btnFileOpenJob.IsEnabled = false; }
                      
            // Open needs exactly one selected row.
            btnFileOpen.IsEnabled = dgFile.SelectedItems.Count == 1;
        }

        private void btnFileOpenJob_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mw = Application.Current.MainWindow as MainWindow;
            if (mw != null && dgFile.SelectedItems.Count > 0)
            {
                // Only the first selected row is used.
                DataGridItemFile dgFilePage = dgFile.SelectedItems[0] as DataGridItemFile;
                if (dgFilePage != null && dgFilePage.job != null)
                {
                    mw.openTabJobDetail(dgFilePage.job.jobID);
                }
            }
        }

        private void btnFileAdd_Click(object sender, RoutedEventArgs e)
        {
            // Uploads a .tiff file into the input folder of the first tbMiscParams row. After a
            // successful upload, the message tells the wait_time of the first tbScanParams row.
            if (Utils.UploadFile(db.tbMiscParams.First().smb_input_folder, ".tiff"))
            {
                MessageBox.Show(String.Format(Utils.getLoc("txtJb_WaitTimeUpload"), db.tbScanParams.First().wait_time), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
            }
        }

        private void btnFileOpen_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mw = Application.Current.MainWindow as MainWindow;
            if (mw != null && dgFile.SelectedItems.Count > 0)
            {
                DataGridItemFile o  = dgFile.SelectedItems[0] as DataGridItemFile;
                if (o != null)
                {                    
                    // A row built from a resume opens the file detail for that resume's profile; a
                    // file without a resume opens by its id only.
                    if (o.scanResume != null)
                        mw.openTabFileDetail(o.fileID, o.scanResume.profileID);
                    else
                        mw.openTabFileDetail(o.fileID);
                }
            }
        }

        #endregion

        /// <summary>
        /// Custom class para mostrar elementos en el DataGrid Jobs
        /// </summary>
        public class DataGridItemJob
        {
            /// <summary>
            /// The job row's text columns read through the job's associations; status is translated
            /// through its language resource name.
            /// </summary>
            public tbJobs job { get; set; }
            public DataGridItemJob(tbJobs job) { this.job = job; }

            public int jobID
            {
                get { return job.jobID; }
            }
            public string pubName
            {
                get { return job.tbPublications.name; }
            }
            public string edition
            {
                get { return job.tbEdition.description; }
            }
            public int subproduct
            {
                get { return job.subproduct; }
            }
            public string date
            {
                get { return job.date.ToShortDateString(); }
            }
            public string status
            {                
                get { return Utils.getLoc(job.tbJobsStatus.langResName); }
            }
            public int completion
            {
                get
                {
                    // Counts every page of the job that is not Rejected. The check for zero below
                    // avoids a division by zero and returns 0 for a job with no counted pages.
                    int pages = App.db.tbJobPages.Where(o => o.jobID == job.jobID && o.pageStatusID != (int)App.JobPageStatus.Rejected).Count();
                    if (pages > 0)
                    {
                        // Closed (3)
                        int completedPages = App.db.tbJobPages.Where(o => o.jobID == job.jobID && o.pageStatusID == (int)App.JobPageStatus.Scanned).Count();
                        // Integer division rounds down: for example, 2 scanned pages out of 3
                        // gives 66.
                        return completedPages * 100 / pages;
                    }
                    return 0;
                }
            }
            public string completionStr
            {
                get
                {
                    // Runs its own count queries, separate from completion, so the same job is
                    // counted again when this column is read.
                    int pages = App.db.tbJobPages.Where(o => o.jobID == job.jobID && o.pageStatusID != (int)App.JobPageStatus.Rejected).Count();
                    if (pages > 0)
                    {
                        // Closed (3)
                        int completedPages = App.db.tbJobPages.Where(o => o.jobID == job.jobID && o.pageStatusID == (int)App.JobPageStatus.Scanned).Count();
                        int percentage = completedPages * 100 / pages;

                        // For example, 2 scanned pages out of 3 gives "2/3 (66%)".
                        return completedPages + "/" + pages + " (" + percentage + "%)";
                    }
                    return "0/0 (0%)";
                }
            }
        }

        /// <summary>
        /// Custom class para mostrar elementos en el DataGrid Files
        /// </summary>
        public class DataGridItemFile
        {
            /// <summary>
            /// A row is built either from a file without any resume, which has no resume and no
            /// job, or from a resume, which brings its file and looks up its active job.
            /// </summary>
            public tbScanFiles scanFile { get; set; }
            public tbScanResumes scanResume { get; set; }
            public tbJobs job { get; set; }

            public DataGridItemFile(tbScanFiles scanFile)
            {
                this.scanFile = scanFile;
                this.scanResume = null;
                this.job = null;
            }

            public DataGridItemFile(tbScanResumes scanResume)
            {
                // The file comes from the resume's association, so fileID and the other file
                // columns work for both kinds of row.
                this.scanFile = scanResume.tbScanFiles;
                this.scanResume = scanResume;
                // The active job is looked up once, when the row is built, and stays as found at
                // the time of the search.
                this.job = getActiveJob();
            }
            
            public long fileID
            {
                get { return scanFile.fileID; }
            }
            public string name_source
            {
                get { return scanFile.name_source; }
            }
            public string read_date
            {
                get { return scanFile.read_date.ToString(); }
            }
            public string status
            {
                get { return Utils.getLoc(scanFile.tbScanStatus.langResName); }
            }            
            public string thumbnail
            {
                get 
                {
                    // The thumbnail column shows Yes only when the row has a resume with a
                    // non-empty thumb_name.
                    if (scanResume != null && scanResume.thumb_name != null && scanResume.thumb_name != string.Empty)
                        return Utils.getLoc("txtMn_Yes");
                    else
                        return Utils.getLoc("txtMn_No");
                }
            }
            public string profileName
            {
                get 
                { 
                    // A file without a resume shows an empty profile name.
                    if(scanResume != null)
                        return scanResume.tbScanProfiles.name;
                    return String.Empty;
                }
            }

            /// <summary>
            /// Funcion que devuelve el job activo, si hay alguno
            /// </summary>
            private tbJobs getActiveJob()
            {
                // Goes through the job pages that have this resume's file and profile, and returns
                // the job of the first page whose job has status INSERTING. Rows without a resume,
                // and resumes with no such page, get null.
                if (scanResume != null)
                {
                    foreach (tbJobPages jobpage in App.db.tbJobPages.Where(o => o.fileID == scanResume.fileID && o.scanProfileID == scanResume.profileID))
                    {
                        if (jobpage.tbJobs.statusID == (int)tbJobs.jobStatus.INSERTING) // jobstatus: active
                        {	
                            return jobpage.tbJobs;
                        }
                    }
                }
                return null; // nothing found: not active
            }
        }        
    }
}
