/*
 * Shows curve profiles from the view's LINQ to SQL context db in a grid, filtered by the words
 * typed into txtName, and lets the user add, open, copy, refresh or delete them.
 * BindDataToEditForm reloads the grid, and every path that changes the search text or the data
 * ends by calling it. Add and Open hand off to the main window's curve detail tab. Copy and Remove
 * work directly on db. Remove refuses the whole selection when any selected profile still has
 * jobs.
 */
using Microsoft.Windows.Controls;
using PresetGUI.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;

namespace PresetGUI.View
{
    /// <summary>
    /// Interaction logic for VcCurvesList.xaml
    /// </summary>
    public partial class VcCurvesList : ViewControl
    {
        public VcCurvesList()
            : base(false)
        {
            // InitializeComponent has to run first, because it creates the named controls that the
            // following lines label with localized text.
            InitializeComponent();
            lblPublication.Content = Utils.getLoc("txtCv_Filter");
            btnAdd.Content = Utils.getLoc("txtBtn_Add");
            btnOpen.Content = Utils.getLoc("txtBtn_Open");
            btnCopy.Content = Utils.getLoc("txtBtn_Copy");
            btnRefresh.Content = Utils.getLoc("txtBtn_Refresh");
            btnRemove.Content = Utils.getLoc("txtBtn_Remove");
            this.Title = Utils.getLoc("txtTab_Curves") + ": " + Utils.getLoc("txtTab_Browser");
            this.Icon = new System.Windows.Controls.Image() { Source = new BitmapImage(new Uri("/PresetGUI;component/Resources/Images/icons/curve.png", UriKind.Relative)) };
            this.section = App.Sections.Curves;

            // On the first load txtName is empty, so the search runs with one empty term and lists
            // every profile.
            BindDataToEditForm();
        }

        /// <summary>
        /// Displays the curve profiles matching the search text.
        /// </summary>
        private void BindDataToEditForm()
        {
            // Setting ItemsSource to null first clears the grid before the freshly queried list is
            // bound.
            dgData.ItemsSource = null;
            // Splitting on single spaces keeps empty pieces: "red  cyan" gives "red", "" and
            // "cyan", and the empty piece matches every name, so the grid shows names containing
            // both "red" and "cyan".
            dgData.ItemsSource = SearchProfiles(txtName.Text.Trim().Split(new char[] { ' ' }));
        }

        /// <summary>
        /// The profiles whose name holds every term; an empty term matches every name.
        /// </summary>
        private List<tbCurveProfile> SearchProfiles(string[] terms)
        {
            // The query is built lazily and runs in the database only once, at ToList.
            IQueryable<tbCurveProfile> query = db.tbCurveProfile;
            foreach (string term in terms)
            {
                // Each term adds another Where, so a profile must contain all the terms; with no
                // non-empty terms every profile passes.
                query = query.Where(p => p.name.Contains(term));
            }
            return query.ToList();
        }

        /// <summary>
        /// Reloads the grid whatever value commitUpdate has.
        /// </summary>
        private void OnUpdate(Boolean commitUpdate)
        {
            BindDataToEditForm();
        }

        /// <summary>
        /// Opens an empty curve detail tab. Nothing happens if the application's main window is not
        /// a MainWindow.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mw = System.Windows.Application.Current.MainWindow as MainWindow;

            if (mw != null)
            {
                mw.openTabCurveDetail();
            }
        }

