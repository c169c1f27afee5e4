namespace PresetGUI.View
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    
    public partial class VcCurvesEdit : PresetGUI.Controls.ViewControl {
        private PresetGUI.Controls.PopUpLayer parent;
        private tbInkZone inkZone;
        private tbCurveProfile profile;
        private List<tbCurveCurrent> listNewValues;
        private List<tbCurveCurrent> listRemovedValues;
        
        public VcCurvesEdit(PresetGUI.Controls.PopUpLayer parent, int curveProfID, int towerID, int sideID, int colorID, int inkZoneID)
            : base(false) {
            this.parent = null;
            this.inkZone = null;
            this.profile = null;
            this.listNewValues = new List<tbCurveCurrent>();
            this.listRemovedValues = new List<tbCurveCurrent>();
            this.InitializeComponent();
            var curveProfs = (from p in db.tbCurveProfile
                         where p.curveProfID == curveProfID
                         select p);
            if (curveProfs.Count() > 0)
                this.profile = curveProfs.First();

            var ikz = (from i in this.db.tbInkZone
                       where i.towerID == towerID
                       && i.sideID == sideID
                       && i.colorID == colorID
                       && i.inkZoneID == inkZoneID
                       select i);

            if (ikz.Count() > 0)
                this.inkZone = ikz.First();

            if (this.profile != null && this.inkZone != null)
            {
                this.chartCurve.Title = this.inkZone.tbTowers.tbLines.name + " > "
                    + this.inkZone.tbTowers.name + " > "
                    + Utils.getLoc(this.inkZone.tbTowerSide.langResName) + " > "
                    + Utils.getLoc(this.inkZone.tbColors.langResName) + " > "
                    + Utils.getLoc("txtCv_Zone") + " "
                    + this.inkZone.inkZoneID;

                    this.bindDataToEditForm();
            }
            this.parent = parent;
        }

        private void bindDataToEditForm()
        {
            System.ComponentModel.ICollectionView view = System.Windows.Data.CollectionViewSource.GetDefaultView(
            this.inkZone.tbCurveCurrent.
            Where(i => i.tbCurveProfile == this.profile).
            OrderBy(o => o.valueReaded).
            ToList());

            view.Filter = delegate(object item)
            { return ((tbCurveCurrent)item).tbCurveProfile == this.profile; };

            this.dgData.ItemsSource = null;
            this.dgData.ItemsSource = view;

            view.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(CollectionChanged);

            this.chartCurve.initialSource = null;
            this.chartCurve.initialSource = this.profile.tbCurveCommon.Where(o => o.curveTypeID == (int)CurveType.Type_Initial);
            
            this.chartCurve.upperSource = null;
            this.chartCurve.upperSource = this.profile.tbCurveCommon.Where(o => o.curveTypeID == (int)CurveType.Type_Upper);

            this.chartCurve.lowerSource = null;
            this.chartCurve.lowerSource = this.profile.tbCurveCommon.Where(o => o.curveTypeID == (int)CurveType.Type_Lower);
            
            refreshCurve();
        }

        private void refreshCurve()
        {
            this.chartCurve.currentSource = null;
            this.chartCurve.currentSource = this.inkZone.tbCurveCurrent.Where(i => i.tbCurveProfile == this.profile);
            this.chartCurve.currentSource = null;
            var curr = this.profile.tbCurveCurrent.Where(c => c.tbInkZone == this.inkZone).ToList();
            this.chartCurve.currentSource = curr;
        }

        #region Eventos
        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.cancelChanges();
            this.parent.CloseDialog(false);
        }

        private void btnAdd_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (saveChanges())
                this.parent.CloseDialog(true);
        }
        
        private void dgData_CellEditEnding(object sender, Microsoft.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            var ctrl = e.EditingElement as System.Windows.Controls.TextBox;
            
            bool error = false;
            if (ctrl != null)
            {
                if (ctrl.Text == string.Empty || ctrl.Text == null)
                {
                    error = true;
                }
                else
                {
                    double res;

                    if (!double.TryParse(
                    ctrl.Text,
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.NumberFormatInfo.InvariantInfo,
                    out res))
                    {
                        error = true;
                    }
                }
            }

            if (error)
            {
                System.Windows.MessageBox.Show(Utils.getLoc("txtCv_OutRange"),
                    Utils.getLoc("txtPop_Confirmation"),
                    System.Windows.MessageBoxButton.OK);

                ctrl.Text = "0";
            }
        }

        private void CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            tbCurveCurrent item;
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    if (e.OldItems.Count > 0)
                    {
                        item = e.OldItems[0] as tbCurveCurrent;

                        if (item != null)
                        {
                            this.db.tbCurveCurrent.DeleteOnSubmit(item);
                            this.inkZone.tbCurveCurrent.Remove(item);

                            if (this.listNewValues.Contains(item))
                                this.listNewValues.Remove(item);
                            else
                                this.listRemovedValues.Add(item);

                            this.profile.tbCurveCurrent.Remove(item);
                        }
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    if (e.NewItems.Count > 0)
                    {
                        item = e.NewItems[0] as tbCurveCurrent;
                        
                        if (item != null)
                        {
                            item.colorID = this.inkZone.colorID;
                            item.curveProfID = this.profile.curveProfID;
                            item.inkZoneID = this.inkZone.inkZoneID;
                            item.modifyDate = DateTime.Now;
                            item.sideID = this.inkZone.sideID;
                            item.tbCurveProfile = this.profile;
                            item.tbInkZone = this.inkZone;
                            item.towerID = this.inkZone.towerID;

                            item.valueReaded = 0;
                            item.valueCurrent = 0;

                            this.listNewValues.Add(item);

                            this.db.tbCurveCurrent.InsertOnSubmit(item);
                            this.inkZone.tbCurveCurrent.Add(item);
                            this.profile.tbCurveCurrent.Add(item);
                        }
                    }
                    break;
            }

            refreshCurve();
        }

        #region Pontos iniciais
        
        private void Chart_MouseLeftButtonDown(object sender,
            System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.Point p = System.Windows.Input.Mouse.GetPosition(this.chartCurve.current);
            
            int minX = -10;
            int maxX = 110;
            int maxY = 110;
            int minY = -10;
            int rangeX = maxX - minX;
            int rangeY = maxY - minY;
                
            double cW = this.chartCurve.current.ActualWidth;
            double cH = this.chartCurve.current.ActualHeight;

            double valX = Math.Round(minX + (rangeX * p.X / cW),2);
            double valY = Math.Round(maxY - (rangeY * p.Y / cH), 2);

            if (valX >= 0 && valY >= 0 &&
                valX <= 100 && valY <= 100)
            {
                tbCurveCurrent item;
                
                item = new tbCurveCurrent();
                item.colorID = this.inkZone.colorID;
                item.curveProfID = this.profile.curveProfID;
                item.inkZoneID = this.inkZone.inkZoneID;
                item.modifyDate = DateTime.Now;
                item.sideID = this.inkZone.sideID;
                item.tbCurveProfile = this.profile;
                item.tbInkZone = this.inkZone;
                item.towerID = this.inkZone.towerID;
                item.valueReaded = (decimal)valX;
                item.valueCurrent = (decimal)valY;

                this.listNewValues.Add(item);

                this.db.tbCurveCurrent.InsertOnSubmit(item);
                this.profile.tbCurveCurrent.Add(item);

                this.bindDataToEditForm();                
            }
        }

        private void btnReset_Click(object sender,
            System.Windows.RoutedEventArgs e)
        {
            System.ComponentModel.ICollectionView view = 
                this.dgData.ItemsSource as System.ComponentModel.ICollectionView;

            if (view != null)
            {
                foreach (var item in view)
                {
                    var curv = item as tbCurveCurrent;
                    if (curv != null)
                    {
                        this.db.tbCurveCurrent.DeleteOnSubmit(curv);
                        this.inkZone.tbCurveCurrent.Remove(curv);

                        if (this.listNewValues.Contains(curv))
                            this.listNewValues.Remove(curv);
                        else
                            this.listRemovedValues.Add(curv);
                    }
                }
                
            }

            var initial = new tbCurveCurrent();
                initial.curveProfID = profile.curveProfID;
                initial.colorID = inkZone.colorID;
                initial.inkZoneID = inkZone.inkZoneID;
                initial.modifyDate = DateTime.Now;
                initial.sideID = inkZone.sideID;
                initial.tbColors = inkZone.tbColors;
                initial.tbCurveProfile = this.profile;
                initial.tbInkZone = this.inkZone;
                initial.tbTowers = this.inkZone.tbTowers;
                initial.tbTowerSide = this.inkZone.tbTowerSide;
                initial.towerID = this.inkZone.towerID;
                initial.valueReaded = 0;
                initial.valueCurrent = 0;
                this.listNewValues.Add(initial);

                this.db.tbCurveCurrent.InsertOnSubmit(initial);
                this.inkZone.tbCurveCurrent.Add(initial);
                this.profile.tbCurveCurrent.Add(initial);

            var final = new tbCurveCurrent();
                final.curveProfID = profile.curveProfID;
                final.colorID = inkZone.colorID;
                final.inkZoneID = inkZone.inkZoneID;
                final.modifyDate = DateTime.Now;
                final.sideID = inkZone.sideID;
                final.tbColors = inkZone.tbColors;
                final.tbCurveProfile = this.profile;
                final.tbInkZone = this.inkZone;
                final.tbTowers = this.inkZone.tbTowers;
                final.tbTowerSide = this.inkZone.tbTowerSide;
                final.towerID = this.inkZone.towerID;
                final.valueReaded = 100;
                final.valueCurrent = 100;
                this.listNewValues.Add(final);
                
                this.db.tbCurveCurrent.InsertOnSubmit(final);
                this.inkZone.tbCurveCurrent.Add(final);
                this.profile.tbCurveCurrent.Add(final);

                this.bindDataToEditForm();
        }
        #endregion

        #endregion

        #region Métodos
        protected override bool saveViewChanges()
        {
            try
            {
                if (!checkCurveDataGrid(dgData))
                    return false;

                foreach (var current in inkZone.tbCurveCurrent.ToList())
                {
                    //workaround pra resolver problema de FK: recria os valores no cliente marcados para DELETE no banco
                    if (!db.tbCurveCurrent.Contains(current) && !listNewValues.Contains(current))
                    {
                        var curr = new tbCurveCurrent();
                        curr.colorID = current.colorID;
                        curr.curveProfID = current.curveProfID;
                        curr.inkZoneID = current.inkZoneID;
                        curr.modifyDate = current.modifyDate;
                        curr.sideID = current.sideID;
                        curr.tbCurveProfile = current.tbCurveProfile;
                        curr.tbInkZone = current.tbInkZone;
                        curr.towerID = current.towerID;
                        curr.valueCurrent = current.valueCurrent;
                        curr.valueReaded = current.valueReaded;

                        this.db.tbCurveCurrent.DeleteOnSubmit(current);
                        this.inkZone.tbCurveCurrent.Remove(current);
                        this.inkZone.tbCurveCurrent.Add(curr);
                    }
                }

                profile.lastUpdate = DateTime.Now;

                db.SubmitChanges();

                refreshCurve();

                App.refreshAllDataContext(System.Data.Linq.RefreshMode.KeepChanges);
                this.listNewValues.Clear();

                return true;
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"),
                    Utils.getLoc("txtPop_Confirmation"),
                    System.Windows.MessageBoxButton.OK);

                return false;
            }
        }

        /// <summary>
        /// Drops what the dialog queued on the shared context: its new points leave it, the points
        /// it removed are tied to the zone and the profile again, and the zone's points read their
        /// stored values back.
        /// </summary>
        public override void cancelChanges()
        {
            foreach (tbCurveCurrent item in this.listNewValues)
            {
                this.db.tbCurveCurrent.DeleteOnSubmit(item);
                this.inkZone.tbCurveCurrent.Remove(item);
                this.profile.tbCurveCurrent.Remove(item);
            }
            foreach (tbCurveCurrent item in this.listRemovedValues)
            {
                item.tbInkZone = this.inkZone;
                item.tbCurveProfile = this.profile;
                this.db.tbCurveCurrent.InsertOnSubmit(item);
            }
            this.db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, this.inkZone.tbCurveCurrent.Where(i => i.tbCurveProfile == this.profile).ToList());
            this.listNewValues.Clear();
            this.listRemovedValues.Clear();
        }

        private bool checkCurveDataGrid(Microsoft.Windows.Controls.DataGrid curve)
        {
                int minCount = 0, maxCount = 0;

                foreach (var item in curve.Items)
                {
                    var crv = item as tbCurveCurrent;
                    if (crv != null)
                    {
                        if (crv.valueReaded < 0 || crv.valueReaded > 100 ||
                            (crv.valueCurrent < 0 || crv.valueCurrent > 100))
                        {
                            System.Windows.MessageBox.Show(Utils.getLoc("txtCv_OutRange"),
                                Utils.getLoc("txtPop_Confirmation"),
                                System.Windows.MessageBoxButton.OK);

                            curve.SelectedItem = item;

                            return false;
                        }

                        int counter=0;
                        foreach (var itemCheck in curve.Items)
                        {
                            var other = itemCheck as tbCurveCurrent;
                            if (other != null)
                            {
                                if (crv.valueReaded == other.valueReaded)
                                {
                                    counter++;
                                }
                            }
                        }

                        if (counter > 1)
                        {
                            System.Windows.MessageBox.Show(Utils.getLoc("txtCv_RepeatReaded"),
                            Utils.getLoc("txtPop_Confirmation"),
                            System.Windows.MessageBoxButton.OK);

                            curve.SelectedItem = item;

                            return false;
                        }   

                        if (crv.valueReaded == 0)
                            minCount++;
                        else
                            if (crv.valueReaded == 100)
                                maxCount++;
                    }
                }

                if ((minCount<1 || maxCount<1) && curve.Items.Count>1)
                {
                    System.Windows.MessageBox.Show(Utils.getLoc("txtCv_LimitsNotFoud"),
                        Utils.getLoc("txtPop_Confirmation"),
                        System.Windows.MessageBoxButton.OK);

                    return false;
                }
            
            return true;
        }

        #endregion
        
        public enum CurveType
        {
            Type_Initial=1,
            Type_Upper=2,
            Type_Lower=3
        }
    }
}
