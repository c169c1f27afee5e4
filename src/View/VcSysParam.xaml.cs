/*
 * Backs the system-parameters screen. Its tabs edit the scan settings, the ordered parts of a
 * parser, TIFF profiles, publications, and miscellaneous settings with a color table, all through
 * the shared data context db. The constructor binds every tab once, and edits mark the screen
 * changed through fieldChanged. saveViewChanges checks the parser parts before submitting every
 * pending change in db and notifying the server. Parser rows are reordered by swapping their
 * contents rather than moving row objects, so orderPart stays 1..n. Profiles and publications are
 * edited in dialogs, and a delete of either is submitted at once.
 */
using System;
using System.Data.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using Microsoft.Windows.Controls;
using System.Text;
using PresetGUI.Controls;
using DataGridCellEditEndingEventArgs = Microsoft.Windows.Controls.DataGridCellEditEndingEventArgs;

namespace PresetGUI.View
{
    /// <summary>
    /// Lógica de interacción para VcSysParam.xaml
    /// </summary>
    /// 
    public partial class VcSysParam : ViewControl
    {
        #region reserved structs and enum

        private enum dataActions
        {
            Add,
            Edit
        }

        /// <summary>
        /// Wraps one tbColors entity for the color grid. name is the localized text looked up from
        /// langResName, while code and defaultCurrentValue read and write straight through to the
        /// entity, so a grid edit changes the row that came from db.tbColors and is submitted with
        /// the next save.
        /// </summary>
        private class ColorRow
        {
            public tbColors color;

            public int colorID
            {
                get
                {
                    return color.colorID;
                }
            }

            public string name
            {
                get
                {
                    return Utils.getLoc(color.langResName);
                }
            }

            public string code
            {
                get
                {
                    return color.code;
                }
                set
                {
                    color.code = value;
                }
            }

            public decimal defaultCurrentValue
            {
                get
                {
                    return color.defaultCurrentValue;
                }
                set
                {
                    color.defaultCurrentValue = value;
                }
            }

            public ColorRow(tbColors color)
            {
                this.color = color;
            }
        }

        #endregion

        /// <summary>
        /// Sets the tab title and icon, tags the screen with the SystemParameters section, then
        /// fills every tab from db. Later reloads go through BindDataToEditForm or the per-tab bind
        /// methods, not through this constructor.
        /// </summary>
        public VcSysParam()
            : base(true)
        {
            InitializeComponent();

            Title = Utils.getLoc("txtTab_SystemParam");
            Icon = new Image() { Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/PresetGUI;component/Resources/Images/icons/param.png", System.UriKind.Relative)) };

            section = App.Sections.SystemParameters;

            //General Categories
            BindDataToEditForm();
        }

        /// <summary>
        /// Also called again after a profile or publication delete, so every tab shows the
        /// submitted state. Profiles and publications reload their tables from the database before
        /// listing them, while the scanner, parser and misc tabs bind to whatever db currently
        /// holds.
        /// </summary>
        private void BindDataToEditForm() 
        { 
            //binding Tabs

            bindTabScanner();

            bindTabParser();

            bindTabProfile();

            bindTabPub();

            bindTabMisc();
        }

        /// <summary>
        /// Only the parser parts are checked before submitting; when they fail, nothing is written
        /// and the parser tab is shown. A successful SubmitChanges writes every pending change in
        /// db, including scan and misc rows, colors and parser inserts and deletes. Any exception
        /// shows a generic error and returns false, and the pending changes stay in db.
        /// </summary>
        protected override bool saveViewChanges()
        {
            try
            {
                if(!saveTabParser())
                    return false;

                // Submitting first means the refresh and the server message happen only after the
                // write succeeded; an exception here skips both.
                db.SubmitChanges();
                App.refreshAllDataContext(RefreshMode.KeepChanges);
                Msg2Srv.sendMsg001();
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }
        }

        /// <summary>
        /// Overwrites edits on the first scan-parameters row and on the parser rows with database
        /// values, then reloads profiles and publications through their discard methods. First
        /// throws when tbScanParams has no row.
        /// </summary>
        public override void cancelChanges()
        {
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbScanParams.First());
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbScanParser);
            discardProfileChanges();
            discardPubChanges();
        }