        /// <summary>
        /// Opens the detail tab for the first selected profile's curveProfID; the selection handler
        /// enables this button only when exactly one row is selected.
        /// </summary>
        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mw = System.Windows.Application.Current.MainWindow as MainWindow;
            if (mw != null)
            {
                if (dgData.SelectedItems.Count > 0)
                {
                    tbCurveProfile curve = dgData.SelectedItems[0] as tbCurveProfile;
                    if (curve != null)
                        mw.openTabCurveDetail(curve.curveProfID);
                }
            }
        }

        /// <summary>
        /// This view has no pending edits of its own, so saving reports success and cancel and
        /// validation do nothing.
        /// </summary>
        protected override bool saveViewChanges()
        {
            return true;
        }

        public override void cancelChanges()
        {
        }

        protected override void checkValidation(bool hasErrors)
        {
        }

        /// <summary>
        /// Every keystroke runs the search against the database again.
        /// </summary>
        private void txtName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            BindDataToEditForm();
        }

        private void btnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // Overwrites the cached profiles with database values, so changes saved elsewhere
            // appear after the rebind.
            db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, db.tbCurveProfile);
            BindDataToEditForm();
        }

        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no selection this index throws, and the catch below turns that into the
                // error message.
                tbCurveProfile original = dgData.SelectedItems[0] as tbCurveProfile;
                if (original != null)
                {
                    // Finds the lowest free suffix with one database query per try: if "(copy 1)"
                    // is already taken but "(copy 2)" is not, the loop ends with numcopy = 2, with
                    // the localized word in place of "copy".
                    int numcopy = 1;
                    while (db.tbCurveProfile.Where(p => p.name == original.name + " ("+Utils.getLoc("txtCv_Copy")+" " + numcopy + ")").Count() > 0)
                    {
                        numcopy++;
                    }
                    // Only active and the name are carried over; lastUpdate is set to now.
                    tbCurveProfile curve = new tbCurveProfile
                    {
                        active = original.active,
                        lastUpdate = DateTime.Now,
                        name = original.name + " (" + Utils.getLoc("txtCv_Copy") + " " + numcopy + ")"
                    };
                    db.tbCurveProfile.InsertOnSubmit(curve);
                    // The profile is saved before its children, so curve.curveProfID holds its
                    // stored key when the children copy it.
                    db.SubmitChanges();

                    // Each common-curve row is cloned onto the new profile, keeping its type and
                    // both values.
                    foreach (tbCurveCommon comm in original.tbCurveCommon)
                    {
                        tbCurveCommon commCopy = new tbCurveCommon
                        {
                            calculated = comm.calculated,
                            curveProfID = curve.curveProfID,
                            tbCurveProfile = curve,
                            curveTypeID = comm.curveTypeID,
                            tbCurveType = comm.tbCurveType,
                            valueCurrent = comm.valueCurrent,
                            valueReaded = comm.valueReaded
                        };
                        curve.tbCurveCommon.Add(commCopy);
                    }
                    // Each SubmitChanges commits on its own, so a failure in a later step leaves
                    // the rows already submitted in place.
                    db.SubmitChanges();

                    // Each ink-zone row is cloned with its color, side, tower and zone; modifyDate
                    // becomes now.
                    foreach (tbCurveCurrent curvcurr in original.tbCurveCurrent)
                    {
                        tbCurveCurrent curveCurrentCopy = new tbCurveCurrent
                        {
                            curveProfID = curve.curveProfID,
                            tbCurveProfile = curve,
                            colorID = curvcurr.colorID,
                            inkZoneID = curvcurr.inkZoneID,
                            modifyDate = DateTime.Now,
                            sideID = curvcurr.sideID,
                            tbInkZone = curvcurr.tbInkZone,
                            towerID = curvcurr.towerID,
                            valueCurrent = curvcurr.valueCurrent,
                            valueReaded = curvcurr.valueReaded
                        };
                        curve.tbCurveCurrent.Add(curveCurrentCopy);
                    }
                    db.SubmitChanges();
                    BindDataToEditForm();
                }
            }
            catch (Exception)
            {
                // Any failure during the copy ends here with a generic error message.
                MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
            }
        }

        private void dgData_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Open and Copy need exactly one selected row, while Remove accepts one or more.
            btnOpen.IsEnabled = dgData.SelectedItems.Count == 1;
            btnCopy.IsEnabled = dgData.SelectedItems.Count == 1;
            btnRemove.IsEnabled = dgData.SelectedItems.Count >= 1;
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // The first selected profile that has jobs stops the removal with its name shown, and
            // nothing is deleted.
            foreach (var item in dgData.SelectedItems)
            {
                tbCurveProfile curve = item as tbCurveProfile;
                if (curve.tbJobs.Count() > 0)
                {
                    MessageBox.Show(string.Format(Utils.getLoc("txtPm_CurveAsociated"), curve.name), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
            }

            MessageBoxResult result = MessageBox.Show(Utils.getLoc("txtTab_AlertDelete"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                try
                {
                    foreach (var item in dgData.SelectedItems)
                    {
                        tbCurveProfile curve = item as tbCurveProfile;
                        // The profile and its child rows are re-read from the database before
                        // their deletes are queued.
                        db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, curve);
                        var curveComList = curve.tbCurveCommon.ToList<tbCurveCommon>();
                        db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, curveComList);
                        foreach (tbCurveCommon curV in curveComList)
                        {
                            // Child rows are queued for deletion before their profile, and all the
                            // queued deletes go out in the single SubmitChanges below.
                            db.tbCurveCommon.DeleteOnSubmit(curV);
                        }

                        var curveCurrList = curve.tbCurveCurrent.ToList<tbCurveCurrent>();
                        db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, curveCurrList);
                        foreach (tbCurveCurrent curV in curveCurrList)
                        {
                            db.tbCurveCurrent.DeleteOnSubmit(curV);
                        }

                        db.tbCurveProfile.DeleteOnSubmit(curve);
                    }

                    db.SubmitChanges();

                    MainWindow mw = System.Windows.Application.Current.MainWindow as MainWindow;
                    if (mw != null)
                    {
                        // Tabs are closed while the grid still holds the deleted rows; the rebind
                        // below replaces that list. Each tab is keyed by the profile id as a
                        // string.
                        if (dgData.SelectedItems.Count > 0)
                        {
                            foreach (var item in dgData.SelectedItems)
                            {
                                tbCurveProfile curve = item as tbCurveProfile;
                                mw.CloseTab(App.Sections.CurvesModify, curve.curveProfID.ToString(), true);
                            }
                        }
                    }

                    App.refreshAllDataContext(System.Data.Linq.RefreshMode.KeepChanges);
                    BindDataToEditForm();
                }
                catch (Exception)
                {
                    // A failed delete is reported with a generic error message.
                    MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                }
            }

        }

    }
}
