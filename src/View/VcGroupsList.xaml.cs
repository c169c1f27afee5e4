/*
 * Shows every user group from the view's LINQ to SQL context db in a grid. Add and Edit open a
 * VcGroupModify dialog on the same db and pass OnUpdate as its callback, which reloads the grid.
 * Remove refuses the selection if any group is locked. Otherwise it detaches the group's users,
 * deletes its permissions and then the group itself, all in one submit. If that submit fails, the
 * queued changes are taken back.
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
    /// Interaction logic for VcGroupsList.xaml
    /// </summary>
    public partial class VcGroupsList : ViewControl
    {
        public VcGroupsList()
            : base(false)
        {
            InitializeComponent();
            btnAdd.Content = Utils.getLoc("txtBtn_Add");
            btnRemove.Content = Utils.getLoc("txtBtn_Remove");
            btnSelectAll.Content = Utils.getLoc("txtBtn_SelectAll");
            btnSelectNone.Content = Utils.getLoc("txtBtn_SelectNone");
            btnEdit.Content = Utils.getLoc("txtBtn_Edit");
            this.Title = Utils.getLoc("txtTab_Groups");
            this.Icon = new System.Windows.Controls.Image() { Source = new BitmapImage(new Uri("/PresetGUI;component/Resources/Images/icons/group.png", UriKind.Relative)) };
            this.section = App.Sections.Groups;

            // The first load lists all groups; there is no filter in this view.
            BindDataToEditForm();
        }

        /// <summary>
        /// Displays all groups.
        /// </summary>
        private void BindDataToEditForm()
        {
            dgData.ItemsSource = null;
            dgData.ItemsSource = db.tbGroups.ToList<tbGroups>();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mw = System.Windows.Application.Current.MainWindow as MainWindow;

            if (mw != null)
            {
                // The new group starts with active = 1 and is not added to db here; it goes to the
                // dialog together with db.
                tbGroups rt = new tbGroups();
                rt.active = 1;

                VcGroupModify vcGroupModify = new VcGroupModify(mw.DialogLayer, rt, db);
                // OnUpdate reloads the grid whatever flag it receives.
                mw.DialogLayer.ShowDialog(mw, vcGroupModify, OnUpdate);
            }
        }

        private void OnUpdate(Boolean commitUpdate)
        {
            BindDataToEditForm();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mw = System.Windows.Application.Current.MainWindow as MainWindow;

            if (mw != null)
            {
                // Edit is enabled only when exactly one row is selected, so index 0 is that row;
                // the refresh drops stale cached values before the dialog edits it.
                tbGroups rt = dgData.SelectedItems[0] as tbGroups;
                db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, rt);

                VcGroupModify vcGroupModify = new VcGroupModify(mw.DialogLayer, rt, db);
                mw.DialogLayer.ShowDialog(mw, vcGroupModify, OnUpdate);
            }
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            foreach (var item in dgData.SelectedItems)
            {
                var rt = item as tbGroups;
                // The first locked group stops the removal with its name shown, and nothing is
                // deleted.
                if (rt.locked > 0)
                {
                    MessageBox.Show(string.Format(Utils.getLoc("txtGr_LockedGroup"), rt.name), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
            }

            MessageBoxResult result = MessageBox.Show(Utils.getLoc("txtTab_AlertDelete"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                foreach (var item in dgData.SelectedItems)
                {
                    var row = item as tbGroups;
                    // For each selected group, every row of the users, groups and permissions
                    // tables is read again from the database.
                    db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, db.tbUsers);
                    db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, db.tbGroups);
                    db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, db.tbGroupsPermissions);

                    if (row != null)
                    {
                        db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, row);
                        // Users in the group have their group cleared, which is an update rather
                        // than a delete, so they are not left pointing at a removed group.
                        foreach (tbUsers v in db.tbUsers.Where(o => o.tbGroups == row))
                        {
                            v.tbGroups = null;
                        }
                        // The permissions are copied to a list, then queued for deletion before
                        // the group itself.
                        List<tbGroupsPermissions> cpPermissions = row.tbGroupsPermissions.ToList<tbGroupsPermissions>();
                        foreach (tbGroupsPermissions v in cpPermissions)
                        {
                            db.tbGroupsPermissions.DeleteOnSubmit(v);
                        }

                        db.tbGroups.DeleteOnSubmit(row);
                    }
                }

                try
                {
                    // All the removals and user updates are sent in this one SubmitChanges.
                    db.SubmitChanges();
                    App.refreshAllDataContext(System.Data.Linq.RefreshMode.KeepChanges);
                    BindDataToEditForm();
                }
                catch (Exception)
                {
                    // Nothing was deleted: the queued deletes are taken back and the members' group
                    // read again, so that no later save on this context writes them.
                    System.Data.Linq.ChangeSet changes = db.GetChangeSet();
                    // Only group and permission deletes are matched here; the users' changes
                    // appear as updates and are handled on the next line.
                    foreach (object deleted in changes.Deletes.Where(o => o is tbGroups || o is tbGroupsPermissions))
                        db.GetTable(deleted.GetType()).InsertOnSubmit(deleted);
                    db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, changes.Updates.OfType<tbUsers>());
                    MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                }
            }
        }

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
        /// The buttons follow the selection count: with three rows selected, Edit is off and Remove
        /// is on.
        /// </summary>
        private void dgData_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            switch (dgData.SelectedItems.Count)
            {
                case 0:
                    btnEdit.IsEnabled = false;
                    btnRemove.IsEnabled = false;
                    break;
                case 1:
                    btnEdit.IsEnabled = true;
                    btnRemove.IsEnabled = true;
                    break;
                default:
                    btnEdit.IsEnabled = false;
                    btnRemove.IsEnabled = true;
                    break;
            }

        }
        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // The selection change this causes runs dgData_SelectionChanged, which updates the
            // buttons.
            dgData.SelectAll();
        }

        private void btnSelectNone_Click(object sender, RoutedEventArgs e)
        {
            dgData.SelectedItems.Clear();
        }
    }
}
