/*
 * Builds a print-layout report for a single job and shows it in an embedded report viewer. The
 * constructor looks the job up by ID. refreshReport then runs PrepareReport, which creates fresh
 * binding sources and attaches them to the viewer as DataSet1 and DataSet2, and then
 * BindDataToEditForm, which fills those sources with a header object and a list of section rows.
 * The viewer's own refresh event goes through the same path again. The job, both binding sources
 * and their owning container are shared state, so PrepareReport must run before any data is bound.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Linq;
using System.Windows.Data;
using System.ComponentModel;
using Microsoft.Reporting.WinForms;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace PresetGUI.View
{

    public partial class VcJobsReports : PresetGUI.Controls.ViewControl
    {
        /// <summary>
        /// The job being reported on. It stays null when the constructor finds no match, and
        /// refreshReport then does nothing.
        /// </summary>
        tbJobs jobEdit = null;
        #region Report data sources
        /// <summary>
        /// Feeds DataSet1 with the single JobReportData object that holds header and footer texts.
        /// PrepareReport replaces it on every refresh.
        /// </summary>
        private System.Windows.Forms.BindingSource BindingHeaderFooter;
        /// <summary>
        /// Feeds DataSet2 with the list of JobReportDataSection rows. PrepareReport replaces it on
        /// every refresh.
        /// </summary>
        private System.Windows.Forms.BindingSource BindingContent;
        /// <summary>
        /// Owns both binding sources, so disposing it in the next PrepareReport releases the
        /// previous pair together.
        /// </summary>
        private System.ComponentModel.IContainer mform_components = null;
        #endregion

        /// <summary>
        /// Loads the job and sets the tab title from localized texts, e.g. "&lt;report text&gt;:
        /// &lt;job text&gt;_42" for job 42. The subsection is set to "42", and then the report is
        /// built.
        /// </summary>
        public VcJobsReports(int jobID)
            : base(true)
        {
            InitializeComponent();

            Icon = new Image { Source = new BitmapImage(new Uri("/PresetGUI;component/Resources/Images/icons/report.png", UriKind.Relative)) };
            section = App.Sections.JobReport;

            // When no job has this ID, jobEdit stays null and no report is built.
            var q = db.tbJobs.Where(e => e.jobID == jobID);
            if (q.Count() > 0)
            {
                jobEdit = q.First();
                Title = Utils.getLoc("txtTab_Report") + ": " + Utils.getLoc("txtTab_Job") + "_" + jobEdit.jobID;
                subsection = jobEdit.jobID.ToString();
            }


            // Runs even when no job matched, because refreshReport returns at once while jobEdit
            // is null.
            refreshReport();
        }



        /// <summary>
        /// The order matters. The null check comes first because PrepareReport reads jobEdit.jobID.
        /// PrepareReport must create the binding sources before BindDataToEditForm assigns their
        /// DataSource.
        /// </summary>
        private void refreshReport()
        {
            if (jobEdit == null) return;
            PrepareReport();

            // Binding
            BindDataToEditForm();

            // Refresh
            viewerInstance.Refresh();
        }
        /// <summary>
        /// Fills the header object with localized labels and job values. It then builds one row per
        /// tower, side, section and colour, so that a plate 1 page and a plate 2 page share a row
        /// as its "In" and "Out" columns.
        /// </summary>
        private void BindDataToEditForm()
        {
            // Tower names are joined with ", ", e.g. "T1, T2". The text stays empty when the job
            // has no towers.
            string strTowers = string.Empty;
            foreach (tbJobsTowers item in jobEdit.tbJobsTowers)
            {
                if (strTowers != string.Empty) strTowers += ", ";
                strTowers += item.tbTowers.name;
            }
            // Only pages that have a date count here. The newest one supplies the last update
            // text, which stays empty when no page is dated.
            var qP = jobEdit.tbJobPages.Where(o => o.date.HasValue).OrderByDescending(o => o.date);
            string lastUpdate = string.Empty;
            if (qP.Count() > 0) lastUpdate = qP.First().date.ToString();

            // The str* members hold localized column and field labels for the report, and the rest
            // hold job values.
            JobReportData ds = new JobReportData()
            {
                reportName = Utils.getLoc("txtRp_PresettingReport"),
                productName = Utils.getLoc("txtRp_Product"),
                clientName = db.tbInfoProduct.First().client,
                printedOn = string.Format(Utils.getLoc("txtRp_PrintedOn"), DateTime.Now),


                strjobID = Utils.getLoc("txtRp_JobID"),
                jobID = jobEdit.jobID.ToString(),
                strStatus = Utils.getLoc("txtRp_Status"),
                status = Utils.getLoc(jobEdit.tbJobsStatus.langResName),
                strPrintDate = Utils.getLoc("txtRp_PrintDate"),
                printDate = jobEdit.date.Date.ToShortDateString(),
                strPublication = Utils.getLoc("txtRp_Publication"),
                publication = jobEdit.tbPublications.name,
                strEdition = Utils.getLoc("txtRp_Edition"),
                edition = jobEdit.tbEdition.description,
                strSubproduct = Utils.getLoc("txtRp_Subproduct"),
                subproduct = jobEdit.subproduct.ToString(),
                strLine = Utils.getLoc("txtRp_Line"),
                line = jobEdit.tbLines.name,
                strFolder = Utils.getLoc("txtRp_Folder"),
                folder = jobEdit.tbFolders.name,

                strTowers = Utils.getLoc("txtRp_Towers"),
                towers = strTowers,
                strLastUpdate = Utils.getLoc("txtRp_LastUpdate"),
                lastUpdate = lastUpdate,
                strCurveProfile = Utils.getLoc("txtRp_CurveProfile"),
                curveProfile = jobEdit.tbCurveProfile.name,


                strColor = Utils.getLoc("txtRp_Color"),
                strPageIn = Utils.getLoc("txtRp_PageIn"),
                strPageOut = Utils.getLoc("txtRp_PageOut"),
                strFileIn = Utils.getLoc("txtRp_FileIn"),
                strFileOut = Utils.getLoc("txtRp_FileOut"),
                strPartFileIn = Utils.getLoc("txtRp_PartFileIn"),
                strPartFileOut = Utils.getLoc("txtRp_PartFileOut"),
                strDateIn = Utils.getLoc("txtRp_DateIn"),
                strDateOut = Utils.getLoc("txtRp_DateOut"),
                strValueAppliedType = Utils.getLoc("txtRp_ValueAppliedType"),
                strTowerInfo = Utils.getLoc("txtRp_TowerInfo"),
                strValueScannedIn = Utils.getLoc("txtRp_ValueScannedIn"),
                strValueScannedOut = Utils.getLoc("txtRp_ValueScannedOut"),
                strValueApplied = Utils.getLoc("txtRp_ValueApplied"),
                strValueSaved = Utils.getLoc("txtRp_ValueSaved"),
                strValueDifference = Utils.getLoc("txtRp_ValueDifference")
            };

            List<JobReportDataSection> dsContent = new List<JobReportDataSection>();

            // The digit count of the job's page count, e.g. 3 when pageNum is 128. It is used as
            // the field width so page numbers line up in a column.
            int maxPageLenght = jobEdit.pageNum.ToString().Count();

            foreach (tbJobPages pagesel in jobEdit.tbJobPages)
            {

                JobReportDataSection dsData = null;

                // Find the 'Same Section'
                var qDs = dsContent.Where(o => o.towerID == pagesel.towerID && o.sideID == pagesel.sideID &&
                                    o.section == pagesel.section && o.plate != pagesel.plate &&
                                    o.colorID == pagesel.colorID).ToList();

                if (qDs.Count() == 0)
                {
                    // A new row starts with the "default" curve text and the "non defined" text in
                    // every value field. Later steps overwrite only the fields they have data for.
                    dsData = new JobReportDataSection
                    {
                        color = Utils.getLoc(pagesel.tbColors.langResName),
                        tower = pagesel.tbTowers.name + " - " + Utils.getSectionAlias(pagesel.section),
                        towerID = pagesel.towerID,
                        sideID = pagesel.sideID,
                        section = pagesel.section,
                        plate = pagesel.plate,
                        colorID = pagesel.colorID,
                        curveApplied = Utils.getLoc("txtRp_Default"),
                        dateIn = Utils.getLoc("txtRp_NonDefined"),
                        dateOut = Utils.getLoc("txtRp_NonDefined"),
                        fileIn = Utils.getLoc("txtRp_NonDefined"),
                        fileOut = Utils.getLoc("txtRp_NonDefined"),
                        pagesIn = Utils.getLoc("txtRp_NonDefined"),
                        pagesOut = Utils.getLoc("txtRp_NonDefined"),
                        partIn = Utils.getLoc("txtRp_NonDefined"),
                        partOut = Utils.getLoc("txtRp_NonDefined"),
                        valuesApplied = Utils.getLoc("txtRp_NonDefined"),
                        valuesDifference = Utils.getLoc("txtRp_NonDefined"),
                        valuesSaved = Utils.getLoc("txtRp_NonDefined"),
                        valuesScanIn = Utils.getLoc("txtRp_NonDefined"),
                        valuesScanOut = Utils.getLoc("txtRp_NonDefined")
                    };
                    // The row is added before it is filled, so later pages in this loop can find
                    // it through the query above.
                    dsContent.Add(dsData);

                    var listSaved = new List<Decimal>();
                    var listApplied = new List<Decimal>();
                    var strValues = new StringBuilder();

                    // Job ink zone values of type Final whose ink zone matches one of this page's
                    // ink zones. The query pairs every job ink zone with every page ink zone, so a
                    // value is listed once per matching page ink zone. These values are computed
                    // only for the page that creates the row.
                    var qSaved = from k in pagesel.tbJobs.tbJobInkZone
                                 from p in pagesel.tbJobPageInkZone
                                 where p.tbInkZone == k.tbInkZone && k.tbInkZoneValueTypes.inkZoneValueTypeID == (int)App.InkZoneValueType.Final
                                 select k;
                    foreach (tbJobInkZone inkZone in qSaved)
                    {
                        // Each value is right-aligned in 6 characters with two decimals and group
                        // separators in the current culture, e.g. 3.2 becomes "  3.20" and 1234.5
                        // becomes "1,234.50", followed by a space.
                        strValues.Append(string.Format("{0,6:#,##0.00}", inkZone.value) + " ");
                        listSaved.Add(inkZone.value);
                    }
                    if (strValues.ToString() != string.Empty) dsData.valuesSaved = strValues.ToString();
                    strValues.Clear();

                    // The same pairing as above, but for ink zone values of type Current, which
                    // fill the applied column.
                    var qApplied = from k in pagesel.tbJobs.tbJobInkZone
                                   from p in pagesel.tbJobPageInkZone
                                   where p.tbInkZone == k.tbInkZone && k.tbInkZoneValueTypes.inkZoneValueTypeID == (int)App.InkZoneValueType.Current
                                   select k;
                    foreach (tbJobInkZone inkZone in qApplied)
                    {
                        strValues.Append(string.Format("{0,6:#,##0.00}", inkZone.value) + " ");
                        listApplied.Add(inkZone.value);
                    }
                    if (strValues.ToString() != string.Empty) dsData.valuesApplied = strValues.ToString();
                    strValues.Clear();

                    // Saved and applied values are paired by position, and only when both lists
                    // have the same length. For example, saved 5.00 and applied 3.50 give 1.50.
                    // When the lengths differ, or both lists are empty, the difference keeps the
                    // "non defined" text.
                    if (listSaved.Count == listApplied.Count)
                    {
                        for (var i = 0; i < listSaved.Count; i++)
                        {
                            strValues.Append(string.Format("{0,6:#,##0.00}", Math.Abs(listSaved[i] - listApplied[i])) + " ");
                        }
                    }
                    if (strValues.ToString() != string.Empty) dsData.valuesDifference = strValues.ToString();
                    strValues.Clear();
                }
                else
                {
                    // Reuses the matching row. When several rows match, the first one added wins.
                    dsData = qDs.First();
                }

                // Set when a page of this row has the Scanned status. The curve text is only ever
                // switched on, never back, so one scanned page marks the whole row.
                bool hasCurveApplied = false;

                if (pagesel.plate == 1)
                {
                    // The page number is right-aligned and the couple number left-aligned in the
                    // same width, e.g. with width 3, page 7 and couple 8 give "  7 / 8  ".
                    dsData.pagesIn = string.Format("{0," + maxPageLenght + ":######}", pagesel.pageNum) + " / " +
                                string.Format("{0,-" + maxPageLenght + ":######}", pagesel.coupleNum);

                    // A page with no file ID shows its estimated file name and keeps the "non
                    // defined" date. Otherwise the name and read date come from the scan file
                    // reached through its scan resume.
                    if (pagesel.fileID.HasValue == false)
                    {
                        dsData.fileIn = pagesel.fileNameEstimated;
                    }
                    else
                    {
                        dsData.fileIn = pagesel.tbScanResumes.tbScanFiles.name_source;
                        dsData.dateIn = pagesel.tbScanResumes.tbScanFiles.read_date.ToString();
                    }
                    dsData.partIn = pagesel.filePart.ToString();
                    var strValues = new StringBuilder();
                    // Scanned values are listed only for pages in the Scanned status. Otherwise
                    // valuesScanIn keeps whatever text it had before.
                    if (pagesel.pageStatusID == (int)App.JobPageStatus.Scanned)
                    {
                        hasCurveApplied = true;

                        foreach (tbJobPageInkZone p in pagesel.tbJobPageInkZone)
                        {
                            strValues.Append(string.Format("{0,6:#,##0.00}", p.valueScanned) + " ");
                        }
                    }
                    if (strValues.ToString() != string.Empty) dsData.valuesScanIn = strValues.ToString();

                }
                else if (pagesel.plate == 2)
                {
                    // Mirrors the plate 1 branch but fills the "Out" columns. A page with any
                    // other plate number can still create a row, but it fills no page, file or
                    // scan fields.
                    dsData.pagesOut = string.Format("{0," + maxPageLenght + ":######}", pagesel.pageNum) + " / " +
                                string.Format("{0,-" + maxPageLenght + ":######}", pagesel.coupleNum);


                    if (pagesel.fileID.HasValue == false)
                    {
                        dsData.fileOut = pagesel.fileNameEstimated;
                    }
                    else
                    {
                        dsData.fileOut = pagesel.tbScanResumes.tbScanFiles.name_source;
                        dsData.dateOut = pagesel.tbScanResumes.tbScanFiles.read_date.ToString();
                    }

                    dsData.partOut = pagesel.filePart.ToString();
                    var strValues = new StringBuilder();
                    if (pagesel.pageStatusID == (int)App.JobPageStatus.Scanned)
                    {
                        hasCurveApplied = true;
                        foreach (tbJobPageInkZone p in pagesel.tbJobPageInkZone)
                        {
                            strValues.Append(string.Format("{0,6:#,##0.00}", p.valueScanned) + " ");
                        }
                    }
                    if (strValues.ToString() != string.Empty) dsData.valuesScanOut = strValues.ToString();
                }
                if (hasCurveApplied) dsData.curveApplied = Utils.getLoc("txtRp_Curve");
            }

            // DataSet1 receives the single header object and DataSet2 receives the row list.
            BindingHeaderFooter.DataSource = null;
            BindingHeaderFooter.DataSource = ds;
            BindingContent.DataSource = null;
            BindingContent.DataSource = dsContent;
            viewerInstance.SetDisplayMode(DisplayMode.PrintLayout);
        }


        /// <summary>
        /// Disposing the old container releases the previous binding sources. The new ones are then
        /// registered under the names DataSet1 and DataSet2. Those names must match the dataset
        /// names used in the report definition, or the report finds no data.
        /// </summary>
        private void PrepareReport()
        {
            // Binding: the previous refresh's sources are released with their container.
            if (mform_components != null) mform_components.Dispose();
            mform_components = new System.ComponentModel.Container();
            ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.BindingHeaderFooter = new System.Windows.Forms.BindingSource(this.mform_components);
            ((System.ComponentModel.ISupportInitialize)(this.BindingHeaderFooter)).BeginInit();
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.BindingHeaderFooter;

            ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.BindingContent = new System.Windows.Forms.BindingSource(this.mform_components);
            ((System.ComponentModel.ISupportInitialize)(this.BindingContent)).BeginInit();
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = this.BindingContent;

            // Clearing first stops repeated refreshes from stacking duplicate data sources on the
            // local report.
            this.viewerInstance.LocalReport.DataSources.Clear();
            this.viewerInstance.LocalReport.DataSources.Add(reportDataSource1);
            this.viewerInstance.LocalReport.DataSources.Add(reportDataSource2);
            // A relative path, so it is resolved against the process's current directory.
            this.viewerInstance.LocalReport.ReportPath = "Reports/reportJob.rdlc";

            // The date part uses yyyyMMdd in the invariant culture. Hour, minute and second are
            // appended without padding, so 9:05:07 gives "957".
            this.viewerInstance.LocalReport.DisplayName = "3TPreset_Report_Job_ " + jobEdit.jobID + "_" +
                                                        DateTime.Now.Date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "_" +
                                                        DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second;

            this.viewerInstance.Location = new System.Drawing.Point(0, 0);

            ((System.ComponentModel.ISupportInitialize)(this.BindingContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingHeaderFooter)).EndInit();
        }

        /// <summary>
        /// A refresh requested from the viewer rebuilds the sources and reloads all data from the
        /// database. The event is not cancelled.
        /// </summary>
        private void viewerInstance_ReportRefresh(object sender, CancelEventArgs e)
        {
            refreshReport();
        }

    }
}
