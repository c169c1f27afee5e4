/*
 * A popup form that edits one user record, or creates it when its userID is 0. The constructor
 * binds the form to the record and sets which controls are enabled. Save closes the popup only
 * when saveChanges reports success, and the checks and the database write happen in
 * saveViewChanges. Cancel reverts tracked data before closing the popup with false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Linq;
using System.Data.Linq;
using PresetGUI.View;
using PresetGUI.Controls;
using System.Linq.Expressions;
using PresetGUI;

namespace PresetGUI.View
{
    /// <summary>
    /// Editing users form
    /// </summary>
    public partial class VcUsersModify : ViewControl
    {
        /// <summary>
        /// The entity edited in place through the form bindings; a userID of 0 marks a user not yet
        /// stored.
        /// </summary>
        public tbUsers user = null;
        private PopUpLayer parent = null;

        public VcUsersModify(PopUpLayer parent, tbUsers userToModify, Preset3TDBDataContext dbdc)
            :base(false, dbdc)
        {
            InitializeComponent();
            chkActive.Content = Utils.getLoc("txtUs_Active");
            user = userToModify;
            BindDataToEditForm();
            if (user.userID == 0)
            {
                btnSave.Content = Utils.getLoc("txtBtn_Add");
                cbGroup.IsEnabled = true;
                chkActive.IsEnabled = true;
            }
            else
            {
                btnSave.Content = Utils.getLoc("txtBtn_Save");
                // When the logged-in user edits their own record, the group and active controls
                // are locked, so they cannot change their own group or deactivate themselves.
                if (user.userID == App.loggedUser.userID)
                {
                    cbGroup.IsEnabled = false;
                    chkActive.IsEnabled = false;
                }
                else
                {
                    cbGroup.IsEnabled = true;
                    chkActive.IsEnabled = true;
                }
            }
            this.parent = parent;
        }

        protected override void checkValidation(bool hasErrors)
        {
            // Any validation error disables saving until the errors clear.
            btnSave.IsEnabled = !hasErrors;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            cancelChanges();
            parent.CloseDialog(false);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (saveChanges()) parent.CloseDialog(true);
        }

        protected override bool saveViewChanges()
        {
            try
            {
                // The user's own ID is excluded so that saving an unchanged name is not counted as
                // a duplicate; for a new user with ID 0, every stored user is compared.
                var nUsers = db.tbUsers.Where(p => p.userID != user.userID && p.userName == user.userName).Count();
                
                if (nUsers > 0)
                {
                    MessageBox.Show(Utils.getLoc("txtUs_DuplicateUser"));
                    return false;
                }

                // Only a new user must give a password; an existing user may leave both boxes
                // blank.
                if (user.userID == 0 && txtPassword.Password.CompareTo(string.Empty) == 0)
                {
                    MessageBox.Show(Utils.getLoc("txtLg_ErrorPwdRequired"));
                    return false;
                }

                if (txtPassword.Password.CompareTo(txtPasswordCon.Password) == 0)
                {
                    // CompareTo(string.Empty) is positive for any non-empty text, so a blank entry
                    // keeps the stored hash; for example, "" and "" match but write nothing.
                    if (txtPassword.Password.CompareTo(string.Empty) > 0)
                    {
                        user.password = Utils.md5(txtPassword.Password);
                    }

                    // Whether the context already holds this entity decides between an insert and
                    // a plain update on submit.
                    if (!db.tbUsers.Contains(user))
                    {
                        db.tbUsers.InsertOnSubmit(user);
                    }
                    else
                    {
                        if (user.userID == App.loggedUser.userID)
                        {
                            // Editing one's own record applies the chosen language at once, stores
                            // it as the last language in settings and refreshes the status bar.
                            App.currentLang = user.languageCod.ToString();
                            Properties.Settings.Default.LastLanguage = App.currentLang;
                            MainWindow mw = Application.Current.MainWindow as MainWindow;
                            if (mw != null) mw.StatusBarRefresh();
                        }
                    }
                    db.SubmitChanges();
                    // Other data contexts are refreshed after the submit, keeping their own
                    // pending edits.
                    App.refreshAllDataContext(RefreshMode.KeepChanges);
                    return true;
                }
                else
                {
                    MessageBox.Show(Utils.getLoc("txtLg_ErrorPwdMatch"));
                    return false;
                }
            }
            catch (Exception)
            {
                // Any failure shows a generic error and returns false, so the popup stays open.
                MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }
        }

        public override void cancelChanges()
        {
            // An existing user is reloaded from the database, which discards the form's edits; the
            // groups are refreshed in every case.
            if (user.userID > 0)
                db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbUsers);
            else
                user.tbGroups = null; // a new user is untied from its group, so that no later save inserts it
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbGroups);
        }

        private void BindDataToEditForm()
        {
            //form bindings
            Binding b = new Binding();
            // The user becomes the DataContext of EditForm, so the controls inside it bind against
            // its properties.
            b.Source = user;
            b.Mode = BindingMode.OneWay;
            b.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            EditForm.SetBinding(DataContextProperty, b);

            //group bindings
            cbGroup.ItemsSource = db.tbGroups.ToList();
            cbGroup.DisplayMemberPath = "name";
            
            //language bindings: the key is the culture code that App.currentLang takes
            cbLanguage.ItemsSource = App.availableLanguages;
        }
    }
}
