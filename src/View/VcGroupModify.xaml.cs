/*
 * Edits one group in a pop-up: the fields bound on its form, and which of five permissions it
 * holds, with the names of its users listed as text. The permissions are kept in two id-to-label
 * dictionaries, unlinked ones in the left list and linked ones in the right, and the Add and
 * Remove buttons move entries between them. On save, the name is checked against other groups,
 * then the dictionaries are turned into inserts and deletes of the group's permission rows on the
 * data context and submitted. Cancel takes pending changes back and always closes the parent
 * layer; save closes it only when it succeeded.
 */
using PresetGUI.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Data.Linq;

namespace PresetGUI.View
{
    /// <summary>
    /// Interaction logic for VcGroupModify.xaml
    /// </summary>
    public partial class VcGroupModify : ViewControl
    {
        /// <summary>
        /// Permission id to localized label; each of the five ids sits in exactly one of these two
        /// dictionaries, which back the right (linked) and left (not linked) list boxes.
        /// </summary>
        private Dictionary<int, string> permsLinked = null;
        private Dictionary<int, string> permsNotLinked = null;
        public tbGroups groupsel = null;
        /// <summary>
        /// Set by Add or Remove; while false, save leaves the group's permission rows untouched.
        /// </summary>
        private bool modifiedPerms = false;       
        private PopUpLayer parent = null;

        public VcGroupModify(PopUpLayer parent, tbGroups groupToModify, Preset3TDBDataContext dbdc) 
            : base(false, dbdc)
        {
            InitializeComponent();
            // groupsel must be set before fillPermissionsLists, which reads its permission rows.
            groupsel = groupToModify;
            fillPermissionsLists();
            BindDataToEditForm();
            txtListUsers.Text = "";
            foreach (tbUsers u in groupsel.tbUsers)
                txtListUsers.Text += u.userName + "; ";
            // A groupID of 0 marks a group not yet stored, so the button reads Add; a stored group
            // with locked above 0 is shown read-only, with every input and the save button
            // disabled.
            if (groupsel.groupID == 0)
            {
                btnSave.Content = Utils.getLoc("txtBtn_Add");
            }
            else
            {
                btnSave.Content = Utils.getLoc("txtBtn_Save");
                if (groupsel.locked > 0)
                {
                    txtGroupName.IsEnabled = false;
                    LeftListBox.IsEnabled = false;
                    RightListBox.IsEnabled = false;
                    AddButton.IsEnabled = false;
                    RemoveButton.IsEnabled = false;
                    chkActive.IsEnabled = false;
                    btnSave.IsEnabled = false;
                }
            }
            this.parent = parent;
        }

        protected override void checkValidation(Boolean hasErrors)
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
            if (saveChanges())
                parent.CloseDialog(true);
        }

        protected override Boolean saveViewChanges()
        {
            try
            {
                // Another group with the same name, told apart by id, blocks the save before
                // anything is queued.
                if (db.tbGroups.Where(p => p.groupID != groupsel.groupID && p.name == groupsel.name).Count() > 0)
                {
                    MessageBox.Show(Utils.getLoc("txtGr_DuplicateGroup"));
                    return false;
                }
                if (modifiedPerms)
                {
                    // Diffs the lists against the stored rows: a group holding Curves and Jobs
                    // whose user moved Jobs left and Press right gets its Jobs row queued for
                    // delete and a new Press row added, while Curves is left as is.
                    foreach (KeyValuePair<int, string> entry in permsNotLinked)
                    {
                        IEnumerable<tbGroupsPermissions> permsOfGroup = groupsel.tbGroupsPermissions.Where(p => p.permissionID == entry.Key);
                        if (permsOfGroup.ToList().Count > 0)
                        {
                            db.tbGroupsPermissions.DeleteOnSubmit(permsOfGroup.ToList()[0]);
                        }
                    }
                    foreach (KeyValuePair<int, string> entry in permsLinked)
                    {
                        IEnumerable<tbGroupsPermissions> permsOfGroup = groupsel.tbGroupsPermissions.Where(p => p.permissionID == entry.Key);
                        if (permsOfGroup.ToList().Count == 0)
                        {
                            tbGroupsPermissions groupPermission = new tbGroupsPermissions();
                            groupPermission.groupID = groupsel.groupID;
                            groupPermission.permissionID = entry.Key;
                            groupsel.tbGroupsPermissions.Add(groupPermission);
                        }
                    }
                }
                if (groupsel.groupID == App.loggedUser.groupID)
                {
                    MessageBox.Show(Utils.getLoc("txtTab_RestartApplyChanges"));
                }
                // A new group is not yet in the table and is queued for insert; a stored one only
                // has its edits submitted.
                if (!db.tbGroups.Contains(groupsel)) db.tbGroups.InsertOnSubmit(groupsel);
                db.SubmitChanges();//p.ej. constraint error
                App.refreshAllDataContext(RefreshMode.KeepChanges);
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a rejected submit, returns false with the queued changes
                // still pending, so the dialog stays open.
                MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }
        }

