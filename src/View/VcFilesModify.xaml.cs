using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using PresetGUI.Controls;
using System.IO;

namespace PresetGUI.View
{
    /// <summary>
    /// Tab for modify scanned files parameters.
    /// </summary>
    public partial class VcFilesModify : ViewControl
    {
        #region Auxiliary classes

        /// <summary>
        /// Auxiliar class for bind in the form to edit a tifffile. 
        /// </summary>
        private class FileViewItem
        {
            #region Properties

            /// <summary>
            /// id of file.
            /// </summary>
            public long fileID { get { return fileEdit.fileID; } }
            /// <summary>
            /// Name of source file.
            /// </summary>
            public string name_source { get { return fileEdit.name_source; } }
            /// <summary>
            /// Date of scan file.
            /// </summary>
            public string read_date { get { return fileEdit.read_date.ToString(); } }
            /// <summary>
            /// Width of raster scanned.
            /// </summary>
            public int width { get { if (profile != null) return profile.tiff_width_px; return 0; } }
            /// <summary>
            /// Height of raster scanned.
            /// </summary>
            public int height { get { if (profile != null) return profile.tiff_height_px; return 0; } }
            /// <summary>
            /// Name of profile associated to scan the image.
            /// </summary>
            public string profileName { get { if (profile != null) return profile.name; return string.Empty; } }
            /// <summary>
            /// Scan witdth of raster scanned.
            /// </summary>
            public decimal scan_width_mm { get { if (profile != null) return profile.scan_width_mm; return 0; } }
            /// <summary>
            /// Scan height of raster scanned.
            /// </summary>
            public decimal scan_height_mm { get { if (profile != null) return profile.scan_height_mm; return 0; } }
            /// <summary>
            /// Path of thumb image or empty if doesnt exists.
            /// </summary>
            public string imagePath
            {
                // Empty when there is no resume. The parameters row is read from the database
                // again on every read of the property, and First() throws if that table has no
                // rows.
                get { if (fileResumeEdit != null) return db.tbMiscParams.First().smb_thumb_folder + "\\" + fileResumeEdit.thumb_name; return string.Empty; }}
            /// <summary>
            /// Status of associated job to the page that correspond to this file.
            /// </summary>
            public string jobStatus { get { if (job != null) return Utils.getLoc(job.tbJobsStatus.langResName); return string.Empty; } }
            /// <summary>
            /// Id of associated job. 
            /// </summary>
            public int jobID { get { if (job != null)return job.jobID; return 0; } }
            /// <summary>
            /// Userca who realize the association file-job. System if automatic, or user name if manual.
            /// </summary>
            public string associatedBy
            {
                get
                {
                    // With no job pages, or none linked to a user, the association counts as
                    // automatic and shows the localized system text.
                    if (currentPages.Count > 0)
                    {
                        if (currentPages.First().tbUsers != null)
                            return currentPages.First().tbUsers.name;
                    }
                    return Utils.getLoc("txtMn_System");
                }
            }
            /// <summary>
            /// Product of job.
            /// </summary>
            public string publication { get { if (job != null) return job.tbPublications.name; return string.Empty; } }
            /// <summary>
            /// Edition asociated to job.
            /// </summary>
            public string edition { get { if (job != null) return job.tbEdition.description; return string.Empty; } }
            /// <summary>
            /// subproduct of job like A, B, C...
            /// </summary>
            public int subproduct { get { if (job != null) return job.subproduct; return 0; } }
            /// <summary>
            /// The pages on first part of the file.
            /// </summary>
            public string P1Pages { get { return getPages(1); } }
            /// <summary>
            /// The pages on second part of the file.
            /// </summary>
            public string P2Pages { get { return getPages(2); } }
            /// <summary>
            /// Sort pages of part of the file.
            /// </summary>
            /// <param name="part">Part of file. (1 up, 2 low)</param>
            /// <returns>A string with the pages separated by commas.</returns>
            private string getPages(int part)
            {
                StringBuilder ret = new StringBuilder();
                // Only the pages of the single job chosen in the constructor are listed, ordered
                // by page number. A page with a couple shows both numbers, so pages 3 (couple 14)
                // and 5 give "3, 14, 5".
                foreach (tbJobPages page in currentPages.Where(o => o.filePart == part).OrderBy(o => o.pageNum))
                {
                    if (ret.Length != 0) ret.Append(", ");
                    // A coupleNum of zero or less means the page has no couple and only its own
                    // number is shown.
                    if (page.coupleNum > 0)
                        ret.Append(page.pageNum + ", " + page.coupleNum);
                    else
                        ret.Append(page.pageNum);
                }
                return ret.ToString();
            }
            /// <summary>
            /// Sort the values of first part of the file.
            /// </summary>
            /// <returns>A string with the values separated by commas.</returns>
            public string P1Values { get { return getValues(1); } }
            /// <summary>
            /// Sort the values of second part of the file.
            /// </summary>
            /// <returns>A string with the values separated by commas.</returns>
            public string P2Values { get { return getValues(2); } }
            /// <summary>
            /// Sort the values of one part of the file.
            /// </summary>
            /// <param name="part">Part of file. (1 up, 2 low)</param>
            /// <returns>A string with the values separated by commas.</returns>
            private string getValues(int part)
            {
                StringBuilder ret = new StringBuilder();
                // Values follow page order and then ink zone order, flattened into one list. For
                // two pages with three zones each, the string has six values and no mark between
                // pages.
                foreach(tbJobPages page in currentPages.Where(o => o.filePart == part).OrderBy(o => o.pageNum))
                {
                    foreach (tbJobPageInkZone inkzone in page.tbJobPageInkZone.OrderBy(o=>o.inkZoneID))
                    {
                        if (ret.Length != 0) ret.Append(", ");
                        ret.Append(inkzone.valueScanned);
                    }
                }
                return ret.ToString();
            }
            #endregion
            #region Attributes
            /// <summary>
            /// File being edited.
            /// </summary>
            public tbScanFiles fileEdit = null;
            /// <summary>
            /// File resume being edited.
            /// </summary>
            public tbScanResumes fileResumeEdit = null;
            /// <summary>
            /// Scan profile of atached file resume.
            /// </summary>
            public tbScanProfiles profile = null;
            /// <summary>
            /// Job associated to the file resume.
            /// </summary>
            public tbJobs job = null;
            /// <summary>
            /// Database access.
            /// </summary>
            Preset3TDBDataContext db = null;
            List<tbJobPages> currentPages = new List<tbJobPages>();
            #endregion
            #region Constructor
            /// <summary>
            /// Class constructor: find and assing than object in the class.
            /// </summary>
            /// <param name="fileResumeEdit">File resume being modify.</param>
            /// <param name="fileEdit">File being modify.</param>
            /// <param name="db">access to the database.</param>
            public FileViewItem(tbScanResumes fileResumeEdit, tbScanFiles fileEdit, Preset3TDBDataContext db)
            {
                this.fileResumeEdit = fileResumeEdit;
                this.fileEdit = fileEdit;
                if (fileResumeEdit != null)
                {
                    profile = fileResumeEdit.tbScanProfiles;

                    // Only pages whose job is in INSERTING status count. The job of the first such
                    // page becomes the shown job, and later pages of other inserting jobs are
                    // skipped, so the result depends on the enumeration order of the resume pages.
                    foreach (tbJobPages page in fileResumeEdit.tbJobPages)
                    {
                        if (page.tbJobs.statusID == (int)tbJobs.jobStatus.INSERTING)
                        {
                            if (job == null)
                                job = page.tbJobs;
                            // This is a reference comparison. It relies on the data context
                            // returning the same tbJobs instance for the same row.
                            if (page.tbJobs == job)
                                currentPages.Add(page);
                        }
                    }
                }

                // db is assigned after the other fields. It is only read later, by imagePath, so
                // the order has no effect inside the constructor.
                this.db = db;
            }
            #endregion
        }
        #endregion
        #region Attributes
        FileViewItem itemView;
        #endregion
        #region Constructor
        /// <summary>
        /// Class constructor. Case tiff file doesnt exists, data for this file are searched to set the edition form.
        /// </summary>
        /// <param name="fileID">Identificator of file.</param>
        /// <param name="scanProfileID">Identificaltor of the profile of the scan.</param>
        public VcFilesModify(long fileID, int scanProfileID)
        {
            // itemView is reset before InitializeComponent. Handlers raised during initialization
            // would see null and must not rely on it.
            itemView = null;
            InitializeComponent();
            this.Icon = new Image() { Source = new BitmapImage(new Uri("/PresetGUI;component/Resources/Images/icons/file.png", UriKind.Relative)) };
            section = App.Sections.FileDetail; // for the template
            Title = Utils.getLoc("txtTab_File") + ": " + fileID;
            // Combines the file and the profile so that each file/profile pair gets its own
            // subsection key.
            subsection = fileID.ToString() + "_" + scanProfileID.ToString();

            // Find case the file and his resume exists.
            tbScanResumes resume = null;
            tbScanFiles file = null;
            var q_file = db.tbScanFiles.Where(e => e.fileID == fileID);
            // Count() followed by First() runs two queries. With no file row, file and resume both
            // stay null, and name_source and read_date would then fail when the binding reads
            // them.
            if (q_file.Count() > 0)
            {
                file = q_file.First();
                // A resume belongs to one file under one scan profile. The first match is taken if
                // several exist.
                var q_resume = db.tbScanResumes.Where(e => e.fileID == fileID && e.profileID == scanProfileID);
                if (q_resume.Count() > 0)
                    resume = q_resume.First();
            }

            // Create the object to bind in the edit form.
            itemView = new FileViewItem(resume,file,db);

            // Set the border of thumb image and button of save, if have no sense.
            if (itemView.fileResumeEdit == null)
            {
                // Without a resume there is no profile, thumb or job, so those groups are hidden.
                // The file group stays visible with zero sizes.
                gbScanInfo.Visibility = Visibility.Collapsed;
                borderThumb.Visibility = Visibility.Collapsed;
                gbJobInfo.Visibility = Visibility.Collapsed;
            }
            else
            {
                gbScanInfo.Visibility = System.Windows.Visibility.Visible;
                // The buttons reflect whether the files existed when the tab was opened. A later
                // click does not check again.
                btnSaveTiff.IsEnabled = File.Exists(db.tbMiscParams.First().smb_backup_folder + "\\" + file.name_historic);
                btnSaveThumb.IsEnabled = File.Exists(db.tbMiscParams.First().smb_thumb_folder + "\\" + resume.thumb_name);
                // The thumb border is shown only when the thumb file was found, so the Image never
                // binds to a missing path.
                if (btnSaveThumb.IsEnabled)
                    borderThumb.Visibility = Visibility.Visible;
                else
                    borderThumb.Visibility = Visibility.Collapsed;
                if (itemView.job != null)
                    gbJobInfo.Visibility = Visibility.Visible;
                else
                    gbJobInfo.Visibility = Visibility.Collapsed;
            }

            BindDataToEditForm();
        }
        #endregion
        /// <summary>
        /// Bind the auxiliary object with the edition form.
        /// </summary>
        private void BindDataToEditForm()
        {
            // Bind the data with the form.
            Binding bindSource = new Binding();
            bindSource.Source = itemView;
            bindSource.Mode = BindingMode.OneWay;
            // The trigger has no effect on a OneWay binding. FileViewItem raises no change
            // notifications, so the values are read once.
            bindSource.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            EditForm.SetBinding(DataContextProperty, bindSource);
        }
        #region Events
        /// <summary>
        /// Handler for button of save tiff image.
        /// </summary>
        /// <param name="sender">Control that caused the event.</param>
        /// <param name="e">Data of the event.</param>
        private void btnSaveTiff_Click(object sender, RoutedEventArgs e)
        {
            // Guards on the resume, not on the file. The button is only enabled when a resume
            // exists, and that path also needs a file.
            if (itemView.fileResumeEdit != null)
                Utils.SaveFile(
                    db.tbMiscParams.First().smb_backup_folder + "\\" + itemView.fileEdit.name_historic,
                    itemView.fileEdit.name_source);
        }
        /// <summary>
        /// Hanlder for button of save thumb image.
        /// </summary>
        /// <param name="sender">Control that caused the event.</param>
        /// <param name="e">Data of the event.</param>
        private void btnSaveThumb_Click(object sender, RoutedEventArgs e)
        {
            // The save name is the historic file name with the thumb's extension. For example,
            // historic "p01.tif" with thumb "x.jpg" gives "p01.jpg".
            Utils.SaveFile(
                db.tbMiscParams.First().smb_thumb_folder + "\\" + itemView.fileResumeEdit.thumb_name, 
                System.IO.Path.GetFileNameWithoutExtension(itemView.fileEdit.name_historic) 
                    + System.IO.Path.GetExtension(itemView.fileResumeEdit.thumb_name));
        }
        /// <summary>
        /// Handler for the button of go to the asociated job.
        /// </summary>
        /// <param name="sender">Control that caused the event.</param>
        /// <param name="e">Data for the event.</param>
        private void btnGoToJob_Click(object sender, RoutedEventArgs e)
        {
            MainWindow parent = Application.Current.MainWindow as MainWindow;
            // Nothing happens when the main window is not a MainWindow or when no inserting job
            // was found.
            if (parent != null && itemView.job!=null)
			    parent.openTabJobDetail(itemView.job.jobID);
        }
        #endregion
    }
}
