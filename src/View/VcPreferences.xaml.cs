/*
 * Lets the logged-in user view their own record, change their password and display name, and pick
 * the interface language. The constructor sets the localized labels, the title, the icon and the
 * section, then binds the form to App.loggedUser and fills the group and language combo boxes.
 * Edits change the tracked App.loggedUser object in the App.db context. saveViewChanges then sends
 * them to the database, and cancelChanges reloads that user from the database. A language change
 * updates App.currentLang and the LastLanguage setting.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using PresetGUI.Controls;

namespace PresetGUI.View
{
    /// <summary>
    /// Interaction logic for VcPreferences.xaml
    /// </summary>
    public partial class VcPreferences : ViewControl
    {

        public VcPreferences()
        {
            InitializeComponent();
            lblId.Content = Utils.getLoc("txtUs_ID");
            lblUserName.Content = Utils.getLoc("txtUs_UserName");
            lblPassword.Content = Utils.getLoc("txtUs_Password");
            lblPasswordCon.Content = Utils.getLoc("txtUs_PasswordCon");
            lblName.Content = Utils.getLoc("txtUs_Name");
            lblGroup.Content = Utils.getLoc("txtUs_Group");
            lblLanguage.Content = Utils.getLoc("txtPr_Language");
            this.Title = Utils.getLoc("txtTab_Preferences");
            this.Icon = new Image { Source = new BitmapImage(new Uri("/PresetGUI;component/Resources/Images/icons/preferences.png", UriKind.Relative)) };
            this.section = App.Sections.Preferences;

            BindDataToEditForm();
        }

        /// <summary>
        /// Change tracking is wired after loading, as in VcCurvesModify, so that filling the form
        /// is not counted as a user edit; Save is then enabled by the user's own changes.
        /// </summary>
        private void ViewControl_Loaded(object sender, RoutedEventArgs e)
        {
            txtPassword.PasswordChanged += fieldChanged;
            txtPasswordCon.PasswordChanged += fieldChanged;
            txtName.TextChanged += fieldChanged;
            cbLanguage.SelectionChanged += fieldChanged;
        }

        protected override bool saveViewChanges()
        {
            try
            {
                // Two empty boxes also count as matching, so the other edits can be saved without
                // changing the password.
                if (txtPassword.Password.CompareTo(txtPasswordCon.Password) == 0)
                {
                    // CompareTo(String.Empty) is greater than zero for any non-empty string. A
                    // blank password therefore keeps the stored hash instead of replacing it with
                    // the hash of an empty string.
                    if (txtPassword.Password.CompareTo(String.Empty) > 0)
                    {
                        App.loggedUser.password = Utils.md5(txtPassword.Password);
                    }

                    // SubmitChanges sends every pending change tracked by App.db, not only the
                    // change to this user.
                    App.db.SubmitChanges();
                    // KeepChanges reloads the database values but keeps any in-memory changes that
                    // are still pending.
                    App.refreshAllDataContext(System.Data.Linq.RefreshMode.KeepChanges);

                    if (cbLanguage.SelectedValue != null && cbLanguage.SelectedValue.ToString() != App.currentLang)
                    {
                        App.currentLang = cbLanguage.SelectedValue.ToString();
                        PresetGUI.Properties.Settings.Default.LastLanguage = App.currentLang;
                    }
                    return true;
                }
                else
                {
                    System.Windows.MessageBox.Show(Utils.getLoc("txtLg_ErrorPwdMatch"));
                    return false;
                }

            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), System.Windows.MessageBoxButton.OK);
                return false;
            }
        }

        public override void cancelChanges()
        {   
            // OverwriteCurrentValues replaces the user's unsaved in-memory edits with the database
            // values, so the bound form shows the saved data again.
            App.db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, App.loggedUser);
        }

        protected override void checkValidation(bool hasErrors)
        {
            
        }

        private void BindDataToEditForm()
        {
            // Vinculamos el usuario actual al Formulario
            Binding binding = new Binding();
            // Fields inside EditForm take App.loggedUser as their data context.
            binding.Source = App.loggedUser;
            binding.Mode = BindingMode.OneWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            EditForm.SetBinding(Grid.DataContextProperty, binding);

            // Cargamos el combobox de grupos
            binding = new Binding();
            binding.Source = App.db.tbGroups;
            binding.Mode = BindingMode.OneWay;
            cbGroup.SetBinding(ComboBox.ItemsSourceProperty, binding);
            // The list shows each group's name, and its selected value is that group's groupID.
            cbGroup.SelectedValuePath = "groupID";
            cbGroup.DisplayMemberPath = "name";

            // Languages combobox: its value is the culture code that App.currentLang takes
            cbLanguage.ItemsSource = App.availableLanguages;
    }

    }
}
