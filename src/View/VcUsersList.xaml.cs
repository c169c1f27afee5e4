/*
 * Shows every user in a data grid read from the view's db context and lets the user add, edit or
 * remove accounts. Add and Edit open a VcUsersModify dialog through the main window's DialogLayer,
 * passing the same context, and OnUpdate rebinds the grid when the dialog closes. Remove checks
 * the whole selection first, asks once for confirmation, then deletes through one SubmitChanges
 * and refreshes every open data context. The selection count decides which of the Edit and Remove
 * buttons are enabled.
 */
namespace PresetGUI.View {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;
    using System.Linq;
    using System.Data.Linq;
    using System.Windows.Controls.DataVisualization.Charting;
    using PresetGUI.Controls;


    /// <summary>
    /// Interaction logic for VcUserList
    /// </summary>
    public partial class VcUsersList : ViewControl {

        public VcUsersList() : base(false) {
            InitializeComponent();
            Title = Utils.getLoc("txtTab_Users");
            Icon = new Image() { Source = new BitmapImage(new Uri("/PresetGUI;component/Resources/Images/icons/user.png", UriKind.Relative)) };
            this.section = App.Sections.Users;


            BindDataToEditForm();
        }



        private void BindDataToEditForm() {
            // Clearing the source first drops the old binding before the fresh list is assigned.
            dgData.ItemsSource = null;
            // ToList takes a snapshot, so the grid shows later changes only after this method runs
            // again.
            dgData.ItemsSource = db.tbUsers.ToList();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e) {

            MainWindow mainWindow = Application.Current.MainWindow as MainWindow;

            if (mainWindow != null) {
                // A new user starts active, and it is edited in this view's context so the
                // dialog's changes are tracked there.
                tbUsers user = new tbUsers() { active = 1 };

                VcUsersModify vcUsersModify = new VcUsersModify(mainWindow.DialogLayer, user, db);

                // OnUpdate ignores whether the dialog committed and always reloads the grid.
                mainWindow.DialogLayer.ShowDialog(mainWindow, vcUsersModify, this.OnUpdate);
            }
        }

        private void OnUpdate(bool commitUpdate) {
            BindDataToEditForm();

        }

        private void btnEdit_Click(object sender, RoutedEventArgs e) {

            MainWindow mainWindow = Application.Current.MainWindow as MainWindow;

            if (mainWindow != null) {
                // Only the first selected item is used; the selection handler enables Edit only
                // when exactly one row is selected.
                tbUsers usr = dgData.SelectedItems[0] as tbUsers;
                // Overwriting with stored values makes the dialog start from what is in the
                // database, discarding unsaved local edits to this user.
                db.Refresh(RefreshMode.OverwriteCurrentValues, usr);

                VcUsersModify vcUsersModify = new VcUsersModify(mainWindow.DialogLayer, usr, db);
                mainWindow.DialogLayer.ShowDialog(mainWindow, vcUsersModify, this.OnUpdate);
            }

        }

        private void btnRemove_Click(object sender, RoutedEventArgs e) {

            foreach (object item in dgData.SelectedItems) {
                // I can't act on SelectedItems[0], or SelectedItem, because if I do, I clear out the 
                //   SelectItems collection on the DataGrid, which is what this for loop is enumerating!

                tbUsers user = item as tbUsers;
                // One blocked user stops the whole removal before anything is deleted. This needs
                // App.loggedUser to be set.
                if (user.userID == App.loggedUser.userID) {
                    MessageBox.Show(Utils.getLoc("txtUs_AlertDeleteCurrent"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
                // A user linked to any job page cannot be removed, and the rest of the selection
                // is not deleted either.
                if(user.tbJobPages.Count() > 0) {
                    MessageBox.Show(String.Format(Utils.getLoc("txtUs_UserAsociated"), user.name), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
            }

            MessageBoxResult res = MessageBox.Show(Utils.getLoc("txtTab_AlertDelete"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
            if (res == MessageBoxResult.Yes) {

                
                foreach (object item in dgData.SelectedItems) {
                    // I can't act on SelectedItems[0], or SelectedItem, because if I do, I clear out the 
                    //   SelectItems collection on the DataGrid, which is what this for loop is enumerating!

                    tbUsers user = item as tbUsers;
                    if (user != null) {
                        // Refreshing with KeepChanges loads current database values into the
                        // entity before it is marked for deletion.
                        db.Refresh(RefreshMode.KeepChanges, user);
                        db.tbUsers.DeleteOnSubmit(user);
                    }
                }

                // All marked users are deleted in a single submit.
                db.SubmitChanges();

                // Other contexts still hold the deleted users until they are refreshed here.
                App.refreshAllDataContext(RefreshMode.KeepChanges);

                BindDataToEditForm();
            }
        }

        /// <summary>
        /// Users are saved by the dialog or deleted here directly, so this view keeps no pending
        /// changes and always reports success.
        /// </summary>
        protected override bool saveViewChanges() {
            return true;
        }


        public override void cancelChanges() {

        }

        protected override void checkValidation(bool hasErrors) {

        }

        private void dgData_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // With no rows selected, both buttons are disabled. One row enables both, and several
            // rows allow only Remove, because Edit works on a single user.
            switch (dgData.SelectedItems.Count) {
                case 0:
                    this.btnEdit.IsEnabled = false;
                    this.btnRemove.IsEnabled = false;
                    break;

                case 1:
                    this.btnEdit.IsEnabled = true;
                    this.btnRemove.IsEnabled = true;
                    break;

                default:
                    this.btnEdit.IsEnabled = false;
                    this.btnRemove.IsEnabled = true;
                    break;
            }
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e) {
            dgData.SelectAll();
        }

        private void btnSelectNone_Click(object sender, RoutedEventArgs e) {
            // Clearing the selection raises SelectionChanged, which disables Edit and Remove.
            dgData.SelectedItems.Clear();
        }


    }
}
