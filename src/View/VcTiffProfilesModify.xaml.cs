/*
 * Drives the dialog that edits one scan profile row, either an existing one loaded by ID or a new
 * one started with active set to 1. The form's DataContext is the entity itself, and its polarity,
 * rotation and line combos are filled from lookup tables of the db context, so edits land in the
 * entity before any save. Saving rejects a name or a TIFF pixel size already used by another
 * profile, inserts the entity if it is new, submits, refreshes the app's contexts and calls
 * Msg2Srv; cancelling reverts or unties the entity. The TextChanged handlers echo positive numbers
 * beside their boxes with a unit.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Collections.Generic;
using PresetGUI.Controls;


namespace PresetGUI.View
{
    /// <summary>
    /// Interaction logic for VcTiffProfilesModify.xaml
    /// </summary>
    public partial class VcTiffProfilesModify : ViewControl
    {
        /// <summary>
        /// The entity under edit: a row already tracked by db, or a new object not yet in the
        /// table.
        /// </summary>
        public tbScanProfiles profile;
        /// <summary>
        /// Popup host that the button handlers close with the dialog result.
        /// </summary>
        PopUpLayer parent;
	
        // Constructor for creating/modifying a VcTiffProfiles.
        public VcTiffProfilesModify(PopUpLayer parent, int profileID) : base(false)
        {
            profile = null;
            this.parent = null;
            this.InitializeComponent();
            
            // A new profile is created when none is found, to avoid a null profile
            var query = from e in db.tbScanProfiles
            
                      where (e.profileID == profileID)
                      select e;

            if (query.Count() > 0)
            {
                // The query is sent twice, once to count and once to fetch; the first row returned
                // is taken.
                profile = query.ToList()[0];
            }
            else
            {
            	// Until it is inserted, its profileID keeps its default value, and the duplicate
            	// checks in saveViewChanges compare against every stored profile whose ID differs
            	// from it.
            	profile = new tbScanProfiles() { active = 1 };
            }
           
            this.BindDataToEditForm();
            this.parent = parent;
	}

	void BindDataToEditForm() 
        {
            // Makes the entity the DataContext of EditForm, so the controls inside it resolve
            // their own bindings against the entity.
            Binding b = new Binding();
            b.Source = profile;
            b.Mode = System.Windows.Data.BindingMode.OneWay;
            b.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;

            this.EditForm.SetBinding(DataContextProperty, b);

            // Keyed by the polarity entity itself, so the combo gets KeyValuePair items whose Key
            // is the tbScanPolarity row and whose Value is its localized text.
            Dictionary<tbScanPolarity, string> dicPolarity = new Dictionary<tbScanPolarity, string>();

            foreach (tbScanPolarity p in db.tbScanPolarity)
            {
                dicPolarity.Add(p, Utils.getLoc(p.langResName));
            }

            // Clearing first makes each combo re-read its source even when the same object is
            // assigned again; binding a Table<T> enumerates it and so queries the database.
            cbPolarity.ItemsSource = null;
            cbPolarity.ItemsSource = dicPolarity;

            cbRotation.ItemsSource = null;
            cbRotation.ItemsSource = db.tbScanRotation;

            cbLine.ItemsSource = null;
            cbLine.ItemsSource = db.tbLines;

        }

        protected override bool saveViewChanges()
        {
            try
            {
                // Counts other profiles with the same name; any hit aborts before anything is
                // written.
                int datas = (from p in db.tbScanProfiles where p.profileID != profile.profileID && p.name == profile.name select p).Count();
                if (datas > 0)
                {
                    MessageBox.Show(Utils.getLoc("txtPm_DuplicateObject"));
                    return false;
                }

                // Width and height must clash together: another profile at 1000 × 800 px blocks
                // this one at 1000 × 800, but not at 1000 × 900.
                int areas = (from p in db.tbScanProfiles where p.profileID != profile.profileID && p.tiff_width_px == profile.tiff_width_px && p.tiff_height_px == profile.tiff_height_px select p).Count();
                if (areas > 0)
                {
                    MessageBox.Show(Utils.getLoc("txtPm_DuplicateArea"));
                    return false;
                }

                // Only a profile the table does not yet hold is queued for insert; an existing one
                // is already tracked, and SubmitChanges writes its changed members.
                if (!db.tbScanProfiles.Contains(profile)) db.tbScanProfiles.InsertOnSubmit(profile);

                db.SubmitChanges();
                
                // Runs only after a successful submit; KeepChanges keeps the in-memory values of
                // edited members and takes database values for the rest.
                App.refreshAllDataContext(System.Data.Linq.RefreshMode.KeepChanges);
                Msg2Srv.sendMsg001();
                return true;
            }
            catch (Exception)
            {
                // Any exception in the checks, the submit, the refresh or the message call lands
                // here, and false is returned.
                MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }
        }

        public override void cancelChanges()
        {
            // OverwriteCurrentValues drops the edits the bindings already wrote into the tracked
            // entity. A new profile is not in the table: it is untied from the rows its combos
            // tied it to, so that no later save on this context inserts it.
            if (db.tbScanProfiles.Contains(profile)) db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, profile);
            else { profile.tbScanPolarity = null; profile.tbScanRotation = null; profile.tbLines = null; }
        }

        protected override void checkValidation(bool hasErrors)
        {
            // Save stays disabled while any validation error is reported.
            this.btnSave.IsEnabled = !hasErrors;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Reverts before closing, so the edits are dropped before the dialog closes with
            // false.
            this.cancelChanges();
            this.parent.CloseDialog(false);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The dialog closes with true only when saving returns true; otherwise it stays open
            // with the user's input.
            if (this.saveChanges()) this.parent.CloseDialog(true);
        }

        #region Calculus of validation labels of Film Area

        private void txtTiffWidth_TextChanged(object sender, TextChangedEventArgs e)
        {
            var obj = e.Source as TextBox;

            if (obj != null)
            {
                int value;
                // TryParse leaves 0 on failure, so empty, non-numeric or non-positive text hides
                // the label; "1200" shows 1200 followed by the localized txtSp_Px unit.
                Int32.TryParse(obj.Text, out value);

                if (value > 0)
                {
                    this.lblDocWidth.Content = value + " " + Utils.getLoc("txtSp_Px");
                    this.lblDocWidth.Visibility = Visibility.Visible;
                }
                else
                {
                    this.lblDocWidth.Content = String.Empty;
                    this.lblDocWidth.Visibility = Visibility.Hidden;
                }
            }
        }

        private void txtTiffHeight_TextChanged(object sender, TextChangedEventArgs e)
        {
            var obj = e.Source as TextBox;

            if (obj != null)
            {
                int value;
                // Same rule as the width: "-5" parses but is not positive, so the label is hidden.
                Int32.TryParse(obj.Text, out value);

                if (value > 0)
                {
                    this.lblDocHeight.Content = value + " " + Utils.getLoc("txtSp_Px");
                    this.lblDocHeight.Visibility = Visibility.Visible;
                }
                else
                {
                    this.lblDocHeight.Content = String.Empty;
                    this.lblDocHeight.Visibility = Visibility.Hidden;
                }
            }
        }

        private void txtAreaIni_X_TextChanged(object sender, TextChangedEventArgs e)
        {
            var obj = e.Source as TextBox;

            if (obj != null)
            {
                float value;
                // Only digits and a decimal point are accepted, read with the invariant culture:
                // "12.5" parses, while "12,5", "-3" or " 4" fail and leave 0, which hides the
                // label.
                Single.TryParse(obj.Text, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out value);

                if (value > 0)
                {
                    // The format keeps at most two decimals and a leading zero: 3.14159 shows as
                    // 3.14, 5 as 5 and 0.5 as 0.5, each followed by the localized txtSp_mm unit.
                    this.lblMarginX.Content = (value.ToString("#######0.##", System.Globalization.CultureInfo.InvariantCulture) + " " + Utils.getLoc("txtSp_mm"));
                    this.lblMarginX.Visibility = Visibility.Visible;
                }
                else
                {
                    this.lblMarginX.Visibility = Visibility.Hidden;
                    this.lblMarginX.Content = String.Empty;
                }
            }
        }

        private void txtAreaIni_Y_TextChanged(object sender, TextChangedEventArgs e)
        {
            var obj = e.Source as TextBox;

            if (obj != null)
            {
                float value;
                Single.TryParse(obj.Text, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out value);

                if (value > 0)
                {
                    this.lblMarginY.Content = (value.ToString("#######0.##", System.Globalization.CultureInfo.InvariantCulture) + " " + Utils.getLoc("txtSp_mm"));
                    this.lblMarginY.Visibility = Visibility.Visible;
                }
                else
                {
                    this.lblMarginY.Visibility = Visibility.Hidden;
                    this.lblMarginY.Content = String.Empty;
                }
            }
        }

        private void txtAreaWidth_TextChanged(object sender, TextChangedEventArgs e)
        {
            var obj = e.Source as TextBox;

            if (obj != null)
            {
                float value;
                Single.TryParse(obj.Text, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out value);

                if (value > 0)
                {
                    this.lblAreaWidth.Content = value.ToString("#######0.##", System.Globalization.CultureInfo.InvariantCulture) + " " + Utils.getLoc("txtSp_mm");
                    this.lblAreaWidth.Visibility = Visibility.Visible;
                }
                else
                {
                    this.lblAreaWidth.Content = String.Empty;
                    this.lblAreaWidth.Visibility = Visibility.Hidden;
                }
            }
        }

        private void txtAreaHeight_TextChanged(object sender, TextChangedEventArgs e)
        {
            var obj = e.Source as TextBox;

            if (obj != null)
            {
                float value = 0;
                // The initial 0 is overwritten by TryParse, which also yields 0 on failure.
                Single.TryParse(obj.Text, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out value);

                if (value > 0)
                {
                    this.lblAreaHeight.Content = value.ToString("#######0.##", System.Globalization.CultureInfo.InvariantCulture) + " " + Utils.getLoc("txtSp_mm");
                    this.lblAreaHeight.Visibility = Visibility.Visible;
                }
                else
                {
                    this.lblAreaHeight.Content = String.Empty;
                    this.lblAreaHeight.Visibility = Visibility.Hidden;
                }
            }
        }


        #endregion

    }

}
