/*
 * Edits one publication and its editions in a popup. The constructor loads the publication by
 * code, or starts a new active one when none matches. It binds the publication to the form and
 * lists its editions in the grid, active ones first. The add, remove and new-row handlers change
 * the publication's edition collection and record editions created in this session in
 * listNewEditions. Saving checks the publication code and each edition, then submits through the
 * shared db context, and cancelling reloads stored values for an existing publication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Data.Linq;
using System.Data.Linq.SqlClient;

namespace PresetGUI.View
{
    public partial class VcPublicationsModify : PresetGUI.Controls.ViewControl
    {
        public tbPublications pub;
        private PresetGUI.Controls.PopUpLayer parent;
        /// <summary>
        /// Editions created while this control is open; a selected row's first column is writable
        /// only if the row is in here. Recreated on every rebind.
        /// </summary>
        private List<tbEdition> listNewEditions;
        /// <summary>
        /// Set once in the constructor: enables the code box, and on save turns on the
        /// duplicate-code check and the insert.
        /// </summary>
        private bool newelement;

        public VcPublicationsModify(PresetGUI.Controls.PopUpLayer parent, string pubCode)
            : base(false)
        {
            pub = null;
            this.parent = null;
            listNewEditions = null;
            newelement = false;
            this.InitializeComponent();
            IQueryable<tbPublications> pubs = from p in db.tbPublications where p.pubCode == pubCode select p;

            // Count and ToList each run the query; if several rows match, the first in the list is
            // used.
            if (pubs.Count() > 0)
            {
                pub = pubs.ToList<tbPublications>()[0];
            }
            else
            {
                // No stored publication has this code, so a blank active record is started; it is
                // only inserted on a successful save.
                pub = new tbPublications();
                pub.active = 1;
            }

            this.BindDataToEditForm();
            this.parent = parent;
            // Contains looks in the table, so a publication found above counts as existing and the
            // one created here counts as new.
            newelement = !db.tbPublications.Contains(pub);
            txtCod.IsEnabled = newelement;
        }

        private void BindDataToEditForm()
        {
            Binding bind = new Binding();
            bind.Source = this.pub;
            bind.Mode = BindingMode.OneWay;
            bind.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            EditForm.SetBinding(Grid.DataContextProperty, bind);
            List<tbEdition> lstEditions = pub.tbEdition.OrderByDescending(p => p.active).ToList();
            // The grid gets a separate list, not the collection itself, so ItemsSource is cleared
            // and set again whenever editions change.
            dgData.ItemsSource = null;
            dgData.ItemsSource = lstEditions;
            listNewEditions = new List<tbEdition>();
        }

        protected override bool saveViewChanges()
        {

            try
            {
                if (newelement)
                {
                    // The code is compared as given, so that _ or % in it match only themselves; any
                    // match means the code already exists.
                    int cant = (from pe in db.tbPublications where pe.pubCode == pub.pubCode select pe).Count();
                    if (cant > 0)
                    {
                        MessageBox.Show(Utils.getLoc("txtSp_DuplicateCode"));
                        return false;
                    }
                }

                // Rows are checked in grid order; the first failing row is selected before its
                // message so the user can see it.
                foreach (var item in dgData.Items)
                {
                    tbEdition ed = item as tbEdition;
                    if (ed != null)
                    {
                        if (ed.editionCode == null || ed.editionCode.Trim() == String.Empty)
                        {
                            this.dgData.SelectedItem = item;
                            MessageBox.Show(Utils.getLoc("txtSp_EditionCodeEmpty"));
                            return false;
                        }
                        if (ed.description == null || ed.description.Trim() == String.Empty)
                        {
                            this.dgData.SelectedItem = item;
                            MessageBox.Show(Utils.getLoc("txtSp_EditionDescriptionEmpty"));
                            return false;
                        }

                        // Counts rows whose code equals this one, including the row itself, so
                        // more than one means a duplicate; codes A, B, A give 2 for each A. The
                        // comparison is exact, so "a" and "A" differ.
                        int cant = 0;
                        foreach (var it in dgData.Items)
                        {
                            tbEdition t = it as tbEdition;
                            if (t != null)
                            {
                                if (ed.editionCode == t.editionCode)
                                    cant++;
                            }
                        }

                        if (cant > 1)
                        {
                            this.dgData.SelectedItem = item;
                            MessageBox.Show(Utils.getLoc("txtSp_DuplicateEdition"));
                            return false;
                        }
                    }
                }

                if (newelement)
                {
                    db.tbPublications.InsertOnSubmit(pub);
                }

                // Ties every grid row to this publication before submitting, including rows the
                // grid created itself.
                foreach (var item in dgData.Items)
                {
                    tbEdition ed = item as tbEdition;
                    if (ed != null)
                    {
                        ed.tbPublications = pub;
                    }
                }

                // Reached only when every check passes; any exception here or above shows an error
                // and returns false without undoing pending changes.
                db.SubmitChanges();
                App.refreshAllDataContext(RefreshMode.KeepChanges);
                Msg2Srv.sendMsg001();
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }
        }

        public override void cancelChanges()
        {
            // A new publication has no stored row to reload, so only an existing one is
            // overwritten with database values.
            if (!newelement)
                db.Refresh(RefreshMode.OverwriteCurrentValues, this.pub);
        }

        protected override void checkValidation(bool hasErrors)
        {
            this.btnSave.IsEnabled = !hasErrors;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            cancelChanges();
            parent.CloseDialog(false);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The popup closes with true only when the save succeeds; otherwise it stays open with
            // the user's edits.
            if (saveChanges())
                parent.CloseDialog(true);
        }

        /// <summary>
        /// Runs when the grid makes a row itself; the edition gets the current publication code and
        /// link, is made active and is recorded as new.
        /// </summary>
        private void dgData_InitializingNewItem(object sender, Microsoft.Windows.Controls.InitializingNewItemEventArgs e)
        {
            tbEdition ed = e.NewItem as tbEdition;
            if (ed != null)
            {
                ed.pubCode = pub.pubCode;
                ed.tbPublications = pub;
                ed.active = 1;
            }
            this.listNewEditions.Add(ed);
        }

        private void dgData_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                btnRemove.IsEnabled = true;
                tbEdition ed = e.AddedItems[0] as tbEdition;
                if (ed != null)
                {
                    // The first column is writable only for editions created in this session;
                    // stored editions keep that value.
                    this.dgData.Columns[0].IsReadOnly = !this.listNewEditions.Contains(ed);
                }
                else
                {
                    this.dgData.Columns[0].IsReadOnly = false;
                }
            }
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            // First pass: if any selected edition has jobs, its code is shown and nothing is
            // removed.
            foreach (var item in this.dgData.SelectedItems)
            {
                tbEdition ed = item as tbEdition;
                if (ed != null && ed.tbJobs.Count() > 0)
                {
                    MessageBox.Show(String.Format(Utils.getLoc("txtSp_EdAsociated"), ed.editionCode), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return;
                }
            }

            // Second pass: a delete is queued only for editions already in the table, and each
            // edition is also dropped from the publication and the new-edition list.
            foreach (var item in this.dgData.SelectedItems)
            {
                tbEdition ed = item as tbEdition;
                if (ed != null)
                {
                    if (db.tbEdition.Contains(ed))
                        db.tbEdition.DeleteOnSubmit(ed);

                    if (pub.tbEdition.Contains(ed))
                        pub.tbEdition.Remove(ed);

                    if (this.listNewEditions.Contains(ed))
                        this.listNewEditions.Remove(ed);
                }
            }
            dgData.ItemsSource = null;
            dgData.ItemsSource = pub.tbEdition.OrderByDescending(p => p.active).ToList();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The new edition takes the current publication code, which is empty for a new
            // publication until the code is typed; the save loop links every row again anyway.
            tbEdition ed = new tbEdition();
            ed.active = 1;

            ed.pubCode = pub.pubCode;
            ed.tbPublications = pub;
            this.listNewEditions.Add(ed);
            pub.tbEdition.Add(ed);
            dgData.ItemsSource = null;
            dgData.ItemsSource = pub.tbEdition.OrderByDescending(p => p.active).ToList();
        }
        
    }
}