        public override void cancelChanges()
        {
            // A save that failed at submit leaves the group's permission rows, and a new group,
            // queued on the shared context; they are taken back so that no later save writes them.
            ChangeSet changes = db.GetChangeSet();
            foreach (tbGroupsPermissions perm in changes.Inserts.OfType<tbGroupsPermissions>().Where(p => p.tbGroups == groupsel))
            {
                groupsel.tbGroupsPermissions.Remove(perm);
                db.tbGroupsPermissions.DeleteOnSubmit(perm);
            }
            // Queued deletes of this group's rows are undone by inserting the rows again.
            foreach (tbGroupsPermissions perm in changes.Deletes.OfType<tbGroupsPermissions>().Where(p => p.tbGroups == groupsel))
                db.tbGroupsPermissions.InsertOnSubmit(perm);
            if (changes.Inserts.Contains(groupsel)) db.tbGroups.DeleteOnSubmit(groupsel);
            // Only a stored group can be reloaded; this overwrites edits of its fields with the
            // database values.
            if (groupsel.groupID > 0)
                db.Refresh(RefreshMode.OverwriteCurrentValues, groupsel);
        }

        private void BindDataToEditForm()
        {
            Binding b = new Binding();
            b.Source = groupsel;
            // Sets groupsel as the form's DataContext so the form's fields bind to it.
            b.Mode = BindingMode.OneWay;
            b.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            EditForm.SetBinding(Grid.DataContextProperty, b);
            BindDataToPermissionLists();
        }

        private void BindDataToPermissionLists()
        {
            // Clearing first makes the list boxes re-read the dictionaries, which raise no change
            // notifications; assigning the same instance again would change nothing.
            LeftListBox.ItemsSource = null;
            LeftListBox.ItemsSource = this.permsNotLinked;
            RightListBox.ItemsSource = null;
            RightListBox.ItemsSource = this.permsLinked;
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            if (LeftListBox.SelectedValue != null)
            {
                // The selected value is the permission id key; it leaves one dictionary and enters
                // the other, so no id is ever in both.
                int permID = (int)LeftListBox.SelectedValue;
                permsLinked.Add(permID, permsNotLinked[permID]);
                permsNotLinked.Remove(permID);
                BindDataToPermissionLists();
                modifiedPerms = true;
            }
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            if (RightListBox.SelectedValue != null)
            {
                int permID = (int)RightListBox.SelectedValue;
                permsNotLinked.Add(permID, permsLinked[permID]);
                permsLinked.Remove(permID);
                BindDataToPermissionLists();
                modifiedPerms = true;
            }
        }

        private void fillPermissionsLists()
        {
            permsLinked = new Dictionary<int, string>();
            permsNotLinked = new Dictionary<int, string>();
            // All five permissions start unlinked; each row the group already holds then moves its
            // id to the linked side. A row for any other permission, or a repeated one, makes the
            // indexer or Add throw.
            permsNotLinked.Add((int)App.Permissions.Curves, Utils.getLoc("txtGr_PerCurves"));
            permsNotLinked.Add((int)App.Permissions.UsersGroups, Utils.getLoc("txtGr_PerUsGr"));
            permsNotLinked.Add((int)App.Permissions.Jobs, Utils.getLoc("txtGr_PerJobs"));
            permsNotLinked.Add((int)App.Permissions.PressMachine, Utils.getLoc("txtGr_PerPress"));
            permsNotLinked.Add((int)App.Permissions.SystemParameters, Utils.getLoc("txtGr_PerSysParam"));
            int permId;
            foreach (tbGroupsPermissions p in groupsel.tbGroupsPermissions)
            {
                permId = p.tbPermissions.permissionID;
                permsLinked.Add(permId, permsNotLinked[permId]);
                permsNotLinked.Remove(permId);
            }
        }
    }
}
