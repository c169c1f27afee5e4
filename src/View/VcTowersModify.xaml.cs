/*
 * Edits one tower in a popup. The general fields are bound to the tower entity, and two list boxes
 * move the folders of the tower's line between unlinked and linked. If the tower already has job
 * links, the constructor disables the line, folder, order and zone fields. Saving rejects
 * duplicate names and settles a layout position already held on the same line by asking the user.
 * It then rewrites the folder links, rebuilds the ink-zone rows and submits everything through the
 * shared LINQ to SQL context.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using PresetGUI.Controls;
namespace PresetGUI.View
{
    public partial class VcTowersModify : ViewControl
    {
        #region Properties
        /// <summary>
        /// Entity being edited; edits go straight into it and reach the database only when the
        /// context submits.
        /// </summary>
        public tbTowers tower = null;
        /// <summary>
        /// Popup host, told on close whether the edit was saved.
        /// </summary>
        PopUpLayer parent = null;
        /// <summary>
        /// Folders of the selected line that will be linked to the tower on save; shown in the
        /// right list box.
        /// </summary>
        private List<tbFolders> foldersLinked = null;
        private List<tbFolders> foldersNotLinked = null;
        /// <summary>
        /// Layout position the tower held when last stored, or -1 for a tower not yet in the table.
        /// A position conflict hands this value to the other item, swapping the two places.
        /// </summary>
        private int initial_order = -1;
        /// <summary>
        /// Set by fillFoldersLists, which the constructor calls, and nothing resets it. So after
        /// construction every save rebuilds the folder links.
        /// </summary>
        private bool modifiedFolders = false;
        #endregion

        #region Constructors
        public VcTowersModify(PopUpLayer parent, tbTowers towerToModify, Preset3TDBDataContext dbdc)
            : base(false, dbdc)
        {
            InitializeComponent();
            tower = towerToModify;
            // Splits the current line's folders into linked and unlinked before binding, so both
            // lists show the stored state when the dialog opens.
            fillFoldersLists(tower.tbLines);
            // A tower already used by jobs keeps its line, folders, order and zone layout; only
            // the remaining fields stay editable.
            if (tower.tbJobsTowers.Count() > 0)
            {
                cbLine.IsEnabled = false;
                AddButton.IsEnabled = false;
                RemoveButton.IsEnabled = false;
                txtOrder.IsEnabled = false;
                iudFormer.IsEnabled = false;
                iudInkZoneNumber.IsEnabled = false;
                iudSectionNumber.IsEnabled = false;
                txtAreaZoneLenght.IsEnabled = false;
                MessageBox.Show(Utils.getLoc("txtPm_Blocked"), Utils.getLoc("txtPop_Confirmation"), System.Windows.MessageBoxButton.OK);
            }
            BindDataToEditForm();
            this.parent = parent;
            // Contains tells a stored tower from a new one; a new tower keeps -1.
            if (db.tbTowers.Contains(tower)) initial_order = tower.layout_order;
        }
        #endregion

        #region Private-Protected methods
        protected override void checkValidation(bool hasErrors)
        {
            // The save button follows the form's validation state, so invalid input cannot be
            // saved.
            btnSave.IsEnabled = !hasErrors;
        }
        #endregion

        #region Event handlers
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            cancelChanges();
            parent.CloseDialog(false);
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The dialog stays open when saving fails or the user backs out of a conflict.
            if (saveChanges()) parent.CloseDialog(true);
        }
       protected override bool saveViewChanges()
        {
            try
            {
                // Names must be unique across all towers; the tower's own row is excluded so
                // re-saving an unchanged name passes.
                if (db.tbTowers.Where(p => p.towerID != tower.towerID && p.name == tower.name).Count() > 0)
                {
                    MessageBox.Show(Utils.getLoc("txtPm_DuplicateObject"));
                    return false;
                }

                string warnMessage = string.Empty;
                tbTowers _tower = null;
                tbFolders _folder = null;
                // Looks for another tower on the same line at the same layout position. Only
                // exactly one match is treated as a conflict; zero or several fall through to the
                // folder check.
                IQueryable<tbTowers> _towerList = db.tbTowers.Where(p => p.towerID != tower.towerID && p.tbLines == tower.tbLines && p.layout_order == tower.layout_order);
                if (_towerList.Count() == 1)
                {
                    _tower = _towerList.ToList()[0];
                    if (_tower != null)
                    {
                        // The occupant is locked by jobs and cannot be moved, so the save is
                        // refused.
                        if (_tower.tbJobsTowers.Count() > 0)
                        {
                            warnMessage = string.Format(Utils.getLoc("txtPm_PositionFoundTowerLock"), _tower.name);
                            MessageBoxResult result = MessageBox.Show(warnMessage, Utils.getLoc("txtPop_Confirmation"), System.Windows.MessageBoxButton.OK);
                            return false;
                        }
                        else warnMessage = string.Format(Utils.getLoc("txtPm_PositionFoundTower"), _tower.name);
                    }
                }
                else
                {
                    // Towers and folders share one position sequence per line, so a folder at the
                    // same position also conflicts.
                    IQueryable<tbFolders> _folderList = db.tbFolders.Where(p => p.tbLines == tower.tbLines && p.layout_order == tower.layout_order);
                    if (_folderList.Count() == 1)
                    {
                        _folder = _folderList.ToList()[0];
                        if (_folder != null)
                        {
                            if (_folder.tbJobs.Count() > 0)
                            {
                                warnMessage = string.Format(Utils.getLoc("txtPm_PositionFoundFolderLock"), _folder.name);
                                MessageBoxResult result = MessageBox.Show(warnMessage, Utils.getLoc("txtPop_Confirmation"), System.Windows.MessageBoxButton.OK);
                                return false;
                            }
                            else warnMessage = string.Format(Utils.getLoc("txtPm_PositionFoundFolder"), _folder.name);
                        }
                    }
                }
                if (_tower != null || _folder != null)
                {
                    MessageBoxResult result = MessageBox.Show(warnMessage, Utils.getLoc("txtPop_Confirmation"), System.Windows.MessageBoxButton.YesNoCancel);
                    switch (result)
                    {
                        case MessageBoxResult.Yes:
                            // Collects every distinct position used by any tower or folder, sorted
                            // ascending, and then finds the first gap. Example: {0,1,3} stops at
                            // i=2; {0,1,2} runs out and gives i=3.
                            IEnumerable<int> orderList = db.tbTowers.Select(o => o.layout_order).ToList().Union(db.tbFolders.Select(o => o.layout_order).ToList()).OrderBy(o => o);
                            int i = 0;
                            for (; i < orderList.Count(); ++i)
                                if (i != orderList.ElementAt(i)) break;
                            if (_tower != null)
                            {
                                // A new tower has no earlier position to give away, so the
                                // displaced tower moves to the first free slot; a stored tower
                                // swaps places with it.
                                if (initial_order == -1) _tower.layout_order = i;
                                else _tower.layout_order = initial_order;
                            }
                            else
                            {
                                if (initial_order == -1) _folder.layout_order = i;
                                else _folder.layout_order = initial_order;
                            }
                            break;
                        case MessageBoxResult.No:
                            // No leaves both positions unchanged, and the user is asked to pick
                            // another order.
                            MessageBox.Show(Utils.getLoc("txtPm_AnotherOrder"));
                            return false;
                        case MessageBoxResult.Cancel:
                            return false;
                    }
                }


                if (modifiedFolders)
                {
                    // All existing link rows are scheduled for deletion and recreated from the
                    // right list, so the links match it exactly when submitted.
                    db.tbFoldersTowers.DeleteAllOnSubmit(tower.tbFoldersTowers);
                    foreach (tbFolders f in foldersLinked)
                    {
                        tbFoldersTowers ft = new tbFoldersTowers();
                        ft.tbFolders = f;
                        ft.tbTowers = tower;
                        tower.tbFoldersTowers.Add(ft);
                    }
                }

                // Only a new tower is inserted; a stored one is already tracked and its changes
                // submit as updates.
                if (!db.tbTowers.Contains(tower)) db.tbTowers.InsertOnSubmit(tower);
                // Ink zones are checked before the submit, so new or corrected zone rows are
                // written in the same submit as the tower.
                checkTowers();
                db.SubmitChanges();
                App.refreshAllDataContext(RefreshMode.KeepChanges);
                // The stored position becomes the swap target for any later conflict.
                initial_order = tower.layout_order;
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), System.Windows.MessageBoxButton.OK);
                return false;
            }
        }
        public override void cancelChanges()
        {
            // A tower that was never saved has no database row to refresh, so only saved towers
            // are reloaded; a new one is untied from its line, so that no later save inserts it.
            // The whole tower and folder tables are reloaded either way, undoing a swap's move.
            if (tower.towerID > 0)
                db.Refresh(RefreshMode.OverwriteCurrentValues, tower);
            else
                tower.tbLines = null;
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbTowers);
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbFolders);
        }
        #endregion
        #region Binding
        private void BindDataToEditForm()
        {
            //General Tab
            Binding binding = new Binding();
            binding.Source = tower;
            // The form's data context points at the tower; the field bindings declared inside the
            // form decide how values flow back.
            binding.Mode = BindingMode.OneWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            EditForm.SetBinding(Grid.DataContextProperty, binding);
            // The line combo offers every line in the database.
            cbLine.ItemsSource = db.tbLines.ToList();
            cbLine.DisplayMemberPath = "name";
            BindDataToFolderLists();
        }
        private void BindDataToFolderLists()
        {
            // Clearing ItemsSource first makes each ListBox read the list again, because the lists
            // are changed in place and a plain List raises no change notice.
            LeftListBox.ItemsSource = null;
            LeftListBox.ItemsSource = foldersNotLinked;
            RightListBox.ItemsSource = null;
            RightListBox.ItemsSource = foldersLinked;
        }
        #endregion
        #region Other method
        private void cbLine_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            tbLines line = null;
            // A cleared selection or a non-line item falls back to an empty line, which empties
            // the unlinked list. Any link to a folder outside the new line is dropped from both
            // lists.
            if (e.AddedItems.Count > 0)
                line = e.AddedItems[0] as tbLines;
            if (line == null) line = new tbLines();
            fillFoldersLists(line);
            BindDataToFolderLists();
        }

        private void fillFoldersLists(tbLines line)
        {
            foldersLinked = new List<tbFolders>();
            // Starts with every folder of the line as unlinked. A null line or a null folder set
            // gives an empty list.
            if (line != null && line.tbFolders != null) foldersNotLinked = line.tbFolders.ToList();
            else foldersNotLinked = new List<tbFolders>();
            foreach (tbFoldersTowers ft in tower.tbFoldersTowers)
            {
                // Only links to folders of this line are carried over; a link to another line's
                // folder is left out of both lists and so is removed on save.
                if (foldersNotLinked.Contains(ft.tbFolders))
                {
                    foldersLinked.Add(ft.tbFolders);
                    foldersNotLinked.Remove(ft.tbFolders);
                }
            }
            modifiedFolders = true;
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            if (LeftListBox.SelectedItem != null)
            {
                tbFolders selected = LeftListBox.SelectedItem as tbFolders;
                if (selected != null)
                {
                    // Moves the folder from the left list to the right list and then refreshes
                    // both.
                    foldersLinked.Add(selected);
                    foldersNotLinked.Remove(selected);
                    BindDataToFolderLists();
                }
            }
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            if (RightListBox.SelectedItem != null)
            {
                tbFolders selected = RightListBox.SelectedItem as tbFolders;
                if (selected != null)
                {
                    // Moves the folder back to the unlinked list.
                    foldersNotLinked.Add(selected);
                    foldersLinked.Remove(selected);
                    BindDataToFolderLists();
                    modifiedFolders = true;
                }
            }
        }

        private void checkTowers()
        {
            // Ink-zone records are rebuilt when the count differs from inkZoneNum × sides × colors,
            // or when a row's section no longer fits the tower's sectionNum. Example: 32 zones, 2
            // sides and 4 colors need 256 rows.
            if (!(tower.tbInkZone.Count == tower.inkZoneNum * (db.tbTowerSide.Count() * db.tbColors.Count()))
                || tower.tbInkZone.Any(o => o.section != tower.sectionNum * (o.inkZoneID - 1) / tower.inkZoneNum))
            {
                // Walks every side × color × zone combination, adding missing rows and correcting
                // stale section numbers on existing ones.
                foreach (tbTowerSide s in db.tbTowerSide)
                {
                    foreach (tbColors c in db.tbColors)
                    {
                        for (int i = 1; i <= tower.inkZoneNum; i++)
                        {
                            // Spreads zones evenly over sections using integer division. Example:
                            // sectionNum 4 and inkZoneNum 32 give zone 1 → 0, zone 9 → 4·8/32 = 1,
                            // zone 32 → 124/32 = 3.
                            int sectionNum = tower.sectionNum * (i - 1) / tower.inkZoneNum;
                            // At most one row should match a zone, side and color; when one
                            // exists, its first match is updated rather than duplicated.
                            IEnumerable<tbInkZone> il = tower.tbInkZone.Where(o => o.inkZoneID == i && o.tbTowerSide == s && o.tbColors == c);
                            if (il.Count() < 1)
                            {
                                tbInkZone IZone = new tbInkZone
                                {
                                    towerID = tower.towerID,
                                    tbTowers = tower,
                                    sideID = s.sideID,
                                    tbTowerSide = s,
                                    colorID = c.colorID,
                                    tbColors = c,
                                    inkZoneID = i,
                                    section = sectionNum
                                };
                                tower.tbInkZone.Add(IZone);
                            }
                            else
                            {
                                tbInkZone iz = il.First<tbInkZone>();
                                if (iz.section != sectionNum) iz.section = sectionNum;
                            }
                            // Rows with a zone number above inkZoneNum are left over when the zone
                            // count shrinks; they are scheduled for deletion and removed at
                            // SubmitChanges.
                            List<tbInkZone> ilist = tower.tbInkZone.Where(o => o.inkZoneID > tower.inkZoneNum && o.tbTowerSide == s).ToList();
                            db.tbInkZone.DeleteAllOnSubmit(ilist);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
