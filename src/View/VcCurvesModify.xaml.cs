/*
 * Edits one curve profile in three tabs: the profile's own fields, three common curves (initial,
 * upper and lower) whose points pair a read value with a current value, and a paged, filtered list
 * of ink zones drawn against those common curves. Point edits from the grids, the reset buttons
 * and chart clicks go straight into the shared context db as queued inserts and deletes.
 * listNewValues and listRemovedValues record what this session added or removed, so cancelChanges
 * can undo it and a save can submit it. The constructor loads or starts the profile, adds any
 * missing 0 and 100 end points, registers the ten result slots and binds all tabs. Every filter
 * control reruns SearchCurves, which rebuilds searchRes and the page counters; refreshCurrentPage
 * then fills the slots for the current page.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.DataVisualization.Charting;
using System.Windows.Data;
using Microsoft.Windows.Controls;
using PresetGUI.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using MessageBox = System.Windows.MessageBox;

namespace PresetGUI.View {
    public partial class VcCurvesModify: ViewControl {
        /// <summary>
        /// The values 1, 2 and 3 match the curveTypeID stored on each point;
        /// checkAndCreateCommonCurves loops i from 1 to 3 and relies on this numbering.
        /// </summary>
        public enum CurveType : int {
            Type_Initial = 1,
            Type_Upper,
            Type_Lower
        };

        /// <summary>
        /// Either the row loaded from db or a new, unsubmitted instance created with active = 1.
        /// </summary>
        private tbCurveProfile profile;
        /// <summary>
        /// Points added in this session and not yet submitted. Removal paths check it to tell a
        /// fresh point from a stored one, and cancelChanges takes these points back out.
        /// </summary>
        private List<tbCurveCommon> listNewValues;
        /// <summary>
        /// Stored points removed in this session; cancelChanges ties them to the profile again and
        /// queues them for insert.
        /// </summary>
        private List<tbCurveCommon> listRemovedValues;
        /// <summary>
        /// Slot index 0 to 9 mapped to its CurrentCurve control. Its Count is the page size for
        /// paging.
        /// </summary>
        private Dictionary<int, CurrentCurve> resultCurves;

        /// <summary>
        /// Ordered query of matching ink zones; it stays null until SearchCurves runs.
        /// </summary>
        private IQueryable<tbInkZone> searchRes;
        private int totalPages;
        /// <summary>
        /// One-based page number, set to 0 when the search finds nothing.
        /// </summary>
        private int currentPage;

        /// <summary>
        /// A profile id that matches no row starts a new profile, with the common and current tabs
        /// disabled until the first save. For an existing profile the end points are checked first,
        /// with a message shown if any are missing.
        /// </summary>
        public VcCurvesModify(int curveProfID): base(false) {
            profile = null;

            listNewValues = new List<tbCurveCommon>();
            listRemovedValues = new List<tbCurveCommon>();
            resultCurves = new Dictionary<int, CurrentCurve>();

            searchRes = null;
            totalPages = 0;
            currentPage = 0;

            InitializeComponent();

            this.Icon = new Image() { Source = new BitmapImage(new Uri("/PresetGUI;component/Resources/Images/icons/curve.png", UriKind.Relative)) };
            
            this.section = App.Sections.CurvesModify;
            var profileQuery = from e in db.tbCurveProfile where e.curveProfID == curveProfID select e;
            if (profileQuery.Count() > 0) {
                this.profile = profileQuery.First();
                this.Title = Utils.getLoc("txtJb_Curves") + ": " + profile.name;

                // Can submit to db right away when a curve type lacks its 0 or 100 point.
                checkAndCreateCommonCurves(confirm: true);
                this.subsection = profile.curveProfID.ToString();
            }
            else {
                this.Title = Utils.getLoc("txtJb_Curves") + ": " +  Utils.getLoc("txtTab_New");
                this.profile = new tbCurveProfile() { active = 1 };
                fieldChanged();

                // These tabs are enabled by saveChangesNewProfile once the profile is stored.
                this.tabCommon.IsEnabled = false;
                this.tabCurrent.IsEnabled = false;
            }

            // The slots must be registered before BindDataToEditForm. bindTabCurrent runs
            // SearchCurves, which divides by resultCurves.Count, so with no slots it would divide
            // by zero.
            resultCurves.Add(0, listedCurrentCurve0);
            resultCurves.Add(1, listedCurrentCurve1);
            resultCurves.Add(2, listedCurrentCurve2);
            resultCurves.Add(3, listedCurrentCurve3);
            resultCurves.Add(4, listedCurrentCurve4);
            resultCurves.Add(5, listedCurrentCurve5);
            resultCurves.Add(6, listedCurrentCurve6);
            resultCurves.Add(7, listedCurrentCurve7);
            resultCurves.Add(8, listedCurrentCurve8);
            resultCurves.Add(9, listedCurrentCurve9);

            BindDataToEditForm();
        }

        /// <summary>
        /// The change handlers are attached on Loaded, after the constructor has already bound the
        /// form to the profile.
        /// </summary>
        private void ViewControl_Loaded(object sender, RoutedEventArgs e) {
            txtName.TextChanged += fieldChanged;
            chkActive.Click += fieldChanged;
        }

        /// <summary>
        /// Passes 0, so when no profile has that id the view starts a new one.
        /// </summary>
        public VcCurvesModify(): this(0) { }

        /// <summary>
        /// Rejects a name already used by another profile. Otherwise it takes the insert path or
        /// the update path. On success it reapplies the three show checkboxes to the slots,
        /// retitles the view and rebinds the current tab. Any exception shows the
        /// txtMn_ErrorOperation message and returns false.
        /// </summary>
        protected override bool saveViewChanges() {
            bool result = false;

            try {
                var tempProfQuery = from p in db.tbCurveProfile
                                    where p.curveProfID != profile.curveProfID && p.name == profile.name
                                    select p;
                if (tempProfQuery.Count() > 0) {
                    MessageBox.Show(Utils.getLoc("txtCv_DuplicateProfile"));
                    return false;
                }

                // A profile that has never been submitted is not in the table, so it goes down the
                // insert path.
                if (!db.tbCurveProfile.Contains(this.profile)) {
                    result = saveChangesNewProfile();
                }
                else {
                    result = saveChangesModifiedProfile();
                }
                
                if (result) {
                    // Raising ClickEvent runs each handler without toggling IsChecked, so each
                    // slot takes fresh point queries for whatever state the checkbox is already
                    // in.
                    this.chkShowInitial.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent, this.chkShowInitial));
                    this.chkShowUpper.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent, this.chkShowUpper));
                    this.chkShowLower.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent, this.chkShowLower));
                    this.Title = Utils.getLoc("txtJb_Curves") + ": " + profile.name;
                    bindTabCurrent();
                }

                return result;
            }
            catch (Exception) {
                MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }
        }

        /// <summary>
        /// The profile is inserted and submitted first. Only after that are the default end points
        /// for all three types added without a prompt, submitted and shown. The same pass enables
        /// the point tabs and sets subsection to the stored id.
        /// </summary>
        public bool saveChangesNewProfile() {
            db.tbCurveProfile.InsertOnSubmit(profile);
            profile.lastUpdate = DateTime.Now;
            db.SubmitChanges();

            // Runs after the submit, so the points it creates belong to a profile that is already
            // stored.
            checkAndCreateCommonCurves(confirm: false);
            bindTabCommon();
            App.refreshAllDataContext(RefreshMode.KeepChanges);

            this.tabCommon.IsEnabled = true;
            this.tabCurrent.IsEnabled = true;
            this.subsection = profile.curveProfID.ToString();
            return true;
        }

        /// <summary>
        /// Stops at the first grid that fails checkCurveDataGrid and moves tabControlCurves to
        /// index 1. Otherwise it swaps each point that is in neither the table nor listNewValues
        /// for a fresh copy with the same values, submits, redraws the charts and clears the
        /// pending lists.
        /// </summary>
        public bool saveChangesModifiedProfile() {
            if (!(checkCurveDataGrid(dgInitial) && checkCurveDataGrid(dgLower) && checkCurveDataGrid(dgUpper))) {
                tabControlCurves.SelectedIndex = 1;
                return false;
            }

            // The loop works on a copy because it removes from and adds to profile.tbCurveCommon.
            // Changing an EntitySet while enumerating it directly would throw.
            List<tbCurveCommon> commonCurves = profile.tbCurveCommon.ToList();            
            foreach(var curveCommon in commonCurves) {
                if (!db.tbCurveCommon.Contains(curveCommon) && !listNewValues.Contains(curveCommon)) { 
                    var tempCurve = new tbCurveCommon()
                       {
                           calculated = curveCommon.calculated,
                           curveProfID = curveCommon.curveProfID,
                           curveTypeID = curveCommon.curveTypeID,
                           tbCurveProfile = curveCommon.tbCurveProfile,
                           tbCurveType = curveCommon.tbCurveType,
                           valueReaded = curveCommon.valueReaded,
                           valueCurrent = curveCommon.valueCurrent
                       };

                    // The old instance is dropped from the context and from the profile, and the
                    // copy holding its values takes its place.
                    db.tbCurveCommon.DeleteOnSubmit(curveCommon);
                    profile.tbCurveCommon.Remove(curveCommon);
                    profile.tbCurveCommon.Add(tempCurve);
                }
            }

            profile.lastUpdate = DateTime.Now;
            db.SubmitChanges();
            refreshCommonCurves();
            App.refreshAllDataContext(RefreshMode.KeepChanges);
            
            // The pending lists are cleared only after a successful submit. Until then they
            // record which rows were added and removed in this session.
            listNewValues.Clear();
            listRemovedValues.Clear();
            return true;            
        }

        /// <summary>
        /// Drops the profile's unsaved changes on the shared context: its new points leave it, the
        /// points it removed are tied to the profile again, and the stored values are read back.
        /// A new profile is not in the table and has nothing queued.
        /// </summary>
        public override void cancelChanges() {
            // Points added in this session are taken out of both the pending inserts and the
            // profile's set.
            foreach (tbCurveCommon item in listNewValues) {
                db.tbCurveCommon.DeleteOnSubmit(item);
                profile.tbCurveCommon.Remove(item);
            }
            foreach (tbCurveCommon item in listRemovedValues) {
                item.tbCurveProfile = profile;
                db.tbCurveCommon.InsertOnSubmit(item);
            }
            if (db.tbCurveProfile.Contains(profile)) {
                db.Refresh(RefreshMode.OverwriteCurrentValues, profile);
                // The points are read back as well as the profile, so value edits made in the
                // grids are undone too.
                db.Refresh(RefreshMode.OverwriteCurrentValues, profile.tbCurveCommon.ToList());
            }
            listNewValues.Clear();
            listRemovedValues.Clear();
        }

        /// <summary>
        /// The order matters: bindTabCurrent ends in SearchCurves, which needs the profile and the
        /// slots already in place.
        /// </summary>
        private void BindDataToEditForm() {
            bindTabGeneral();
            bindTabCommon();
            bindTabCurrent();
        }

        /// <summary>
        /// Only GeneralForm's DataContext is bound here, one way to the profile. The fields inside
        /// the form bind to it from there.
        /// </summary>
        private void bindTabGeneral() {
            Binding profileBinding = new Binding();
            profileBinding.Source = this.profile;
            profileBinding.Mode = BindingMode.OneWay;
            profileBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            this.GeneralForm.SetBinding(DataContextProperty, profileBinding);
        }

        /// <summary>
        /// Each grid gets its own snapshot list of the profile's points, sorted by valueReaded and
        /// filtered to one type. Because ToList builds a new list on every call, GetDefaultView
        /// hands back a new view, and the CollectionChanged handler is attached to that new view.
        /// Rows the grid adds or removes change only the snapshot, and the handler copies those
        /// changes into profile and db. Points added elsewhere show up only after the next rebind,
        /// and that is why the reset and chart paths call this method again.
        /// </summary>
        private void bindTabCommon() {
            ICollectionView dataInitial = CollectionViewSource.GetDefaultView(profile.tbCurveCommon.OrderBy(o => o.valueReaded).ToList());
            dataInitial.Filter = delegate(object item) {
                tbCurveCommon o = item as tbCurveCommon;
                return (o.curveTypeID == (int)CurveType.Type_Initial);
            };
            // Clearing ItemsSource first makes the grid drop the previous view before taking the
            // new one.
            dgInitial.ItemsSource = null;
            dgInitial.ItemsSource = dataInitial;
            dataInitial.CollectionChanged += InitialCollectionChanged;

            ICollectionView dataUpper = CollectionViewSource.GetDefaultView(profile.tbCurveCommon.OrderBy(o => o.valueReaded).ToList());
            dataUpper.Filter = delegate(object item) {
                tbCurveCommon o = item as tbCurveCommon;
                return (o.curveTypeID == (int)CurveType.Type_Upper);
            };
            dgUpper.ItemsSource = null;
            dgUpper.ItemsSource = dataUpper;
            dataUpper.CollectionChanged += UpperCollectionChanged;

            ICollectionView dataLower = CollectionViewSource.GetDefaultView(profile.tbCurveCommon.OrderBy(o => o.valueReaded).ToList());
            dataLower.Filter = delegate(object item) {
                tbCurveCommon o = item as tbCurveCommon;
                return (o.curveTypeID == (int)CurveType.Type_Lower);
            };
            dgLower.ItemsSource = null;
            dgLower.ItemsSource = dataLower;
            dataLower.CollectionChanged += LowerCollectionChanged;

            refreshCommonCurves();
        }

        /// <summary>
        /// Redraws the three chart series from the profile's current points. Clearing each source
        /// first makes the series rebuild even when the new query covers the same set.
        /// </summary>
        private void refreshCommonCurves() {
            lineSeriesInitial.ItemsSource = null;
            lineSeriesInitial.ItemsSource = profile.tbCurveCommon.Where(o => o.curveTypeID == (int)CurveType.Type_Initial);

            lineSeriesUpper.ItemsSource = null;
            lineSeriesUpper.ItemsSource = profile.tbCurveCommon.Where(o => o.curveTypeID == (int)CurveType.Type_Upper);

            lineSeriesLower.ItemsSource = null;
            lineSeriesLower.ItemsSource = profile.tbCurveCommon.Where(o => o.curveTypeID == (int)CurveType.Type_Lower);
        }

        /// <summary>
        /// These three wrappers only pass along the curve type that each grid shows.
        /// </summary>
        private void InitialCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            CollectionChanged(e, CurveType.Type_Initial);
        }

        private void UpperCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            CollectionChanged(e, CurveType.Type_Upper);
        }

        private void LowerCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            CollectionChanged(e, CurveType.Type_Lower);
        }

        /// <summary>
        /// Only the first item in OldItems or NewItems is handled. A removed point is queued for
        /// delete. If it was added in this session it simply leaves listNewValues; otherwise it is
        /// recorded in listRemovedValues for cancelChanges. A new blank row is filled with
        /// defaults, linked to the profile and its type row, and queued for insert. Other actions,
        /// such as Replace or Reset, change nothing except that fieldChanged still runs and the
        /// charts are redrawn.
        /// </summary>
        private void CollectionChanged(NotifyCollectionChangedEventArgs e, CurveType curveType) {
            tbCurveCommon item;

            switch (e.Action) {
                case NotifyCollectionChangedAction.Remove:
                if (e.OldItems.Count > 0) {
                    item = e.OldItems[0] as tbCurveCommon;
                    if (item != null) {
                        db.tbCurveCommon.DeleteOnSubmit(item);
                        profile.tbCurveCommon.Remove(item);

                        if (listNewValues.Contains(item))
                            listNewValues.Remove(item);
                        else
                            listRemovedValues.Add(item);
                    }
                }
                break;
                case NotifyCollectionChangedAction.Add:
                if (e.NewItems.Count > 0) {
                    item = e.NewItems[0] as tbCurveCommon;
                    if (item != null) {
                        item.calculated = 0;
                        item.curveProfID = profile.curveProfID;
                        item.curveTypeID = (int)CurveType.Type_Initial;
                        item.tbCurveProfile = profile;
                        item.valueReaded = 0;
                        item.valueCurrent = 0;
                        // Looks up the tbCurveType row whose id matches the grid's curve type.
                        item.tbCurveType = db.tbCurveType.Where(o => o.curveTypeID == (int)curveType).ToList()[0]; 
                        listNewValues.Add(item);

                        db.tbCurveCommon.InsertOnSubmit(item);
                        profile.tbCurveCommon.Add(item);
                    }
                }
                break;
            }

            fieldChanged();
            refreshCommonCurves();
        }

        /// <summary>
        /// For each type from 1 to 3, adds any missing point at read value 0 or 100, with the
        /// current value equal to the read value and calculated = 1. With confirm set, at most one
        /// message is shown, on the first gap found. db is submitted only when something was added.
        /// Example: initial has 0 and 100, upper has only 0, lower has none. Upper gets a 100 point
        /// and lower gets both, with one message and one submit.
        /// </summary>
        private void checkAndCreateCommonCurves(bool confirm) {
            bool hasError = false;
            bool modify = false;

            for(int i=1; i < 4; i++) {
                // These queries are deferred and capture the loop variable i. They are counted
                // within the same pass, before i changes.
                var emptyPoints = profile.tbCurveCommon.Where(o => o.curveTypeID == i && o.valueReaded == 0);
                var fullPoints = profile.tbCurveCommon.Where(o => o.curveTypeID == i && o.valueReaded == 100);

                if (emptyPoints.Count() < 1 || fullPoints.Count() < 1) {
                    modify = true;
                    if (confirm && !hasError) {
                        hasError = true;
                        MessageBox.Show(Utils.getLoc("txtCv_DefaultCurvesError"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    }

                    if (emptyPoints.Count() < 1) {
                        var curveCommon = new tbCurveCommon() { 
                            curveProfID = profile.curveProfID, 
                            curveTypeID = i, 
                            valueCurrent = 0, 
                            valueReaded = 0, 
                            calculated = 1 
                        };

                        profile.tbCurveCommon.Add(curveCommon);
                    }

                    if (fullPoints.Count() < 1) {
                        var curveCommon = new tbCurveCommon() { 
                            curveProfID = profile.curveProfID, 
                            curveTypeID = i, 
                            valueCurrent = 100, 
                            valueReaded = 100, 
                            calculated = 1 
                        };

                        profile.tbCurveCommon.Add(curveCommon);
                    }
                }
            }

            if (modify) {
                profile.lastUpdate = DateTime.Now;
                db.SubmitChanges();
            }            
        }

        /// <summary>
        /// Checks that the edited text parses as a number in the invariant culture with
        /// NumberStyles.Any. For example, "50.5" passes, while empty text or "abc" fails, shows
        /// txtCv_OutRange and resets the text to "0". Editors that are not a TextBox skip the
        /// check. Values outside 0 to 100 pass here and are caught by checkCurveDataGrid on save.
        /// </summary>
        private void dgCommonCurves_CellEditEnding(object sender, Microsoft.Windows.Controls.DataGridCellEditEndingEventArgs e) {
            TextBox element = e.EditingElement as TextBox;
            bool isWrongValue = false;

            if (element != null) {
                if (element.Text == string.Empty || element.Text == null) {
                    isWrongValue = true;
                }
                else {
                    double value;
                    if (!Double.TryParse(element.Text, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out value)) {
                        isWrongValue = true;
                    }
                }
            }

            if (isWrongValue) {
                MessageBox.Show(Utils.getLoc("txtCv_OutRange"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                element.Text = "0";
            }

            fieldChanged();
        }

        /// <summary>
        /// Checks the rows the grid shows, which means only one curve type. Every read value must
        /// lie in 0 to 100, and every current value must too unless it is null. No read value may
        /// repeat, and there must be at least one point at 0 and one at 100. The first failing row
        /// is selected and its message shown, and checking stops there.
        /// </summary>
        private bool checkCurveDataGrid(Microsoft.Windows.Controls.DataGrid curve) {
            int countFullValues = 0, countEmptyValues = 0;

            foreach (var item in curve.Items) {
                tbCurveCommon curveCommon = item as tbCurveCommon;
                if (curveCommon != null) {
                    if (curveCommon.valueReaded < 0 || curveCommon.valueReaded > 100 ||
                        (curveCommon.valueCurrent < 0 && curveCommon.valueCurrent != null) ||
                        (curveCommon.valueCurrent > 100 && curveCommon.valueCurrent != null)) {
                        MessageBox.Show(Utils.getLoc("txtCv_OutRange"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                        curve.SelectedItem = item;
                        return false;
                    }

                    // The count includes the point itself, so more than one match means a
                    // duplicate. Example: reads 0, 40, 40, 100 give the first 40 a count of 2, so
                    // that row is selected and the check fails.
                    int repeatedCount = 0;
                    foreach (var repeatedValue in curve.Items) {
                        tbCurveCommon repeatedCurveCommon = repeatedValue as tbCurveCommon;
                        if (repeatedCurveCommon != null && curveCommon.valueReaded == repeatedCurveCommon.valueReaded) {
                            repeatedCount++;
                        }
                    }

                    if (repeatedCount > 1) {
                        MessageBox.Show(Utils.getLoc("txtCv_RepeatReaded"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                        curve.SelectedItem = item;
                        return false;
                    }

                    if (curveCommon.valueReaded == 0) countEmptyValues++;
                    else if (curveCommon.valueReaded == 100) countFullValues++;
                }
            }

            if (countEmptyValues < 1 || countFullValues < 1) {
                MessageBox.Show(Utils.getLoc("txtCv_LimitsNotFoud"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Replaces every point of one curve type with the default 0 and 100 end points. The type
        /// is chosen from the button's name, and an unknown name does nothing. Removals are tracked
        /// the same way as in CollectionChanged, and the new points are recorded as new and queued
        /// for insert before the grids are rebound.
        /// </summary>
        private void btnReset_Click(object sender, RoutedEventArgs e) {
            Button element = sender as Button;
            CurveType curveType = new CurveType();
            ICollectionView curve = null;

            if (element != null) {
                switch(element.Name) {
                    case "btnResetInitial":
                    curveType = CurveType.Type_Initial;
                    curve = dgInitial.ItemsSource as ICollectionView;
                    break;
                    case "btnResetUpper":
                    curveType = CurveType.Type_Upper;
                    curve = dgUpper.ItemsSource as ICollectionView;
                    break;
                    case "btnResetLower":
                    curveType = CurveType.Type_Lower;
                    curve = dgLower.ItemsSource as ICollectionView;
                    break;
                }
            }

            if (curve != null) {
                // Removing points from profile while looping is possible because the view wraps
                // bindTabCommon's snapshot list, not profile.tbCurveCommon.
                foreach (var item in curve) {
                    tbCurveCommon curveCommon = item as tbCurveCommon;
                    if (curveCommon != null) {
                        db.tbCurveCommon.DeleteOnSubmit(curveCommon);
                        profile.tbCurveCommon.Remove(curveCommon);

                        if (listNewValues.Contains(curveCommon))
                            listNewValues.Remove(curveCommon);
                        else
                            listRemovedValues.Add(curveCommon);
                    }
                }

                var tempInit = new tbCurveCommon() {
                    curveProfID = profile.curveProfID,
                    curveTypeID = (int)curveType,
                    valueCurrent = 0,
                    valueReaded = 0,
                    calculated = 1
                };

                profile.tbCurveCommon.Add(tempInit);
                listNewValues.Add(tempInit);
                db.tbCurveCommon.InsertOnSubmit(tempInit);
                profile.tbCurveCommon.Add(tempInit);

                var tempLimit = new tbCurveCommon() {
                    curveProfID = profile.curveProfID,
                    curveTypeID = (int)curveType,
                    valueCurrent = 100,
                    valueReaded = 100,
                    calculated = 1
                };

                profile.tbCurveCommon.Add(tempLimit);
                listNewValues.Add(tempLimit);
                db.tbCurveCommon.InsertOnSubmit(tempLimit);
                profile.tbCurveCommon.Add(tempLimit);

                fieldChanged();
                bindTabCommon();
            }
        }

        /// <summary>
        /// Adds a point where the chart was clicked. The chart's name selects the curve type and
        /// its line series.
        /// </summary>
        private void Chart_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            Chart element = sender as Chart;
            CurveType curvetype = new CurveType();
            LineSeries line = null;

            if (element != null) {
                switch (element.Name) {
                    case "chartInitialCurve":
                        curvetype = CurveType.Type_Initial;
                        line = lineSeriesInitial;
                        break;
                    case "chartUpperCurve":
                        curvetype = CurveType.Type_Upper;
                        line = lineSeriesUpper;
                        break;
                    case "chartLowerCurve":
                        curvetype = CurveType.Type_Lower;
                        line = lineSeriesLower;
                        break;
                }
            }

            if (line != null) {
                Point pos = Mouse.GetPosition(line);

                // Both axes are taken to span -10 to 110, with y running downward on screen. So
                // readValue = -10 + 120·x/width and currValue = 110 - 120·y/height. Example: on a
                // 600 × 400 series, a click at (300, 100) gives read 50 and current 80.
                const int ax1 = -10, ax2 = 110;
                const int ay1 = 110, ay2 = -10;
                int xWidth = ax2 - ax1;
                int yHeight = ay1 - ay2;
                double actualWidth = line.ActualWidth;
                double actualHeight = line.ActualHeight;

                double readValue = Math.Round((ax1 + xWidth * pos.X / actualWidth), 2);
                double currValue = Math.Round((ay1 - yHeight * pos.Y / actualHeight), 2);
                
                // Clicks in the margin outside 0 to 100 on either axis add nothing.
                if (readValue >= 0 && currValue >= 0 && readValue <= 100 && currValue <= 100) {
                    tbCurveCommon item = new tbCurveCommon() {
                        calculated = 0,
                        curveProfID = profile.curveProfID,
                        curveTypeID = (int)curvetype,
                        tbCurveProfile = profile,
                        tbCurveType = db.tbCurveType.Where(o => o.curveTypeID == (int)curvetype).ToList()[0],
                        valueReaded = (decimal)readValue, 
                        valueCurrent = (decimal)currValue
                    };
                    
                    listNewValues.Add(item);
                    db.tbCurveCommon.InsertOnSubmit(item);
                    profile.tbCurveCommon.Add(item);
                    
                    fieldChanged();
                    // Rebinding puts the new point into the grid in its sorted position.
                    bindTabCommon();
                }
            }
        }

        /// <summary>
        /// Fills the side, color and line filters, each with a new, unsaved entity as a blank first
        /// entry labelled with an empty string. Folder and tower depend on the line, so they are
        /// cleared. It then raises btnReset's Click, reapplies the three show checkboxes and runs
        /// the search.
        /// </summary>
        private void bindTabCurrent() {
            var sideValues = new Dictionary<tbTowerSide, string>();
            sideValues.Add(new tbTowerSide(), string.Empty);
            foreach (var value in db.tbTowerSide)
                sideValues.Add(value, Utils.getLoc(value.langResName));
            cbSide.ItemsSource = null;
            cbSide.ItemsSource = sideValues;

            var colorValues = new Dictionary<tbColors, string>();
            colorValues.Add(new tbColors(), string.Empty);
            foreach (var value in db.tbColors)
                colorValues.Add(value, Utils.getLoc(value.langResName));
            cbColor.ItemsSource = null;
            cbColor.ItemsSource = colorValues;

            var lineValues = new Dictionary<tbLines, string>();
            lineValues.Add(new tbLines(), string.Empty);
            foreach (var value in db.tbLines)
                lineValues.Add(value, value.name);
            cbLine.ItemsSource = null;
            cbLine.ItemsSource = lineValues;

            cbFolder.ItemsSource = null;
            cbTower.ItemsSource = null;

            btnReset.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent, this.btnReset));

            chkShowInitial.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent, this.chkShowInitial));
            chkShowUpper.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent, this.chkShowUpper));
            chkShowLower.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent, this.chkShowLower));

            SearchCurves();
        }

        /// <summary>
        /// Each slot gets a fresh query of the profile's initial points while the box is checked,
        /// and none while it is unchecked. The upper and lower handlers below work the same way.
        /// </summary>
        private void chkShowInitial_Click(object sender, RoutedEventArgs e) {
            foreach (KeyValuePair<int, CurrentCurve> kvp in resultCurves.ToList()) {
                kvp.Value.initialSource = null;
                if (chkShowInitial.IsChecked == true) kvp.Value.initialSource = profile.tbCurveCommon.Where(o => o.curveTypeID == (int)CurveType.Type_Initial);
            }
        }

        private void chkShowUpper_Click(object sender, RoutedEventArgs e) {
            foreach (KeyValuePair<int, CurrentCurve> kvp in resultCurves.ToList()) {
                kvp.Value.upperSource = null;
                if (chkShowUpper.IsChecked == true) kvp.Value.upperSource = profile.tbCurveCommon.Where(o => o.curveTypeID == (int)CurveType.Type_Upper);
            }
        }

        private void chkShowLower_Click(object sender, RoutedEventArgs e) {
            foreach (KeyValuePair<int, CurrentCurve> kvp in resultCurves.ToList()) {
                kvp.Value.lowerSource = null;
                if (chkShowLower.IsChecked == true) kvp.Value.lowerSource = profile.tbCurveCommon.Where(o => o.curveTypeID == (int)CurveType.Type_Lower);
            }
        }

        /// <summary>
        /// Next is enabled only below the last page, and previous only above page 1. Example: page
        /// 1 of 1 and page 0 of 0 both disable all four buttons.
        /// </summary>
        private void checkPaginationButtons() {
            if (currentPage >= totalPages) {
                btnUpNext.IsEnabled = false;
                btnDownNext.IsEnabled = false;
            }
            else {
                btnUpNext.IsEnabled = true;
                btnDownNext.IsEnabled = true;
            }

            if (currentPage <= 1) {
                btnUpPrevious.IsEnabled = false;
                btnDownPrevious.IsEnabled = false;
            }
            else {
                btnUpPrevious.IsEnabled = true;
                btnDownPrevious.IsEnabled = true;
            }         
        }

        private void btnPrevious_Click(object sender, RoutedEventArgs e) {
            goBackPage();
        }

        private void btnNext_Click(object sender, RoutedEventArgs e) {
            goNextPage();
        }

        /// <summary>
        /// Moves forward only when currentPage is below totalPages. It then updates both pager
        /// labels with the txtCv_PageOf format and redraws the slots.
        /// </summary>
        private void goNextPage() {
            if (currentPage < totalPages) {
                currentPage++;

                lblPager.Content = string.Format(Utils.getLoc("txtCv_PageOf"), currentPage, totalPages);
                lblPager2.Content = string.Format(Utils.getLoc("txtCv_PageOf"), currentPage, totalPages);

                refreshCurrentPage();
            }
            checkPaginationButtons();
        }

        /// <summary>
        /// Steps back while currentPage is above 0, then updates both labels and redraws the slots.
        /// </summary>
        private void goBackPage() {
            if (currentPage > 0) {
                currentPage--;

                lblPager.Content = string.Format(Utils.getLoc("txtCv_PageOf"), currentPage, totalPages);
                lblPager2.Content = string.Format(Utils.getLoc("txtCv_PageOf"), currentPage, totalPages);

                refreshCurrentPage();
            }
            checkPaginationButtons();
        }

        /// <summary>
        /// With ten slots, page 3 skips 20 zones and takes the next 10. All slots are hidden first,
        /// and each zone on the page shows one slot in order, so unused slots stay hidden. Each
        /// shown slot is given the profile's current values for the zone matching its zone, color,
        /// side and tower ids, and a title running from line through zone. searchRes must already
        /// be set by SearchCurves.
        /// </summary>
        private void refreshCurrentPage() {
            var result = searchRes.Skip((currentPage - 1) * resultCurves.Count).Take(resultCurves.Count);

            foreach (KeyValuePair<int, CurrentCurve> kvp in resultCurves.ToList()) {
                CurrentCurve cc = kvp.Value;
                cc.Visibility = Visibility.Hidden;
            }

            int i = 0;
            foreach (var item in result) {
                CurrentCurve cc = resultCurves[i++];
                cc.Visibility = Visibility.Visible;
                cc.currentSource = null;

                var curveCurrent = from c in db.tbCurveCurrent
                                        where 
                                            c.tbCurveProfile == profile &&
                                            c.tbInkZone.inkZoneID == item.inkZoneID && 
                                            c.tbInkZone.colorID == item.colorID &&
                                            c.tbInkZone.sideID == item.sideID &&
                                            c.tbInkZone.towerID == item.towerID
                                        select c;

                cc.currentSource = curveCurrent.ToList();
                cc.inkZone = item;
                cc.Title = item.tbTowers.tbLines.name + " > " + item.tbTowers.name + " > " + Utils.getLoc(item.tbTowerSide.langResName) + " > " + Utils.getLoc(item.tbColors.langResName) + " > " + Utils.getLoc("txtCv_Zone") + " " + item.inkZoneID;
            }
        }

        /// <summary>
        /// Lists the ink zones that pass the filters, one CurrentCurve each, and shows page 1. A
        /// zone is listed when it holds current values of this profile changed within the dates,
        /// or, with show empty checked, when it holds none.
        /// </summary>
        private void SearchCurves() {
            var query = from i in db.tbInkZone select i;

            // The empty first entry of each list is not in its table and filters nothing.
            tbLines lineselected = cbLine.SelectedValue as tbLines;
            if (lineselected != null && db.tbLines.Contains(lineselected))
                query = query.Where(i => i.tbTowers.tbLines == lineselected);

            tbFolders folderselected = cbFolder.SelectedValue as tbFolders;
            if (folderselected != null && db.tbFolders.Contains(folderselected))
                query = query.Where(i => i.tbTowers.tbFoldersTowers.Any(o => o.tbFolders == folderselected));

            tbTowers towerselected = cbTower.SelectedValue as tbTowers;
            if (towerselected != null && db.tbTowers.Contains(towerselected))
                query = query.Where(i => i.tbTowers == towerselected);

            tbTowerSide sideselected = cbSide.SelectedValue as tbTowerSide;
            if (sideselected != null && db.tbTowerSide.Contains(sideselected))
                query = query.Where(i => i.tbTowerSide == sideselected);

            tbColors colorselected = cbColor.SelectedValue as tbColors;
            if (colorselected != null && db.tbColors.Contains(colorselected))
                query = query.Where(i => i.tbColors == colorselected);

            int inkZoneID;
            // Text that is not a whole number puts no zone filter on the search.
            if (int.TryParse(txtInkZone.Text, out inkZoneID))
                query = query.Where(i => i.inkZoneID == inkZoneID);

            // The end date counts as a whole day.
            DateTime? startDate = dpStartDate.SelectedDate;
            DateTime? endDate = dpEndDate.SelectedDate;
            if (endDate != null) endDate = endDate.Value.AddDays(1);
            bool showEmpty = chkShowEmpty.IsChecked == true;

            // Zones that hold this profile's values pass only when a value falls within the dates.
            // Zones with no values pass, whatever the dates, only while show empty is checked.
            query = query.Where(i => i.tbCurveCurrent.Any(c => c.tbCurveProfile == profile &&
                                                               (startDate == null || c.modifyDate >= startDate) &&
                                                               (endDate == null || c.modifyDate < endDate)) ||
                                     (showEmpty && !i.tbCurveCurrent.Any(c => c.tbCurveProfile == profile)));

            // Ordering by tower, side, color and then zone keeps the pages stable for Skip and
            // Take.
            searchRes = query.OrderBy(i => i.towerID).ThenBy(i => i.sideID).ThenBy(i => i.colorID).ThenBy(i => i.inkZoneID);
            // Ceiling division by the slot count: 23 zones over 10 slots gives (23 + 9) / 10 = 3
            // pages, and 0 zones gives 0.
            totalPages = (searchRes.Count() + resultCurves.Count - 1) / resultCurves.Count;

            // refreshCurrentPage hides every slot first, so an empty result shows none, as page 0
            // of 0.
            currentPage = 1;
            refreshCurrentPage();
            if (totalPages == 0) currentPage = 0;

            lblPager.Content = string.Format(Utils.getLoc("txtCv_PageOf"), currentPage, totalPages);
            lblPager2.Content = string.Format(Utils.getLoc("txtCv_PageOf"), currentPage, totalPages);
            checkPaginationButtons();
        }

        /// <summary>
        /// Each filter handler from here on just reruns the whole search.
        /// </summary>
        private void dpStartDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e) {
            SearchCurves();
        }

        private void dpEndDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e) {
            SearchCurves();
        }

        private void cbSide_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            SearchCurves();
        }

        private void chkShowEmpty_Click(object sender, RoutedEventArgs e) {
            SearchCurves();
        }

        /// <summary>
        /// A stored line fills the folder and tower lists with that line's entries after a blank
        /// first entry. A blank or null line clears both lists. Either way the folder and tower
        /// choices made before are dropped, and the search runs again.
        /// </summary>
        private void cbLine_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            tbLines lineselected = cbLine.SelectedValue as tbLines;
            
            if (lineselected != null && db.tbLines.Contains(lineselected)) {
                var folderValues = new Dictionary<tbFolders, string>();
                folderValues.Add(new tbFolders(), string.Empty);
                foreach (var value in db.tbFolders.Where(o => o.tbLines == lineselected))
                    folderValues.Add(value, value.name);
                cbFolder.ItemsSource = null;
                cbFolder.ItemsSource = folderValues;

                var towerValues = new Dictionary<tbTowers, string>();
                towerValues.Add(new tbTowers(), string.Empty);
                foreach (var value in db.tbTowers.Where(o => o.tbLines == lineselected))
                    towerValues.Add(value, value.name);
                cbTower.ItemsSource = null;
                cbTower.ItemsSource = towerValues;
            }
            else {
                cbFolder.ItemsSource = null;
                cbTower.ItemsSource = null;
            }

            SearchCurves();
        }

        /// <summary>
        /// A stored folder limits the tower list to the towers linked to it through
        /// tbFoldersTowers. Without a folder, the list falls back to the towers of the selected
        /// line, and with no line it is cleared.
        /// </summary>
        private void cbFolder_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            tbLines lineselected = cbLine.SelectedValue as tbLines;
            tbFolders folderselected = cbFolder.SelectedValue as tbFolders;

            if (lineselected != null && folderselected != null && db.tbFolders.Contains(folderselected)) {
                var towerValues = new Dictionary<tbTowers, string>();
                towerValues.Add(new tbTowers(), string.Empty);
                foreach (var value in db.tbFoldersTowers.Where(o => o.tbFolders == folderselected))
                    towerValues.Add(value.tbTowers, value.tbTowers.name);
                cbTower.ItemsSource = null;
                cbTower.ItemsSource = towerValues;
            }
            else {
                if (lineselected != null && db.tbLines.Contains(lineselected)) {
                    var towerValues = new Dictionary<tbTowers, string>();
                    towerValues.Add(new tbTowers(), string.Empty);
                    foreach (var value in db.tbTowers.Where(o => o.tbLines == lineselected))
                        towerValues.Add(value, value.name);
                    cbTower.ItemsSource = null;
                    cbTower.ItemsSource = towerValues;                
                }
                else {
                    cbTower.ItemsSource = null;
                }
            }

            SearchCurves();
        }

        private void cbTower_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            SearchCurves();
        }

        private void cbColor_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            SearchCurves();
        }

        private void txtInkZone_TextChanged(object sender, TextChangedEventArgs e) {
            SearchCurves();
        }

        /// <summary>
        /// Clears the dates, the zone text and the side, line and color filters. Folder and tower
        /// are cleared by cbLine_SelectionChanged when the line selection changes.
        /// </summary>
        private void btnReset_Click_1(object sender, RoutedEventArgs e) {
            dpStartDate.SelectedDate = null;
            dpEndDate.SelectedDate = null;
            cbSide.SelectedIndex = 0;
            cbLine.SelectedIndex = 0;
            cbColor.SelectedIndex = 0;
            txtInkZone.Text = String.Empty;

            SearchCurves();
        }

        /// <summary>
        /// Opens VcCurvesEdit in the main window's dialog layer for the zone behind the clicked
        /// slot, passing the profile id and the zone's tower, side, color and zone ids.
        /// </summary>
        private void editCurrentCurve_MouseDown(object sender, MouseButtonEventArgs e) {
            MainWindow window = System.Windows.Application.Current.MainWindow as MainWindow;
            if (window != null) {
                CurrentCurve currCur = sender as CurrentCurve;
                if (currCur != null) {
                    tbInkZone inkZone = currCur.inkZone;
                    if (inkZone != null) {
                        VcCurvesEdit editCurve = new VcCurvesEdit(window.DialogLayer, profile.curveProfID, inkZone.towerID, inkZone.sideID, inkZone.colorID, inkZone.inkZoneID);
                        window.DialogLayer.ShowDialog(window, editCurve, OnUpdateCurrentChart);
                    }
                }
            }
        }

        /// <summary>
        /// On commit, reads the profile again while keeping local changes, then redraws the page so
        /// the edited zone shows its new values. Closing without a commit changes nothing.
        /// </summary>
        private void OnUpdateCurrentChart(bool commitUpdate) {
            if (commitUpdate) {
                db.Refresh(RefreshMode.KeepChanges, profile);
                refreshCurrentPage();
            }
        }
    }
}
