/*
 * Shows the login window, opens the database for the host the user types, checks the user name and
 * password against the users table, and then opens the main window. The constructor first restores
 * the last saved language so the labels appear in that language. Connect formats the host into the
 * connection-string template from the settings and passes it to App.openDB. It then requires an
 * active user in an active group, and compares the MD5 hash of the typed password with the stored
 * one. On success it sets App.loggedUser and App.currentLang, which the rest of the program reads.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LinqKit;

namespace PresetGUI
{
    /// <summary>
    /// Interaction logic for Login.xaml
    /// </summary>
    public partial class Login : Window
    {
        public Login()
        {
            InitializeComponent();
            // The language must be set before the Utils.getLoc calls below, because they look up
            // their text in App.currentLang.
            App.currentLang = Properties.Settings.Default.LastLanguage;

            // Texts in the language just chosen.
            tabUser.Header = Utils.getLoc("txtLg_User");
            lblUser.Content = Utils.getLoc("txtLg_UserName");
            lblPwd.Content = Utils.getLoc("txtLg_Password");
            tabConect.Header = Utils.getLoc("txtLg_Connection");
            lblHost.Content = Utils.getLoc("txtLg_Host");
            btnConect.Content = Utils.getLoc("txtLg_Connect");
            btnClear.Content = Utils.getLoc("txtLg_Clear");
            btnExit.Content = Utils.getLoc("txtLg_Exit");
        }

        private void btnConect_Click(object sender, RoutedEventArgs e)
        {
            string hostip = txtHost.Text.Trim();
            if (hostip == "127.0.0.1") hostip = "localhost";

            // When openDB returns false, this handler does nothing more.
            if (App.openDB(String.Format(PresetGUI.Properties.Settings.Default.Preset3TDSNTemp, hostip)))
            {
                // A user only matches if their account is active, their group is active and they
                // have a group ID above zero.
                var users = App.db.tbUsers
                    .Where(p => 
                            p.userName == txtUser.Text &&
                                (p.active > 0) &&
                                (p.tbGroups.active > 0) &&
                                (p.groupID > 0));

                try
                {
                    // If no user matches, indexing the empty list throws. The general catch below
                    // then shows the same message as a wrong password, so the user cannot tell
                    // which one was wrong.
                    tbUsers reult = users.ToList()[0];
                    if (Utils.md5(txtPwd.Password).CompareTo(reult.password.ToString()) == 0)
                    {
                        App.loggedUser = reult;
                        
                        // to remeber last used language
                        App.currentLang = reult.languageCod;
                        // The language saved here is the one the next Login constructor will load.
                        PresetGUI.Properties.Settings.Default.LastLanguage = App.currentLang;
                        PresetGUI.Properties.Settings.Default.Save();

                        // The new window is made the application's main window before this one
                        // closes, so closing Login no longer counts as closing the main window.
                        Application.Current.MainWindow = new MainWindow();
                        
                        Application.Current.MainWindow.Show();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show(Utils.getLoc("txtLg_ErrorUser"));
                        txtPwd.Password = String.Empty;
                    }
                }
                catch (System.Data.SqlClient.SqlException)
                {
                    // The database could not be read; the user name and password were not checked.
                    MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"));
                }
                catch (Exception)
                {
                    MessageBox.Show(Utils.getLoc("txtLg_ErrorUser"));
                    txtPwd.Password = String.Empty;
                }
            }
            
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            Utils.clearTextBox(this);
            // The password box is cleared directly here.
            txtPwd.Password = String.Empty;
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void txtField_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Pressing Enter in any field wired to this handler acts the same as clicking Connect.
            if (e.Key == System.Windows.Input.Key.Enter)
                btnConect.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

    }
}
