/*
 * Lets the user list, add, edit and delete three kinds of press machine records (lines, folders
 * and towers), each shown in its own grid. BindDataToEditForm fills the grids from the shared db.
 * It runs again after every add or edit dialog closes, through OnUpdate, and after every removal.
 * Add and edit open a modify dialog on the main window's dialog layer and pass it both the record
 * and the same db, so the dialog works on entities this view already tracks. Removal refuses when
 * a selected record still has jobs (or, for lines, scan profiles). Otherwise it asks for
 * confirmation, queues deletion of dependent rows, submits once and rebinds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Windows.Controls;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using System.Data.Linq;
using PresetGUI.Controls;
using System.Windows.Automation.Peers;


namespace PresetGUI.View
{
    public partial class VcPressMachine : ViewControl
    {

        public VcPressMachine()
            : base(false)
        {
            // InitializeComponent creates dgLines, dgFolders and dgTowers, so it has to run before
            // BindDataToEditForm, which assigns their ItemsSource.
            InitializeComponent();

            Title = Utils.getLoc("txtTab_PressMachine");
            Icon = new Image() { Source = new BitmapImage(new Uri("/PresetGUI;component/Resources/Images/icons/PressMachine.png", UriKind.Relative))};

            section = App.Sections.PressMachine;
            BindDataToEditForm();

        }

        /// <summary>
        /// Each ToList runs its query at once, so every grid holds a fixed snapshot of its table;
        /// rows added or removed afterwards show up only after the next call.
        /// </summary>
        private void BindDataToEditForm()
        {
            //Clear references
            this.dgLines.ItemsSource = null;
            this.dgLines.ItemsSource = db.tbLines.ToList<tbLines>();

            this.dgFolders.ItemsSource = null;
            this.dgFolders.ItemsSource = db.tbFolders.ToList<tbFolders>();

            this.dgTowers.ItemsSource = null;
            this.dgTowers.ItemsSource = db.tbTowers.ToList<tbTowers>();
        }
        /// <summary>
        /// Reloads the current values of already loaded entities from the database for all four
        /// tables, the folder-tower link table included, and then rebinds the grids to the reloaded
        /// data.
        /// </summary>
        private void discardChanges()
        {
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbTowers);
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbFolders);
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbLines);
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbFoldersTowers);
            BindDataToEditForm();
        }

        //************************************************* LINES ACTIONS  *************************************************
        private void btnLnAdd_Click(object sender, RoutedEventArgs e)
        {
            // If the application's main window is not a MainWindow, the cast gives null and the
            // click does nothing.
            MainWindow mainWindow = Application.Current.MainWindow as MainWindow;
            if (mainWindow != null)
            {
                // The new line is not queued for insert here; it goes to VcLinesModify together
                // with db, and it starts with active set to 1.
                tbLines line = new tbLines();
                line.active = 1;
                VcLinesModify vcLinesModify = new VcLinesModify(mainWindow.DialogLayer, line, db);
                // OnUpdate is the callback run when the dialog closes; it rebinds all three grids.
                mainWindow.DialogLayer.ShowDialog(mainWindow, vcLinesModify, OnUpdate);
            }

        }

        private void btnLnEdit_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mainWindow = Application.Current.MainWindow as MainWindow;
            if (mainWindow != null)
            {
                // Edit is enabled only when exactly one row is selected (see
                // dgLines_SelectionChanged), so index 0 is that row; it is the tracked entity from
                // db, not a copy.
                tbLines line = dgLines.SelectedItems[0] as tbLines;
                VcLinesModify vcLinesModify = new VcLinesModify(mainWindow.DialogLayer, line, db);
                mainWindow.DialogLayer.ShowDialog(mainWindow, vcLinesModify, OnUpdate);
            }
        }

        /// <summary>
        /// commitUpdate is ignored: the grids are rebound whether the dialog committed or not.
        /// </summary>
        private void OnUpdate(bool commitUpdate)
        {
            BindDataToEditForm();
        }



        /// <summary>
        /// Every selected line is checked before anything is deleted, and the first one that fails
        /// stops the whole removal. For example, if three lines are selected and the second has one
        /// job, the message names the second line and none of the three is deleted.
        /// </summary>
        private void btnLnRem_Click(object sender, RoutedEventArgs e)
        {
            //Primero se revisa que no tiene ningun trabajo asociado.
            foreach (Object selectedItem in dgLines.SelectedItems)
            {
                tbLines line = selectedItem as tbLines;
                if (line.tbJobs.Count() > 0)
                {
                    MessageBox.Show(string.Format(Utils.getLoc("txtPm_LineAsociated"), line.name), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
                
                if ( line.tbScanProfiles.Count() > 0)
                {
                    MessageBox.Show(string.Format(Utils.getLoc("txtPm_LineAsoScanProf"), line.name), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
            }
            // The confirmation prompt appears only after every selected line has passed both
            // checks.
            MessageBoxResult result = MessageBox.Show(Utils.getLoc("txtTab_AlertDelete"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                foreach (Object selectedItem in dgLines.SelectedItems)
                {
                    tbLines line = selectedItem as tbLines;
                    // Folders and towers that belong to the line are not deleted. Their
                    // folder-tower link rows are queued for deletion and their association to the
                    // line is cleared. Copies of the collections are looped over so that changing
                    // the association inside the loop does not change the collection being
                    // enumerated.
                    List<tbFolders> folders = line.tbFolders.ToList();
                    foreach (tbFolders folder in folders)
                    {
                        List<tbFoldersTowers> records = folder.tbFoldersTowers.ToList();
                        foreach (tbFoldersTowers item in records)
                        {
                            db.tbFoldersTowers.DeleteOnSubmit(item);
                        }
                        folder.tbLines = null;

                    }
                    List<tbTowers> towers = line.tbTowers.ToList();
                    foreach (tbTowers item in towers)
                    {
                        List<tbFoldersTowers> records = item.tbFoldersTowers.ToList();
                        foreach (tbFoldersTowers record in records)
                        {
                            db.tbFoldersTowers.DeleteOnSubmit(record);
                        }
                        item.tbLines = null;
                    }
                    if (line != null)
                        db.tbLines.DeleteOnSubmit(line);
                }
                // A single SubmitChanges sends all queued deletions and association changes for
                // every selected line together.
                db.SubmitChanges();
                // After the submit, App.refreshAllDataContext is called with
                // RefreshMode.KeepChanges, and the grids are then rebound.
                App.refreshAllDataContext(RefreshMode.KeepChanges);
                BindDataToEditForm();
            }
        }

        private void btnLnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            dgLines.SelectAll();
        }

        private void btnLnSelectNone_Click(object sender, RoutedEventArgs e)
        {
            dgLines.SelectedItems.Clear();
        }

        /// <summary>
        /// With no selection, edit and remove are both disabled. With one row, both are enabled.
        /// With more than one, only remove is enabled, because the edit handler and its dialog work
        /// on a single record.
        /// </summary>
        private void dgLines_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (dgLines.SelectedItems.Count)
            {
                case 0:
                    btnLnEdit.IsEnabled = false;
                    btnLnRem.IsEnabled = false;
                    break;
                case 1:
                    btnLnEdit.IsEnabled = true;
                    btnLnRem.IsEnabled = true;
                    break;
                default:
                    btnLnEdit.IsEnabled = false;
                    btnLnRem.IsEnabled = true;
                    break;
            }
        }



        //************************************************* FOLDERS ACTIONS  *************************************************

        private void btnFoAdd_Click(object sender, RoutedEventArgs e)
        {

            // Same flow as adding a line: a new folder with active set to 1 goes to
            // VcFoldersModify together with db, and OnUpdate rebinds when the dialog closes.
            MainWindow mainWindow = Application.Current.MainWindow as MainWindow;
            if (mainWindow != null)
            {
                tbFolders folder = new tbFolders();
                folder.active = 1;
                VcFoldersModify vcFoldersModify = new VcFoldersModify(mainWindow.DialogLayer, folder, db);
                mainWindow.DialogLayer.ShowDialog(mainWindow, vcFoldersModify, OnUpdate);
            }
        }

        private void btnFoEdit_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mainWindow = Application.Current.MainWindow as MainWindow;
            if (mainWindow != null)
            {
                // Only one folder can be selected while edit is enabled, so index 0 is the folder
                // to edit.
                tbFolders folder = dgFolders.SelectedItems[0] as tbFolders;
                VcFoldersModify vcFoldersModify = new VcFoldersModify(mainWindow.DialogLayer, folder, db);
                mainWindow.DialogLayer.ShowDialog(mainWindow, vcFoldersModify, OnUpdate);
            }
        }

        /// <summary>
        /// Only jobs are checked for folders. If any selected folder has one, a message names it
        /// and nothing is deleted.
        /// </summary>
        private void btnFoRem_Click(object sender, RoutedEventArgs e)
        {
            //Primero se revisa que no tiene ningun trabajo asociado.
            foreach (Object selectedItem in dgFolders.SelectedItems)
            {
                tbFolders folder = selectedItem as tbFolders;
                if (folder.tbJobs.Count() > 0)
                {
                    MessageBox.Show(string.Format(Utils.getLoc("txtPm_FolderAsociated"), folder.name), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
            }
            MessageBoxResult result = MessageBox.Show(Utils.getLoc("txtTab_AlertDelete"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                foreach (Object selectedItem in dgFolders.SelectedItems)
                {
                    tbFolders folder = selectedItem as tbFolders;
                    // The folder's link rows to towers are queued for deletion together with the
                    // folder, and a single submit for all selected folders follows.
                    List<tbFoldersTowers> records = folder.tbFoldersTowers.ToList();
                    foreach (tbFoldersTowers item in records) db.tbFoldersTowers.DeleteOnSubmit(item);
                    if (folder != null) db.tbFolders.DeleteOnSubmit(folder);
                }
                db.SubmitChanges();
                App.refreshAllDataContext(RefreshMode.KeepChanges);
                BindDataToEditForm();
            }
        }


        private void btnFoSelectAll_Click(object sender, RoutedEventArgs e)
        {
            dgFolders.SelectAll();
        }

        private void btnFoSelectNone_Click(object sender, RoutedEventArgs e)
        {
            dgFolders.SelectedItems.Clear();
        }

        /// <summary>
        /// Button states follow the same 0, 1 or many selection rule as the lines grid.
        /// </summary>
        private void dgFolders_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (dgFolders.SelectedItems.Count)
            {
                case 0:
                    btnFoEdit.IsEnabled = false;
                    btnFoRem.IsEnabled = false;
                    break;
                case 1:
                    btnFoEdit.IsEnabled = true;
                    btnFoRem.IsEnabled = true;
                    break;
                default:
                    btnFoEdit.IsEnabled = false;
                    btnFoRem.IsEnabled = true;
                    break;
            }
        }

        //************************************************* TOWERS ACTIONS  *************************************************

        private void btnTwAdd_Click(object sender, RoutedEventArgs e)
        {
            // A new tower starts with active, formerNum, inkZoneNum and sectionNum all set to 1
            // before VcTowersModify receives it together with db.
            MainWindow mainWindow = Application.Current.MainWindow as MainWindow;
            if (mainWindow != null)
            {
                tbTowers tower = new tbTowers();
                tower.active = 1;
                tower.formerNum = 1;
                tower.inkZoneNum = 1;
                tower.sectionNum = 1;
                VcTowersModify vcTowersModify = new VcTowersModify(mainWindow.DialogLayer, tower, db);
                mainWindow.DialogLayer.ShowDialog(mainWindow, vcTowersModify, OnUpdate);
            }
        }

        private void btnTwEdit_Click(object sender, RoutedEventArgs e)
        {
            MainWindow mainWindow = Application.Current.MainWindow as MainWindow;
            if (mainWindow != null)
            {
                // Index 0 is the single selected tower, because edit is disabled for any other
                // selection count.
                tbTowers tower = dgTowers.SelectedItems[0] as tbTowers;
                VcTowersModify vcTowersModify = new VcTowersModify(mainWindow.DialogLayer, tower, db);
                mainWindow.DialogLayer.ShowDialog(mainWindow, vcTowersModify, OnUpdate);
            }
        }

        /// <summary>
        /// Towers are checked through tbJobsTowers. The first selected tower with a job link stops
        /// the removal before the confirmation prompt, and nothing is deleted.
        /// </summary>
        private void btnTwRem_Click(object sender, RoutedEventArgs e)
        {
            //Primero se revisa que no tiene ningun trabajo asociado.
            foreach (Object selectedItem in dgTowers.SelectedItems)
            {
                tbTowers tower = selectedItem as tbTowers;
                if (tower.tbJobsTowers.Count() > 0)
                {
                    MessageBox.Show(string.Format(Utils.getLoc("txtPm_TowerAsociated"), tower.name), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
            }

            MessageBoxResult result = MessageBox.Show(Utils.getLoc("txtTab_AlertDelete"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                foreach (Object selectedItem in dgTowers.SelectedItems)
                {
                    tbTowers tower = selectedItem as tbTowers;
                    if (tower != null)
                    {
                        // Together with the tower, its folder-tower links, ink zone rows and
                        // current curve rows are all queued for deletion, so they go out in the
                        // same SubmitChanges.
                        db.tbFoldersTowers.DeleteAllOnSubmit(tower.tbFoldersTowers);
                        db.tbInkZone.DeleteAllOnSubmit(tower.tbInkZone);
                        db.tbTowers.DeleteOnSubmit(tower);
                        foreach (tbCurveCurrent curveC in tower.tbCurveCurrent )
                            db.tbCurveCurrent.DeleteOnSubmit(curveC);
                    }
                }
                // The submit, the call to App.refreshAllDataContext and the rebind follow the same
                // order as in line and folder removal.
                db.SubmitChanges();
                App.refreshAllDataContext(RefreshMode.KeepChanges);
                BindDataToEditForm();
            }
        }

        private void btnTwSelectAll_Click(object sender, RoutedEventArgs e)
        {
            dgTowers.SelectAll();
        }

        private void btnTwSelectNone_Click(object sender, RoutedEventArgs e)
        {
            dgTowers.SelectedItems.Clear();
        }

        /// <summary>
        /// Button states follow the same 0, 1 or many selection rule as the other two grids.
        /// </summary>
        private void dgTowers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (dgTowers.SelectedItems.Count)
            {
                case 0:
                    btnTwEdit.IsEnabled = false;
                    btnTwRem.IsEnabled = false;
                    break;
                case 1:
                    btnTwEdit.IsEnabled = true;
                    btnTwRem.IsEnabled = true;
                    break;
                default:
                    btnTwEdit.IsEnabled = false;
                    btnTwRem.IsEnabled = true;
                    break;
            }
        }

    }

}
