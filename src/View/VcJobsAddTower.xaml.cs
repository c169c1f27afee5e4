/*
 * Lets the user attach a tower to a job and pick a mode for each of its sections, inside a pop-up
 * dialog. The constructor treats the job-tower record as new when it has no tower yet. Otherwise
 * it copies each section's current mode into sectionToEdit so that cancelling can put them back.
 * BindDataToEditForm fills the tower list, the former list and the section grid. Picking a tower
 * for a new record rebuilds its sections. Save checks that the used sections form one unbroken
 * run. Cancel either detaches the whole new record or restores the copied modes, and the
 * PopUpLayer is then closed with the outcome.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using Microsoft.Windows.Controls;
using System.Linq;
using PresetGUI.Controls;

namespace PresetGUI.View
{

    /// <summary>
    /// Logica di interazione per VcJobsAddTower.xaml
    /// </summary>
    public partial class VcJobsAddTower : ViewControl
    {
        /// <summary>
        /// Reads and writes the tower on the edited job-tower record and raises a change
        /// notification, so anything bound to towerEdit follows the record.
        /// </summary>
        public tbTowers towerEdit
        {
            get { return jobstowerEdit.tbTowers; }
            set
            {
                jobstowerEdit.tbTowers = value;
                OnPropertyChanged("towerEdit");
            }
        }
        private tbJobsTowers jobstowerEdit = null;
        private bool newTower = false;
        /// <summary>
        /// Original mode of each section, filled only when an existing tower is edited;
        /// cancelChanges reads it to undo edits made through the grid.
        /// </summary>
        private Dictionary<tbJobsTowSecs, tbSectionMode> sectionToEdit = new Dictionary<tbJobsTowSecs, tbSectionMode>();
        private PopUpLayer parent = null;

        public VcJobsAddTower(PopUpLayer parent,tbJobsTowers jobstowerEdit, Preset3TDBDataContext dbdc)
            : base(false, dbdc)
        {
            this.jobstowerEdit = jobstowerEdit;
            // Decided before InitializeComponent and binding, because cbTower_SelectionChanged and
            // cancelChanges branch on this flag.
            newTower = jobstowerEdit.tbTowers == null;

            InitializeComponent();
            if (!newTower)
            {
                // Taken before any binding, so the stored modes are the values as they were when
                // the dialog opened.
                foreach (var sect in jobstowerEdit.tbJobsTowSecs)
                    sectionToEdit.Add(sect, sect.tbSectionMode);
            }//if
            BindDataToEditForm();
            this.parent = parent;
        }

        #region GUI methods
        
        private void BindDataToEditForm()
        {
            this.EditForm.SetBinding(Grid.DataContextProperty,
            new System.Windows.Data.Binding()
            {
                Source = jobstowerEdit.tbJobs,
                Mode = System.Windows.Data.BindingMode.OneWay,
                UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged	
            });
            // This is a deferred query, so it is re-evaluated on each Contains call below; it also
            // holds the tower already on this record.
            var addedTowers = jobstowerEdit.tbJobs.tbJobsTowers.Select(p => p.tbTowers);
            var towerList = new List<tbTowers>();
            foreach (var folderTower in db.tbFoldersTowers.Where(o => o.tbFolders == jobstowerEdit.tbJobs.tbFolders))
            {
                // Keeps towers of the job's folder that the job does not use yet and whose active
                // value is above zero.
                if (!addedTowers.Contains(folderTower.tbTowers) && folderTower.tbTowers.active > 0)
                    towerList.Add(folderTower.tbTowers);
            }
            cbFormer.ItemsSource = null;
            if (!newTower)
            {
                // The edited tower is already on the job, so the filter above drops it; it is
                // added back so the combo can show it, and the combo is locked so it cannot
                // change.
                towerList.Add(this.towerEdit);
                cbTower.IsEnabled = false;
                var flist = new Dictionary<int, string>();
                // Former keys run from 1 to formerNum inclusive, e.g. formerNum 3 gives 1, 2 and
                // 3; a formerNum of 0 leaves the list empty.
                for (int formerNum = 1; formerNum <= this.towerEdit.formerNum; formerNum++)
                    flist.Add(formerNum, Utils.getFormerAlias(formerNum));
                cbFormer.ItemsSource = flist;
            }//if
            cbTower.ItemsSource = null;
            // Clearing ItemsSource first makes the combo drop its old items before taking the new
            // list.
            cbTower.ItemsSource = towerList;
            List<sectionItem> sectionSource = new List<sectionItem>();
            foreach (var item in jobstowerEdit.tbJobsTowSecs.ToList())
                sectionSource.Add(new sectionItem(item));
            this.dgTower.ItemsSource = null;
            this.dgTower.ItemsSource = sectionSource;
            // One-way binding of the former combo's DataContext to the job-tower record.
            this.cbFormer.SetBinding(Grid.DataContextProperty,
            new System.Windows.Data.Binding()
            {
                Source = jobstowerEdit,
                Mode = System.Windows.Data.BindingMode.OneWay,
                UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged
            });

        }//bind
        
        #endregion

        #region Commit functions
        /// <summary>
        /// Save is enabled only while validation reports no errors; the null check covers a call
        /// made before btnSave exists.
        /// </summary>
        protected override void checkValidation(bool hasErrors)
        {
            if(btnSave!=null)
                this.btnSave.IsEnabled = !hasErrors;
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Data is reverted before the dialog closes with a false result.
            this.cancelChanges();
            parent.CloseDialog(false);
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The dialog stays open when saveChanges reports failure.
            if (this.saveChanges())
                parent.CloseDialog(true);
        }
        #endregion

        #region ViewControl

        /// <summary>
        /// Used sections must form one contiguous block. A NotUsed section after a used one sets
        /// gap, and any later used section fails. For example, Used, NotUsed, Used fails, while
        /// NotUsed, Used, Used, NotUsed passes. Order is the collection's enumeration order.
        /// </summary>
        protected override bool saveViewChanges()
        {
            try
            {
                bool active = false;
                bool gap = false;
                foreach (var sec in jobstowerEdit.tbJobsTowSecs)
                {
                    if (sec.tbSectionMode.sectModeID != (int)App.SectionMode.NotUsed)
                    {
                        if (gap)
                        {
                            System.Windows.MessageBox.Show(Utils.getLoc("txtPm_ErrorSection"));
                            return false;
                        }
                        active = true;
                    }//if
                    else if (active)
                        gap = true;
                }//for
                return true;
            }
            catch (Exception)
            {
                // Any exception during the check, such as a section without a mode, shows a
                // generic error and blocks saving.
                System.Windows.MessageBox.Show(Utils.getLoc("txtMn_ErrorOperation"), Utils.getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                return false;
            }//catch

        }//save

        public override void cancelChanges()
        {
            if (newTower)
            {
                // Iterates a copy because the loop removes items from this same collection. Each
                // removal is guarded by Contains, so a section missing from a table or collection
                // is skipped.
                foreach (var sect in jobstowerEdit.tbJobsTowSecs.ToList())
                {
                    if (db.tbJobsTowSecs.Contains(sect))
                        db.tbJobsTowSecs.DeleteOnSubmit(sect);
                    if (sect.tbJobsTowers.tbJobsTowSecs.Contains(sect))
                        sect.tbJobsTowers.tbJobsTowSecs.Remove(sect);
                    if (sect.tbSectionMode.tbJobsTowSecs.Contains(sect))
                        sect.tbSectionMode.tbJobsTowSecs.Remove(sect);
                    if (sect.tbJobs!=null && sect.tbJobs.tbJobsTowSecs.Contains(sect))
                        sect.tbJobs.tbJobsTowSecs.Remove(sect);
                    jobstowerEdit.tbJobsTowSecs.Remove(sect);
                }//for
                // After its sections are gone, the new record itself is removed from the table,
                // the job and the tower.
                if (db.tbJobsTowers.Contains(jobstowerEdit))
                    db.tbJobsTowers.DeleteOnSubmit(jobstowerEdit);
                if (jobstowerEdit.tbJobs.tbJobsTowers.Contains(jobstowerEdit))
                    jobstowerEdit.tbJobs.tbJobsTowers.Remove(jobstowerEdit);
                if (jobstowerEdit.tbTowers!=null && jobstowerEdit.tbTowers.tbJobsTowers.Contains(jobstowerEdit))
                    jobstowerEdit.tbTowers.tbJobsTowers.Remove(jobstowerEdit);
            }//if
            else
            {
                // Only sections present in the snapshot are restored; any others keep their
                // current mode.
                foreach (var sect in jobstowerEdit.tbJobsTowSecs)
                {
                    if (sectionToEdit.ContainsKey(sect))
                        sect.tbSectionMode = sectionToEdit[sect];
                }//fore
            }//else

        }//cancel
        #endregion

        /// <summary>
        /// Grid row for one section; setting tbSectionMode writes straight to the entity, which is
        /// why cancel needs the snapshot.
        /// </summary>
        private class sectionItem
        {
            public string sectAlias { get { return Utils.getSectionAlias(sect.sectNum); } }
            public tbSectionMode tbSectionMode { get { return sect.tbSectionMode; } set { sect.tbSectionMode = value; } }
            public tbJobsTowSecs sect = null;
            public sectionItem(tbJobsTowSecs sect)
            {
                this.sect = sect;
            }
        }

        private void cbTower_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs when one tower replaces another, or on any change for a new record; the first
            // fill of a locked existing tower adds without removing and is skipped.
            if((e.AddedItems.Count>0 && e.RemovedItems.Count>0) || newTower)
            {
                if (e.RemovedItems.Count > 0)
                {
                    // Detaches the previous tower's sections from the table, the record, their
                    // mode and the job, working on a copy because the collections shrink.
                    foreach (var sect in jobstowerEdit.tbJobsTowSecs.ToList())
                    {
                        if (db.tbJobsTowSecs.Contains(sect))
                            db.tbJobsTowSecs.DeleteOnSubmit(sect);
                        if (sect.tbJobsTowers.tbJobsTowSecs.Contains(sect))
                            sect.tbJobsTowers.tbJobsTowSecs.Remove(sect);
                        if (sect.tbSectionMode.tbJobsTowSecs.Contains(sect))
                            sect.tbSectionMode.tbJobsTowSecs.Remove(sect);
                        if (sect.tbJobs != null && sect.tbJobs.tbJobsTowSecs.Contains(sect))
                            sect.tbJobs.tbJobsTowSecs.Remove(sect);
                    }//for
                }//if
                if (newTower)
                {
                    tbJobsTowSecs item;
                    // Creates sectionNum sections numbered from 0, e.g. sectionNum 4 gives 0 to 3,
                    // each set to ColorColor mode. First throws if that mode row is absent.
                    for (int i = 0; i < towerEdit.sectionNum; i++)
                    {
                        item = new tbJobsTowSecs()
                        {
                            sectNum = i,
                            tbJobsTowers = jobstowerEdit,
                            tbSectionMode = db.tbSectionMode.Where(s => s.sectModeID == (int)App.SectionMode.ColorColor).First()
                        };
                        jobstowerEdit.tbJobsTowSecs.Add(item);
                        jobstowerEdit.tbJobs.tbJobsTowSecs.Add(item);
                    }//for
                }//if
                var flist = new Dictionary<int, string>();
                for (int formerNum = 1; formerNum <= this.towerEdit.formerNum; formerNum++)
                    flist.Add(formerNum, Utils.getFormerAlias(formerNum));
                cbFormer.ItemsSource = null;
                cbFormer.ItemsSource = flist;
                var sectList = new List<sectionItem>();
                foreach (var sect in jobstowerEdit.tbJobsTowSecs.ToList())
                {
                    sectList.Add(new sectionItem(sect));
                }
                this.dgTower.ItemsSource = null;
                this.dgTower.ItemsSource = sectList;
            }//if
        }

        /// <summary>
        /// Each mode combo gets its own dictionary of every section mode, keyed by entity and shown
        /// by the localized text of langResName.
        /// </summary>
        private void cbUse_Loaded(object sender, RoutedEventArgs e)
        {
            var cb = sender as ComboBox;
            if (cb != null)
            {
                var dic = new Dictionary<tbSectionMode, string>();
                foreach (var item in this.db.tbSectionMode)
                    dic.Add(item, Utils.getLoc(item.langResName));
                cb.ItemsSource = dic;
            }//if
        }
        
    }//class
}//namesace
