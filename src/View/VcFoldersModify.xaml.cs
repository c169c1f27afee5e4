/*
 * A popup view that edits an existing folder record, or adds a new one, through a LINQ to SQL data
 * context. The constructor binds the folder to the form, lists the towers linked to it and records
 * its starting position and line. If the folder already has jobs, the line and order fields are
 * disabled. Saving checks that the name is unique and looks for a tower or another folder at the
 * same line and position. It may move that occupant before submitting. Cancelling reloads the
 * folder and the tower tables from the database.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Data.Linq;
using LinqKit;

using PresetGUI.Controls;

namespace PresetGUI.View
{
    /// <summary>
    /// Interaction logic for VcFoldersModify.xaml
    /// </summary>
    public partial class VcFoldersModify : ViewControl
    {
        public tbFolders folder = null;
        PopUpLayer parent = null;
        /// <summary>
        /// A value of -1 marks a folder that was not in the folder table when the view opened. It
        /// is replaced by the stored position after each successful save.
        /// </summary>
        int initial_order = -1;
        /// <summary>
        /// The line the folder had when the view opened. On save it is compared with the current
        /// line to decide whether the tower links are deleted.
        /// </summary>
        tbLines initial_Line = null;

        public VcFoldersModify(PopUpLayer parent, tbFolders folderToModify, Preset3TDBDataContext dbdc) : base(false, dbdc)
        {
            InitializeComponent();

            folder = folderToModify; 

            // A folder that already has jobs keeps its line and position. Those fields are locked
            // and the user is told why before the form is bound.
            if (folder.tbJobs.Count() > 0)
            {
                cbLine.IsEnabled = false;
                txtOrder.IsEnabled = false;
                System.Windows.MessageBox.Show(Utils.getLoc("txtPm_Blocked"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
            }
            BindDataToEditForm();
            txtListTowers.Text = string.Empty;
            foreach (tbFoldersTowers ftw in folder.tbFoldersTowers)
            {
                txtListTowers.Text += ftw.tbTowers.name + "; ";
            }
            this.parent = parent;
            // Only a folder already in the table gets a real starting order. A new one keeps -1,
            // which changes how a conflicting occupant is moved on save.
            if (db.tbFolders.Contains(folder)) initial_order = folder.layout_order;
            initial_Line = folder.tbLines;
        }

        /// <summary>
        /// Save stays disabled while the base class reports validation errors.
        /// </summary>
        protected override void checkValidation(bool hasErrors)
        {
            btnSave.IsEnabled = !hasErrors;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            cancelChanges();
            parent.CloseDialog(false);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The popup closes, reporting success, only when saving returned true. Otherwise it
            // stays open so the user can correct the input.
            if(saveChanges()) parent.CloseDialog(true);
        }

        protected override bool saveViewChanges()
        {
            try
            {
                // Excluding this folder's own ID means renaming a folder to its current name is
                // not counted as a duplicate.
                int cnt = db.tbFolders.Where(p => p.folderID != folder.folderID && p.name == folder.name).Count();
                if (cnt > 0)
                {
                    System.Windows.MessageBox.Show(Utils.getLoc("txtPm_DuplicateObject"));
                    return false;
                }

                string msg = string.Empty;
                tbTowers tmpTowers = null;
                tbFolders tmpFolder = null;
                // A tower at the same line and position is checked first. Folders are searched
                // only when there is not exactly one such tower.
                var qT = db.tbTowers.Where(p => p.tbLines == folder.tbLines && p.layout_order == folder.layout_order);
                if (qT.Count() == 1)
                {
                    tmpTowers = qT.First();
                    if (tmpTowers != null)
                    {   
                        // An occupant with jobs cannot be moved, so the save is abandoned.
                        if(tmpTowers.tbJobsTowers.Count() > 0) 
                        {
                            msg = string.Format(Utils.getLoc("txtPm_PositionFoundTowerLock"), tmpTowers.name);
                            MessageBoxResult rslt = System.Windows.MessageBox.Show(msg, Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                            return false;
                        }
                        msg = string.Format(Utils.getLoc("txtPm_PositionFoundTower"), tmpTowers.name);
                    }
                }
                else
                {
                    var qF = db.tbFolders.Where(p => p.folderID != folder.folderID && p.tbLines == folder.tbLines && p.layout_order == folder.layout_order);
                    if(qF.Count() == 1)
                    {
                        tmpFolder = qF.First();
                        if (tmpFolder != null)
                        {
                            if(tmpFolder.tbJobs.Count() > 0) 
                            {
                                msg = string.Format(Utils.getLoc("txtPm_PositionFoundFolderLock"), tmpFolder.name);
                                MessageBoxResult rslt = System.Windows.MessageBox.Show(msg, Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                                return false;
                            }
                            msg = string.Format(Utils.getLoc("txtPm_PositionFoundFolder"), tmpFolder.name);
                        }
                    }
                }
                if (tmpTowers != null || tmpFolder != null)
                {
                    MessageBoxResult rslt = System.Windows.MessageBox.Show(msg, Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNoCancel);
                    switch (rslt)
                    {
                        case MessageBoxResult.Yes:
                            // Collects the orders used by all towers and folders, sorted and
                            // without repeats. It then finds the first gap counting from zero: for
                            // {0,1,2,5}, i stops at 3; for {1,2}, it stays at 0.
                            var seq = db.tbTowers.Select(o => o.layout_order).ToList().Union(db.tbFolders.Select(o => o.layout_order).ToList()).OrderBy(o => o);
                            int i = 0;
                            while (i < seq.Count() && i == seq.ElementAt(i)) i++;
                            if (tmpTowers != null) 
                            {
                                // For a new folder the occupant moves to the free slot. For an
                                // existing one the two swap, the occupant taking the folder's
                                // starting order.
                                if(initial_order == -1) tmpTowers.layout_order = i;
                                else tmpTowers.layout_order = initial_order;
                            }
                            else 
                            {
                                if(initial_order == -1) tmpFolder.layout_order = i;
                                else tmpFolder.layout_order = initial_order;
                            }
                            break;
                        case MessageBoxResult.No:
                            // Answering No saves nothing and asks the user to choose another
                            // position.
                            System.Windows.MessageBox.Show(Utils.getLoc("txtPm_AnotherOrder"));
                            return false;
                        case MessageBoxResult.Cancel:
                            return false;
                    }
                }
                // When the line is cleared or changed, the folder's tower links are deleted in the
                // same submit.
                if ((folder.tbLines == null || folder.tbLines != initial_Line) && folder.tbFoldersTowers != null)
                    db.tbFoldersTowers.DeleteAllOnSubmit(folder.tbFoldersTowers);
                // A new folder is queued for insertion; an existing one is already tracked by the
                // context.
                if (!db.tbFolders.Contains(folder)) db.tbFolders.InsertOnSubmit(folder);
                db.SubmitChanges();
                // KeepChanges keeps local values in every context while reloading the rest. The
                // stored order then becomes the base for a later swap.
                App.refreshAllDataContext(System.Data.Linq.RefreshMode.KeepChanges);
                initial_order = folder.layout_order;
                return true;
            }
            catch (Exception)
            {
                // Any failure, including the submit, ends in a generic message and a false result,
                // so the popup stays open.
                System.Windows.MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }
        }

        public override void cancelChanges()
        {
            // Only a folder that already has a database ID can be refreshed from the store; a new
            // one is untied from its line, so that no later save inserts it.
            if (folder.folderID > 0) db.Refresh(RefreshMode.OverwriteCurrentValues, folder);
            else folder.tbLines = null;
            // Also reloads the whole folder and tower tables, undoing any position given to another
            // folder or tower during a swap that was never submitted.
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbFolders);
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbTowers);
        }

	    private void BindDataToEditForm()
        {
            // Setting the grid's data context to the folder lets the controls' own bindings
            // resolve against it.
            Binding binding = new Binding();
            binding.Source = folder;
            binding.Mode = System.Windows.Data.BindingMode.OneWay;
            binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            EditForm.SetBinding(Grid.DataContextProperty, binding);

            // The line list is read once when the form opens and shown by each line's name.
            cbLine.ItemsSource = db.tbLines.ToList();
            cbLine.DisplayMemberPath = "name";
        }

    }
}
