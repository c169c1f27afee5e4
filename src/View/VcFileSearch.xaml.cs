/*
 * Shows a filterable grid of scan files and their scan resumes in a pop-up, and hands the chosen
 * file's id back to the PopUpLayer that opened it. The constructor resolves the line, fills the
 * status and profile combos, sets up two timers and runs a first search. Every filter change, the
 * refresh button and the refresh timer go through refreshFiles, which rebuilds the grid from
 * filterScanFiles and then rewrites the last-refresh label. Grid rows are DataGridItemFile
 * wrappers, one per resume or per file without a resume. Select is enabled only for rows that have
 * a resume and a file status of 1 or 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using PresetGUI.Controls;
using PresetGUI.View;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;

namespace PresetGUI.View
{
    /// <summary>
    /// Wizard to search files, the EditForm grid is replaced with the Grid of Files
    /// </summary>
    public partial class VcFileSearch : ViewControl
    {

        /// <summary>
        /// One grid row: either a scan file with no resume, or one resume of a file. The read-only
        /// columns are computed from scanFile each time they are read, so the row shows the
        /// entity's current values.
        /// </summary>
        public class DataGridItemFile
        {
            #region Properties
            private tbScanFiles _scanFile;
            public tbScanFiles scanFile 
            {
                get { return _scanFile; }
                set { _scanFile = value; }
            }
            private tbScanResumes _scanResume;
            public tbScanResumes scanResume
            {
                get { return _scanResume; }
                set { _scanResume = value; }
            }

            private tbJobs _job;
            public tbJobs job
            {
                get { return _job; }
                set { _job = value; }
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
                    // Rows without a resume, and resumes with an empty thumbnail name, show the
                    // localized No.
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
                    // Rows built from a file alone have no profile and show an empty name.
                    if (scanResume != null)
                        return scanResume.tbScanProfiles.name;
                    else
                        return string.Empty;
                }
            }
            /// <summary>
            /// Goes through the resume's job pages in order and returns the job of the first page
            /// whose job status is PROCESSING (3). Returns null when there is no resume or no such
            /// page.
            /// </summary>
            private tbJobs getActiveJob()
            {
                if (scanResume != null)
                {
                    foreach (tbJobPages tmp in scanResume.tbJobPages)
                    {
                        if (tmp.tbJobs.statusID == (int)JobStatus.PROCESSING)
                        {
                            return tmp.tbJobs;
                        }
                    }
                }
                return null;
            }
            #endregion Properties

            #region Constructors
            /// <summary>
            /// A file without a resume has no profile and no job, and Select stays disabled for its
            /// row.
            /// </summary>
            public DataGridItemFile(tbScanFiles scanFile)
            {
                this.scanFile = scanFile;
                this.scanResume = null;
                this.job = null;
            }
            /// <summary>
            /// The file is taken from the resume, so several rows can share one file, one per
            /// resume.
            /// </summary>
            public DataGridItemFile(tbScanResumes scanResume)
            {
                this.scanFile = scanResume.tbScanFiles;
                this.scanResume = scanResume;
                this.job = getActiveJob();
            }
            #endregion Constructors
        }


        /// <summary>
        /// Id of the tbJobsStatus row of a printing job, the job whose pages take files. This is
        /// the id VcJobsModify and VcJobsList use for it; App.JobStatus names 3 Confirmed.
        /// </summary>
        public enum JobStatus
        {
            PROCESSING = 3,
        }

        /// <summary>
        /// Ids of the tbScanStatus rows (App.ScanStatus): 1 Valid, the status a file gets back when
        /// its job is cancelled, and 3 Processed.
        /// </summary>
        public enum FileScanStatus
        {
            RECEIVED = 1,
            PARSED = 3,
        }

        #region Variables

        /// <summary>
        /// Floor, in seconds, for the file refresh interval.
        /// </summary>
        private const int MIN_SECONDS_REFRESH = 10;

        /// <summary>
        /// The pop-up host. Every close of this view goes through it, and Select also passes it the
        /// file id.
        /// </summary>
        PopUpLayer parent;

        /// <summary>
        /// Time of the last finished search, which RefreshTime shows as minutes ago.
        /// </summary>
        private DateTime fileLastRefresh = DateTime.Now;
        /// <summary>
        /// Windows Forms timers raise Tick on the thread that created them, here the UI thread, so
        /// the handlers can touch the WPF controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timerFileRefresh = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer timerUpdateTime = new System.Windows.Forms.Timer();


        /// <summary>
        /// The line the search is limited to; null means profiles and resumes of every line.
        /// </summary>
        tbLines line;

        #endregion

        #region GUI

        public VcFileSearch(PresetGUI.Controls.PopUpLayer parent, int lineID):base(false)
        {
            InitializeComponent();

            // Get the line from the lineID specified
            line = (from o in db.tbLines where o.lineID == lineID select o).FirstOrDefault();
            
            this.parent = parent;
            // Must come after line is set, because the profile combo lists only that line's
            // profiles.
            BindDataToEditForm();

            // Defaults to 10 s. A wait_time of at least 10 overrides it: wait_time 30 gives 30000
            // ms, while wait_time 4 keeps 10000 ms.
            timerFileRefresh.Interval = MIN_SECONDS_REFRESH * 1000;
            tbScanParams scanParams = db.tbScanParams.FirstOrDefault();
            if (scanParams != null)
            {
                if (scanParams.wait_time >= MIN_SECONDS_REFRESH)
                    timerFileRefresh.Interval = scanParams.wait_time * 1000;
            }
            timerFileRefresh.Tick += new EventHandler(timerFileRefresh_Tick);
            timerFileRefresh.Enabled = true;

            // Between searches the label is rewritten every 35 s, so its minutes count keeps
            // moving.
            timerUpdateTime.Interval = 35 * 1000;
            timerUpdateTime.Tick += new EventHandler(timerUpdateTime_Tick);
            timerUpdateTime.Enabled = true;
            // The timers run only while the dialog is shown, so a closed dialog neither queries
            // nor is kept alive by them.
            Loaded += (s, e) => { timerFileRefresh.Start(); timerUpdateTime.Start(); };
            Unloaded += (s, e) => { timerFileRefresh.Stop(); timerUpdateTime.Stop(); };

            // First search, so the grid is already filled when the dialog appears.
            refreshFiles();

        }

        /// <summary>
        /// Passes 0 as the line id. When no line has that id, line stays null and nothing is
        /// limited by line.
        /// </summary>
        public VcFileSearch(PresetGUI.Controls.PopUpLayer parent)
            : this(parent, 0)
        {
        }

        private void BindDataToEditForm()
        {
            // Each combo gets a blank first entry created with new. That entry is not a database
            // row, so choosing it means no filter in the searches.
            Dictionary<tbScanStatus, string> ddcScanStatus = new Dictionary<tbScanStatus, string>();
            ddcScanStatus.Add(new tbScanStatus(), string.Empty);
            foreach (tbScanStatus statusc in db.tbScanStatus)
                ddcScanStatus.Add(statusc, Utils.getLoc(statusc.langResName));
            cbFileStatus.ItemsSource = null;
            cbFileStatus.ItemsSource = ddcScanStatus;

            Dictionary<tbScanProfiles, string> ddcScanProfiles = new Dictionary<tbScanProfiles, string>();
            ddcScanProfiles.Add(new tbScanProfiles(), string.Empty);
            // Only active profiles are offered.
            foreach (tbScanProfiles scanProfile in db.tbScanProfiles.Where(o => o.active > 0))
            {
                // If profile is associated to line, or line is not defined
                if (line == null || scanProfile.tbLines == line)
                    ddcScanProfiles.Add(scanProfile, scanProfile.name);
            }
            cbFileProfile.ItemsSource = null;
            cbFileProfile.ItemsSource = ddcScanProfiles;
        }


        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            cancelChanges();
            parent.CloseDialog(false);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (saveChanges())
                parent.CloseDialog(true);
        }

        private void RefreshTime()
        {
            if (lblFileRefresh != null)
            {
                TimeSpan ts = DateTime.Now.Subtract(fileLastRefresh);
                // ts.Minutes is only the minutes part of the span, 0 to 59; 75 seconds after the
                // search it gives 1.
                lblFileRefresh.Content = string.Format(Utils.getLoc("txtJb_LastRefresh"), ts.Minutes, fileLastRefresh);
            }
        }

        private void refreshFiles()
        {
            searchFiles();
            RefreshTime();
        }

        /// <summary>
        /// Fills dgFile with a row for each resume of the files found, and a row for each found
        /// file without a resume while no profile is chosen. Only resumes of a profile of the line
        /// are listed, when the search was opened for a line.
        /// </summary>
        private void searchFiles()
        {
            // The file filters come straight from the controls. A null date or the blank status
            // entry adds no condition.
            IQueryable<tbScanFiles> qFiles = filterScanFiles(db, dpFileStartDate.SelectedDate, dpFileEndDate.SelectedDate,
                cbFileStatus.SelectedValue as tbScanStatus, txtFileName.Text);

            // One item per resume of the filtered files, so a file with two resumes gives two
            // rows.
            IQueryable<tbScanResumes> qResumes = qFiles.SelectMany(o => o.tbScanResumes);
            if (line != null)
                qResumes = qResumes.Where(o => o.tbScanProfiles.lineID == line.lineID);
            tbScanProfiles profileSelected = cbFileProfile.SelectedValue as tbScanProfiles;
            // The blank profile entry is not in tbScanProfiles, so choosing it turns the profile
            // filter off.
            bool profileFilter = profileSelected != null && db.tbScanProfiles.Contains(profileSelected);
            if (profileFilter)
                qResumes = qResumes.Where(o => o.profileID == profileSelected.profileID);

            List<DataGridItemFile> listFiles = new List<DataGridItemFile>();
            foreach (tbScanResumes scanResume in qResumes)
                listFiles.Add(new DataGridItemFile(scanResume));
            // Files without a resume have no profile, so they are listed only while no profile is
            // chosen. The line limit applies only to resumes, not to these files.
            if (!profileFilter)
            {
                foreach (tbScanFiles scanFile in qFiles.Where(o => !o.tbScanResumes.Any()))
                    listFiles.Add(new DataGridItemFile(scanFile));
            }

            dgFile.ItemsSource = null;
            // Resume rows and bare file rows are merged by file id. OrderBy is stable, so the
            // resumes of one file keep the order the query gave them.
            dgFile.ItemsSource = listFiles.OrderBy(o => o.fileID).ToList();
            fileLastRefresh = DateTime.Now;
        }

        /// <summary>
        /// The scan files read within the dates, of the status and holding the name given; a
        /// filter left empty does not filter. VcJobsList's files tab searches with it too.
        /// </summary>
        internal static IQueryable<tbScanFiles> filterScanFiles(Preset3TDBDataContext db, DateTime? startDate, DateTime? endDate, tbScanStatus status, string fileName)
        {
            // The rows are read again, so that a refresh shows the statuses the server has set
            // since.
            db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, db.tbScanFiles);
            IQueryable<tbScanFiles> qFiles = db.tbScanFiles;
            if (startDate.HasValue)
            {
                // Midnight of the start day, inclusive, so a file read at any time that day
                // passes.
                DateTime start = startDate.Value.Date;
                qFiles = qFiles.Where(o => o.read_date >= start);
            }
            if (endDate.HasValue)
            {
                // read_date holds the time too, so the whole end day is taken
                DateTime end = endDate.Value.Date.AddDays(1);
                qFiles = qFiles.Where(o => o.read_date < end);
            }
            // The empty entries of the combos are not in the database: no filter
            if (status != null && db.tbScanStatus.Contains(status))
                qFiles = qFiles.Where(o => o.statusID == status.statusID);
            // An empty name box adds no condition; otherwise name_source must contain the text
            // anywhere.
            if (fileName != string.Empty)
                qFiles = qFiles.Where(o => o.name_source.Contains(fileName));
            return qFiles;
        }
        #endregion

        #region EventHandler

        #region Timers

        private void timerFileRefresh_Tick(object sender, EventArgs e)
        {
            refreshFiles();
        }

        private void timerUpdateTime_Tick(object sender, EventArgs e)
        {
            RefreshTime();
        }

        #endregion Timers

        #region Refresh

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
            refreshFiles();
        }
        private void cbFileProfile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            refreshFiles();
        }
        private void btnFileReset_Click(object sender, RoutedEventArgs e)
        {
            // Setting these fires their changed handlers, and each handler runs its own search
            // when its value changes. The call at the end makes sure a search runs even when
            // nothing changed.
            dpFileStartDate.SelectedDate = DateTime.Now.Date;
            dpFileEndDate.SelectedDate = DateTime.Now.Date;
            cbFileStatus.SelectedIndex = 0;
            cbFileProfile.SelectedIndex = 0;
            txtFileName.Text = string.Empty;
            refreshFiles();
        }
        #endregion Refresh

        #region Add
        private void btnFileAdd_Click(object sender, RoutedEventArgs e)
        {
            // When Utils.UploadFile, given the input folder from the first tbMiscParams row and
            // the .tiff extension, returns true, a message shows the wait_time of the first
            // tbScanParams row.
            if (Utils.UploadFile(db.tbMiscParams.First().smb_input_folder, ".tiff"))
            {
                MessageBox.Show(string.Format(Utils.getLoc("txtJb_WaitTimeUpload"), db.tbScanParams.First().wait_time), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
            }
        }
        #endregion Add

        #region Cancel
        private void btnCancel_Click_1(object sender, RoutedEventArgs e)
        {
            // Closes without a result; unlike btnCancel_Click, it does not call cancelChanges
            // first.
            parent.CloseDialog(false);
        }
        #endregion Cancel

        #region Griglia

        private void dgFile_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DataGridItemFile file = dgFile.SelectedItem as DataGridItemFile;
            // Select is allowed only for a row that has a resume and whose file has status
            // RECEIVED (1) or PARSED (3).
            this.btnSelect.IsEnabled = (file != null && file.scanResume != null
                && (file.scanFile.statusID == (int)FileScanStatus.RECEIVED || file.scanFile.statusID == (int)FileScanStatus.PARSED));
        }

        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            DataGridItemFile file = dgFile.SelectedItem as DataGridItemFile;
            if (file != null)
            {
                // The caller gets back the file id, not the resume, so rows for two resumes of one
                // file return the same value.
                parent.CloseDialog(true, file.fileID);
            }
        }


        #endregion Griglia

        #endregion EventHandler
    }
}
