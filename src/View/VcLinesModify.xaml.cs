/*
 * Edits one press line in a PopUpLayer dialog, working on the data context handed in by the
 * opening page, or on App.db when that is null. The form binds to the line. Save runs saveChanges,
 * whose saveViewChanges override refuses a name another line already has, inserts a line not yet
 * in the table, submits and refreshes every context, and only then closes the dialog with true.
 * Cancel reverts the line and the table before closing with false.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Data.Linq;

using PresetGUI.Controls;

namespace PresetGUI.View
{
    /// <summary>
    /// Interaction logic for VcLinesModify.xaml
    /// </summary>
    public partial class VcLinesModify : ViewControl
    {
        public tbLines line = null;
        PopUpLayer parent = null;

        public VcLinesModify(PopUpLayer parent, tbLines lineToModify, Preset3TDBDataContext dbdc) : base(false, dbdc)
        {
            InitializeComponent();

            line = lineToModify;
            BindDataToEditForm();
            this.parent = parent;
        }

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
            if (saveChanges()) parent.CloseDialog(true);
        }

        protected override bool saveViewChanges()
        {
            try
            {
                // Other rows are matched by name with the line's own ID left out, so saving a line
                // under its unchanged name does not count as a duplicate.
                int cnt = db.tbLines.Where(p => p.lineID != line.lineID && p.name == line.name).Count();
                if (cnt > 0)
                {
                    System.Windows.MessageBox.Show(Utils.getLoc("txtPm_DuplicateObject"));
                    return false;
                }
                if (!db.tbLines.Contains(line)) db.tbLines.InsertOnSubmit(line);
                db.SubmitChanges();
                // KeepChanges reloads the other contexts without discarding their own unsaved
                // edits.
                App.refreshAllDataContext(System.Data.Linq.RefreshMode.KeepChanges);
                return true;
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }
        }

        public override void cancelChanges()
        {
            // Only a line that already has a database ID can be refreshed from the store.
            if (line.lineID > 0) db.Refresh(RefreshMode.OverwriteCurrentValues, line);
            // Refreshing the whole table also reverts other lines this context has changed.
            db.Refresh(RefreshMode.OverwriteCurrentValues, db.tbLines);
        }

        private void BindDataToEditForm()
        {
            Binding binding = new Binding();
            binding.Source = line;
            binding.Mode = System.Windows.Data.BindingMode.OneWay;
            binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            EditForm.SetBinding(Grid.DataContextProperty, binding);
        }
    }
}