        protected override void checkValidation(bool hasErrors)
        {
            
        }
        
        #region Tab Parser

        /// <summary>
        /// The parts go into an ObservableCollection ordered by orderPart; the add, remove and move
        /// handlers cast ItemsSource back to it and change it in place, so the grid shows added and
        /// removed rows.
        /// </summary>
        private void bindTabParser()
        {
            dgParser.ItemsSource = new ObservableCollection<tbScanParser>().PopulateFrom<tbScanParser>(
                                   from p in db.tbScanParser
                                   orderby p.orderPart
                                   select p);

            updateParserPreviewFields();
        }
        /// <summary>
        /// Selects tab index 0 of tabMain when the parts are rejected, so the user sees the part
        /// that failed.
        /// </summary>
        private bool saveTabParser()
        {
            if(!verifyParserParts())
            {
                tabMain.SelectedIndex = 0;
                return false;
            }
            return true;
        }

        #region CRUD commands

        /// <summary>
        /// Marks the screen changed whenever a parser cell edit ends; the preview is rebuilt
        /// separately when the current cell moves.
        /// </summary>
        private void dgParser_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            fieldChanged();
        }

        /// <summary>
        /// Rebuilds the preview each time the current cell moves, so a finished edit shows in the
        /// mask and example once the user leaves the cell.
        /// </summary>
        private void dgParser_CurrentCellChanged(object sender, EventArgs e)
        {
            updateParserPreviewFields();
        }

        /// <summary>
        /// Walks the parts in grid order, expecting orderPart 1, 2, 3 and so on; a numbering gap
        /// fails without a message. Every part needs a type above 0, and date, subproduct,
        /// first-page and padding parts need a valid format; on a bad format the row is selected
        /// and a message shown. An empty list passes.
        /// </summary>
        private bool verifyParserParts()
        {
            int i = 1;
            int j;
            ObservableCollection<tbScanParser> parts = dgParser.ItemsSource as ObservableCollection<tbScanParser>;
            foreach(tbScanParser p in parts)
            {
                // Example: parts numbered 1, 2, 4 pass the first two rows and fail on the third,
                // because 4 is not 3.
                if (p.orderPart != i) return false;
                if (p.typeID <= 0)
                {
                    MessageBox.Show(Utils.getLoc("txtSp_ErrorTypeParser"));
                    return false;
                }
                // Constant, publication, edition and color parts accept any format, and a type not
                // listed here passes unchecked.
                switch ((App.ParserType)p.typeID)
                {
                    case App.ParserType.Type_Constant: break;
                    case App.ParserType.Type_Date:
                        if (!Utils.checkDateFormat(p.format))
                        {
                            MessageBox.Show(Utils.getLoc("txtSp_ErrorFormatDate"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                            dgParser.SelectedItem = p;
                            return false;
                        }
                        break;
                    case App.ParserType.Type_Publication: break;
                    case App.ParserType.Type_Edition: break;
                    case App.ParserType.Type_Subproduct:
                        if (!Utils.checkIntFormat(p.format))
                        {
                            MessageBox.Show(Utils.getLoc("txtSp_ErrorFormatNumber"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                            dgParser.SelectedItem = p;
                            return false;
                        }
                        break;
                    case App.ParserType.Type_FirstPage:
                        if (!Utils.checkIntFormat(p.format))
                        {
                            MessageBox.Show(Utils.getLoc("txtSp_ErrorFormatNumber"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                            dgParser.SelectedItem = p;
                            return false;
                        }
                        break;
                    case App.ParserType.Type_Color: break;
                    case App.ParserType.Type_Padding:
                        // A padding format must be a whole number of at least 0, because it is the
                        // number of characters skipped.
                        if (!int.TryParse(p.format, out j) || j < 0)
                        {
                            MessageBox.Show(Utils.getLoc("txtSp_ErrorFormatString"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                            dgParser.SelectedItem = p;
                            return false;
                        }
                        break;
                }
                i++;
            }
            return true;
        }

        private void dgParser_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            checkParserActions();
        }

        /// <summary>
        /// With no selection, the remove and move buttons are disabled. With one selected part,
        /// remove is enabled only for an unlocked part, move up unless it is first, and move down
        /// unless it is last, and a locked part's type column is read-only. With more than one
        /// selected, no case matches and the buttons keep their previous state.
        /// </summary>
        private void checkParserActions()
        {
            switch (dgParser.SelectedItems.Count)
            {
                case 0:
                    btnParserRemove.IsEnabled = false;
                    btnParserMoveDown.IsEnabled = false;
                    btnParserMoveUp.IsEnabled = false;
                    break;
                case 1:
                    tbScanParser selectedPart = dgParser.SelectedItem as tbScanParser;
                    if (selectedPart != null)
                    {
                        btnParserRemove.IsEnabled = (selectedPart.locked <= 0);
                        btnParserMoveUp.IsEnabled = !(dgParser.Items[0] == dgParser.SelectedItem);
                        btnParserMoveDown.IsEnabled = !(dgParser.Items[dgParser.Items.Count - 1] == dgParser.SelectedItem);
                        TypeColumn.IsReadOnly = (selectedPart.locked > 0);
                    }
                    else
                    {
                        btnParserRemove.IsEnabled = false;
                        btnParserMoveDown.IsEnabled = false;
                        btnParserMoveUp.IsEnabled = false;
                    }
                    // Publication, edition and color parts get a read-only format, since the
                    // preview takes their sample from the data tables, not from the format. When
                    // the selection is not a tbScanParser, the column becomes editable.
                    FormatColumn.IsReadOnly = selectedPart != null && ((selectedPart.typeID == (int)App.ParserType.Type_Publication) ||
                                               (selectedPart.typeID == (int)App.ParserType.Type_Edition)  ||
                                                selectedPart.typeID == (int)App.ParserType.Type_Color);
                    break;
            }
        }
        
        #region Handling buttons

        /// <summary>
        /// Swaps the selected part's contents with the row above and moves the selection up one, so
        /// it follows the moved content while orderPart values stay put. The preview, buttons and
        /// changed flag are refreshed even when the first row is selected and nothing moves.
        /// </summary>
        private void btnParserMoveUp_Click(object sender, RoutedEventArgs e)
        {
            if (dgParser.SelectedIndex - 1 >= 0)
            {
                tbScanParser selectedPart = dgParser.SelectedItem as tbScanParser;
                tbScanParser targetPart = dgParser.Items[dgParser.SelectedIndex-1] as tbScanParser;

                if (selectedPart != null && targetPart != null)
                {
                    interchangeParserParts(selectedPart, targetPart);
                    dgParser.SelectedIndex -= 1;
                }
            }

            updateParserPreviewFields();
            checkParserActions();
            fieldChanged();
        }

        /// <summary>
        /// Same as move up, toward the end; on the last row nothing is swapped.
        /// </summary>
        private void btnParserMoveDown_Click(object sender, RoutedEventArgs e)
        {
            if (dgParser.SelectedIndex + 1 < dgParser.Items.Count)
            {
                tbScanParser selectedPart = dgParser.SelectedItem as tbScanParser;
                tbScanParser targetPart = dgParser.Items[dgParser.SelectedIndex + 1] as tbScanParser;

                if (selectedPart != null && targetPart != null)
                {
                    interchangeParserParts(selectedPart, targetPart);
                    dgParser.SelectedIndex += 1;
                }
            }

            updateParserPreviewFields();
            checkParserActions();
            fieldChanged();
        }

        /// <summary>
        /// Swaps format, type and locked flag between two rows but leaves each row's orderPart
        /// untouched, which is how reordering and removal keep the numbering 1..n without
        /// renumbering. The type is swapped through the tbScanParserTypes association property
        /// rather than typeID.
        /// </summary>
        private void interchangeParserParts(tbScanParser partA, tbScanParser partB)
        {
            string tempFormat = partA.format;
            tbScanParserTypes tempType = partA.tbScanParserTypes;
            byte tempLocked = partA.locked;

            partA.format = partB.format;
            partA.tbScanParserTypes = partB.tbScanParserTypes;
            partA.locked = partB.locked;

            partB.format = tempFormat;
            partB.tbScanParserTypes = tempType;
            partB.locked = tempLocked;
        }

        /// <summary>
        /// The new part gets orderPart Count + 1, so the numbering stays consecutive, and it is
        /// queued for insert on the next submit. Its type and format are not set here, so they must
        /// be filled in the grid before verifyParserParts accepts the list.
        /// </summary>
        private void btnParserAdd_Click(object sender, RoutedEventArgs e)
        {
            tbScanParser newPart = new tbScanParser() { orderPart = dgParser.Items.Count + 1};
            db.tbScanParser.InsertOnSubmit(newPart);
            ObservableCollection<tbScanParser> parts = dgParser.ItemsSource as ObservableCollection<tbScanParser>;
            parts.Add(newPart);
            updateParserPreviewFields();
        }

        /// <summary>
        /// The contents of every row after the selected one are moved up one place, so the
        /// orderPart numbers stay consecutive, and the last row object, which then holds the
        /// removed part, is marked for deletion and dropped from the grid.
        /// </summary>
        private void btnParserRemove_Click(object sender, RoutedEventArgs e)
        {
            tbScanParser selectedPart = dgParser.SelectedItem as tbScanParser;
            if (selectedPart != null)
            {
                if (selectedPart.locked <= 0)
                {
                    ObservableCollection<tbScanParser> parts = dgParser.ItemsSource as ObservableCollection<tbScanParser>;
                    // Example: with parts A, B, C, D and B selected (index 1), i = 2 gives A, C,
                    // B, D, and i = 3 gives A, C, D, B. The last row object now holds B's content
                    // and is deleted.
                    for (int i = dgParser.SelectedIndex + 1; i < parts.Count; i++)
                        interchangeParserParts(parts[i], parts[i - 1]);

                    db.tbScanParser.DeleteOnSubmit(parts[parts.Count - 1]);
                    parts.Remove(parts[parts.Count - 1]);

                    fieldChanged();
                }
            }
            updateParserPreviewFields();
        }
        
        #endregion

        /// <summary>
        /// Builds a mask and an example from the parts in order. A constant is copied literally
        /// into both. Every other part adds a placeholder {i} with its position to the mask and a
        /// sample value to the example. The first part with a numbering gap, a missing type or an
        /// invalid format stops the walk and clears both text boxes.
        /// </summary>
        private void updateParserPreviewFields()
        {
            int i = 1, j;
            bool problem = false;
            string mask = string.Empty;
            string example = string.Empty;
            StringBuilder str = new StringBuilder();
            ObservableCollection<tbScanParser> parts = dgParser.ItemsSource as ObservableCollection<tbScanParser>;
            // Example: a constant "IMG_", a date "yyyyMMdd" and a publication give the mask
            // "IMG_{2}{3}" and an example of "IMG_", then today's date, then the first publication
            // code.
            foreach (tbScanParser p in parts)
            {
                if (p.orderPart != i) problem = true;
                if (p.typeID > 0)
                {
                    switch ((App.ParserType)p.typeID)
                    {
                        case App.ParserType.Type_Constant:
                            mask += p.format;
                            example += p.format;
                            break;
                        case App.ParserType.Type_Date:
                            if (Utils.checkDateFormat(p.format))
                            {
                                mask += "{"+i+"}";
                                // The invariant culture keeps the sample independent of the user's
                                // regional settings.
                                example += DateTime.Now.ToString(p.format, CultureInfo.InvariantCulture);
                            }
                            else {problem = true;}
                            break;
                        case App.ParserType.Type_Publication:
                            mask += "{" + i + "}";
                            // With no publications the sample is "PP"; edition falls back to "EE"
                            // and color to "K" in the same way.
                            if (db.tbPublications.Count() > 0)
                                example += db.tbPublications.First().pubCode;
                            else
                            {
                                str.Clear();
                                str.Append('P', 2);
                                example += str.ToString();
                            }
                            break;
                        case App.ParserType.Type_Edition:
                            mask += "{" + i + "}";
                            if (db.tbEdition.Count() > 0)
                                example += db.tbEdition.First().editionCode;
                            else
                            {
                                str.Clear();
                                str.Append('E', 2);
                                example += str.ToString();
                            }
                            break;
                        case App.ParserType.Type_Subproduct:
                            if (Utils.checkIntFormat(p.format))
                            {
                                mask += "{" + i + "}";
                                // If the format is "000", the sample number 1 becomes "001".
                                example += 1.ToString(p.format, CultureInfo.InvariantCulture);
                            }
                            else {problem = true;}
                            break;
                        case App.ParserType.Type_FirstPage:
                            if (Utils.checkIntFormat(p.format))
                            {
                                mask += "{" + i + "}";
                                example += 1.ToString(p.format, CultureInfo.InvariantCulture);
                            }
                            else {problem = true;}
                            break;
                        case App.ParserType.Type_Color:
                            mask += "{" + i + "}";
                            if (db.tbColors.Count() > 0)
                                example += db.tbColors.First().code;
                            else
                                example += "K";
                            break;
                        case App.ParserType.Type_Padding:
                            // Example: format "3" adds "{3}" to the mask and "XXX" to the example;
                            // the placeholder here holds the character count, not the part's
                            // position.
                            if (int.TryParse(p.format, out j) && j >= 0)
                            {
                                StringBuilder padding = new StringBuilder();
                                padding.Append('X', j);
                                mask = mask + "{" + p.format + "}";
                                example = example + padding.ToString();
                            }
                            else { problem = true; }
                            break;
                    }
                }else
                    problem = true;
                // Parts after the first bad one are never looked at.
                if (problem)
                    break;
                i++;
            }
            if (problem)
            {
                txtExample.Text = String.Empty;
                txtMask.Text = String.Empty;
            }else
            {
                txtExample.Text = example;
                txtMask.Text = mask;
            }
        }

        #region handling comboBox

        /// <summary>
        /// RemovedItems is empty when the combo takes its first value, so only a real change of
        /// type clears the selected part's format, and no format from the previous type carries
        /// over.
        /// </summary>
        private void cbPartType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.RemovedItems.Count > 0)
            {
                tbScanParser selectedPart = dgParser.SelectedItem as tbScanParser;
                if (selectedPart != null)
                {
                    selectedPart.format = string.Empty;
                }
            }
        }

        /// <summary>
        /// Each type combo is filled when it loads, with a fresh query over tbScanParserTypes. The
        /// dictionary keys are the type entities and the values their localized names.
        /// </summary>
        private void cbPartType_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox theSender = sender as ComboBox;
            if (theSender != null)
            {
                Dictionary<tbScanParserTypes, string> parserTypes = new Dictionary<tbScanParserTypes, string>();
                foreach (tbScanParserTypes type in db.tbScanParserTypes) parserTypes.Add(type, Utils.getLoc(type.langResName));
                theSender.ItemsSource = parserTypes;
            }
        }

        #endregion

        #endregion

        #endregion

        #region Tab Scanner Params


        /// <summary>
        /// Binds ScannerForm's DataContext to the first tbScanParams row; when the table is empty,
        /// nothing on this tab is bound.
        /// </summary>
        private void bindTabScanner()
        {
            //case Scanner
            if (db.tbScanParams.Count() > 0)
            {
                tbScanParams scanParams = db.tbScanParams.First();
                Binding srcBinding = new Binding();
                srcBinding.Source = scanParams;
                srcBinding.Mode = BindingMode.OneWay;
                srcBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                ScannerForm.SetBinding(Grid.DataContextProperty, srcBinding);
                // The fields have no change handlers of their own: an edit that reaches the row
                // marks the screen changed, so Save is enabled for it.
                scanParams.PropertyChanged += (s, e) => fieldChanged();
            }
        }
        
        #endregion

        #region Tab Tiff Profiles

        /// <summary>
        /// Reloads the profile entities from the database, then rebinds the grid to a fresh List
        /// snapshot. Because the snapshot is a plain List, rows added or removed elsewhere appear
        /// only after the next bind.
        /// </summary>
        private void bindTabProfile()
        {
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbScanProfiles);
            dgTiffProf.ItemsSource = null;
            dgTiffProf.ItemsSource = db.tbScanProfiles.ToList();
        }

        /// <summary>
        /// Dialog callback; commitUpdate is not read, so the grid is rebound however the dialog
        /// closed.
        /// </summary>
        private void OnUpdateProfile(bool commitUpdate)
        {
            //Update Tab Profile
            bindTabProfile();
        }

        /// <summary>
        /// Refreshes the profiles and rebinds; bindTabProfile refreshes the same table once more.
        /// </summary>
        private void discardProfileChanges()
        {
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbScanProfiles);
            bindTabProfile();
        }

        #region CRUD commands

        /// <summary>
        /// Passes 0 where edit passes the selected profile's id, and gives OnUpdateProfile as the
        /// callback that rebinds the grid.
        /// </summary>
        private void btnTiffAdd_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = System.Windows.Application.Current.MainWindow as MainWindow;
            if (main != null)
            {
                VcTiffProfilesModify vcTiffProfilesModify = new VcTiffProfilesModify(main.DialogLayer, 0);
                main.DialogLayer.ShowDialog(main, vcTiffProfilesModify, OnUpdateProfile);
            }
        }

        /// <summary>
        /// Edit is enabled only when exactly one profile is selected, so SelectedItems[0] is that
        /// profile.
        /// </summary>
        private void btnTiffEdit_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = System.Windows.Application.Current.MainWindow as MainWindow;
            if (main != null)
            {
                tbScanProfiles selectedProf = dgTiffProf.SelectedItems[0] as tbScanProfiles;
                VcTiffProfilesModify vcTiffProfilesModify = new VcTiffProfilesModify(main.DialogLayer, selectedProf.profileID);
                main.DialogLayer.ShowDialog(main, vcTiffProfilesModify, OnUpdateProfile);
            }
        }

        /// <summary>
        /// The whole delete is refused when any selected profile has linked tbScanResumes rows,
        /// naming the first such profile. After confirmation, the deletes are submitted at once
        /// rather than waiting for Save.
        /// </summary>
        private void btnTiffRemove_Click(object sender, RoutedEventArgs e)
        {
            foreach(object obj in dgTiffProf.SelectedItems)
            {
                tbScanProfiles prof = obj as tbScanProfiles;
                if (prof.tbScanResumes.Count() > 0)
                {
                    MessageBox.Show(string.Format(Utils.getLoc("txtSp_ProfileAsociated"), prof.name), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
             }


            MessageBoxResult msg = MessageBox.Show(Utils.getLoc("txtTab_AlertDelete"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
            if (msg == MessageBoxResult.Yes)
            {
                try
                {
                    // The submit below also writes the other pending changes of this screen, so
                    // they are checked and the server told, as Save does.
                    if (!saveTabParser()) return;
                    foreach(object obj in dgTiffProf.SelectedItems) 
                    {
                        tbScanProfiles prof = obj as tbScanProfiles;
                        if (prof != null) db.tbScanProfiles.DeleteOnSubmit(prof);
                    }
                    db.SubmitChanges();
                    App.refreshAllDataContext(RefreshMode.KeepChanges);
                    // Rebinds every tab so the grids show the database after the submit.
                    BindDataToEditForm();
                    Msg2Srv.sendMsg001();
                }
                catch (Exception)
                {
                    MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Edit needs exactly one selected profile, while remove works on one or more.
        /// </summary>
        private void dgTiffProf_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dgTiffProf.SelectedItems.Count > 0)
            {
                btnTiffEdit.IsEnabled = (dgTiffProf.SelectedItems.Count == 1);
                btnTiffRemove.IsEnabled = true;
            }
            else
            {
                btnTiffEdit.IsEnabled = false;
                btnTiffRemove.IsEnabled = false;
            }
        }

        #endregion

        #endregion

        #region Tab Publications

        /// <summary>
        /// Reloads publications from the database and rebinds the grid to a fresh List snapshot, as
        /// bindTabProfile does for profiles.
        /// </summary>
        private void bindTabPub()
        {
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbPublications);
            dgPubs.ItemsSource = null;
            dgPubs.ItemsSource = db.tbPublications.ToList();
        }

        private void OnUpdatePub(bool commitUpdate)
        {
            //Update Tab Publications
            bindTabPub();
        }

        private void discardPubChanges()
        {
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbPublications);
            bindTabPub();
        }

        #region CRUD commands

        /// <summary>
        /// Passes an empty code where edit passes the selected publication's pubCode, with
        /// OnUpdatePub as the callback.
        /// </summary>
        private void btnPubsAdd_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = System.Windows.Application.Current.MainWindow as MainWindow;
            if (main != null)
            {
                    VcPublicationsModify vcPublicationsModify = new VcPublicationsModify(main.DialogLayer, string.Empty);
                    main.DialogLayer.ShowDialog(main, vcPublicationsModify, OnUpdatePub);
            }
        }

        private void btnPubsEdit_Click(object sender, RoutedEventArgs e)
        {
            MainWindow main = System.Windows.Application.Current.MainWindow as MainWindow;
            if (main != null)
            {
                tbPublications selectedPub = dgPubs.SelectedItems[0] as tbPublications;
                VcPublicationsModify vcPublicationsModify = new VcPublicationsModify(main.DialogLayer, selectedPub.pubCode);
                main.DialogLayer.ShowDialog(main, vcPublicationsModify, OnUpdatePub);
            }
        }

        /// <summary>
        /// The delete is refused when any selected publication has jobs, naming the first one
        /// found. Otherwise each publication's editions are queued for deletion along with it, and
        /// everything is written in one submit.
        /// </summary>
        private void btnPubsRemove_Click(object sender, RoutedEventArgs e)
        {
            foreach (object obj in dgPubs.SelectedItems)
            {
                tbPublications publ = obj as tbPublications;
                if (publ.tbJobs.Count() > 0)
                {
                    MessageBox.Show(string.Format(Utils.getLoc("txtSp_PubAsociated"), publ.name), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
            }

            MessageBoxResult msg = MessageBox.Show(Utils.getLoc("txtTab_AlertDelete"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
            if (msg == MessageBoxResult.Yes)
            {
                try
                {
                    // As for profiles: the other pending changes are checked and the server told.
                    if (!saveTabParser()) return;
                    foreach (object obj in dgPubs.SelectedItems)
                    {
                        tbPublications pub = obj as tbPublications;
                        if (pub != null)
                        {
                            foreach (tbEdition edition in pub.tbEdition)
                                db.tbEdition.DeleteOnSubmit(edition);
                            db.tbPublications.DeleteOnSubmit(pub);
                        }
                    }
                    db.SubmitChanges();
                    App.refreshAllDataContext(RefreshMode.KeepChanges);
                    BindDataToEditForm();
                    Msg2Srv.sendMsg001();
                }
                catch (Exception)
                {
                    MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                }
            }
        }

        /// <summary>
        /// Edit needs exactly one selected publication, while remove works on one or more.
        /// </summary>
        private void dgPubs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dgPubs.SelectedItems.Count > 0)
            {
                btnPubsEdit.IsEnabled = (dgPubs.SelectedItems.Count == 1);
                btnPubsRemove.IsEnabled = true;
            }
            else
            {
                btnPubsEdit.IsEnabled = false;
                btnPubsRemove.IsEnabled = false;
            }
        }

        #endregion

        #endregion

        #region Tab Misc

        /// <summary>
        /// Binds MiscForm to the first tbMiscParams row and fills the color grid. When there is no
        /// misc row, nothing on this tab is bound, the colors included.
        /// </summary>
        private void bindTabMisc() 
        {
            //case Misc
            if (db.tbMiscParams.Count() > 0)
            {
                // The first characters that Utils.getSectionAlias and getFormerAlias understand:
                // '0' or '1' numbers from that digit, a letter names by letters from it.
                List<string> firstChoices = new List<string>() { "0", "1", "A" };
                cbFirstSection.ItemsSource = firstChoices;
                cbFirstFormer.ItemsSource = firstChoices;

                tbMiscParams miscParams = db.tbMiscParams.First();
                Binding srcBinding = new Binding();
                srcBinding.Source = miscParams;
                srcBinding.Mode = BindingMode.OneWay;
                srcBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                MiscForm.SetBinding(Grid.DataContextProperty, srcBinding);
                // As on the scanner tab, a change that reaches the misc row marks the screen
                // changed.
                miscParams.PropertyChanged += (s, e) => fieldChanged();

                // The grid holds ColorRow wrappers in a plain List; edits pass through to the
                // color entities in db.
                List<ColorRow> rows = new List<ColorRow>();
                foreach (tbColors color in db.tbColors)
                {
                    rows.Add(new ColorRow(color));
                }
                dgColors.ItemsSource = rows;
            }
        }

        /// <summary>
        /// Color edits are flagged here, because the tbColors entities have no change hook of their
        /// own on this screen.
        /// </summary>
        private void dgColors_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            fieldChanged();
        }

        #endregion
    }
}
