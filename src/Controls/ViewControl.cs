using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace PresetGUI.Controls
{
    /// <summary>
    /// Base of every section and dialog: a page shown in a closeable tab of MainWindow, or in its
    /// PopUpLayer. It keeps the page's title and icon for the tab, its place (section and
    /// subsection), whether it holds unsaved changes and whether its bindings report errors.
    /// </summary>
    public class ViewControl : UserControl, INotifyPropertyChanged
    {
        private string title = string.Empty;
        private Image icon = null;
        private bool ownDataContext = false;
        private int validationErrors = 0;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Works on a data context of its own, as base(true) does: the editors of a job and of a file
        /// (VcJobsModify checks its job against App.db's rows). The preferences page also starts
        /// so, but reads and saves App.loggedUser through App.db.
        /// </summary>
        public ViewControl()
            : this(true)
        {
        }

        /// <summary>
        /// ownDataContext true gives the page a data context of its own (App.getNewDataContext), so
        /// that its unsaved edits stay apart from the other pages until it saves; the context is
        /// given back (App.removeDataContext) when the page exits. False works on the shared one.
        /// </summary>
        public ViewControl(bool ownDataContext)
            : this(ownDataContext, null)
        {
        }

        /// <summary>
        /// A dialog passes the data context of the page that opened it, so that what it saves is
        /// seen by that page at once. A null context falls back on what ownDataContext chooses.
        /// </summary>
        public ViewControl(bool ownDataContext, Preset3TDBDataContext dataContext)
        {
            this.ownDataContext = ownDataContext && dataContext == null;
            if (dataContext != null) db = dataContext;
            else if (this.ownDataContext) db = App.getNewDataContext();
            else db = App.db;

            // Bindings with NotifyOnValidationError raise Validation.Error as their errors come and go.
            AddHandler(System.Windows.Controls.Validation.ErrorEvent, new EventHandler<ValidationErrorEventArgs>(OnValidationError));
        }

        public Preset3TDBDataContext db { get; set; }

        public App.Sections section { get; set; }

        /// <summary>
        /// Tells apart the tabs of one section: the ID of the item a detail page shows, empty for lists.
        /// </summary>
        public string subsection { get; set; } = string.Empty;

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                OnPropertyChanged("Title");
            }
        }

        public Image Icon
        {
            get { return icon; }
            set
            {
                icon = value;
                OnPropertyChanged("Icon");
            }
        }

        /// <summary>
        /// True once the user has changed something that is not saved yet. A successful save
        /// (saveChanges) clears it, and a page may clear it itself, as VcJobsModify does.
        /// </summary>
        public bool isChanged { get; set; }

        public bool hasErrors
        {
            get { return validationErrors > 0; }
        }

        /// <summary>
        /// Whether MainWindow's Report command applies to this page.
        /// </summary>
        public bool hasReport { get; set; }

        /// <summary>
        /// Saves through saveViewChanges and clears isChanged only when that succeeds.
        /// </summary>
        public bool saveChanges()
        {
            if (!saveViewChanges()) return false;
            isChanged = false;
            return true;
        }

        protected virtual bool saveViewChanges()
        {
            return true;
        }

        public virtual void cancelChanges()
        {
        }

        /// <summary>
        /// Called each time the page's bindings start or stop reporting errors.
        /// </summary>
        protected virtual void checkValidation(bool hasErrors)
        {
        }

        /// <summary>
        /// Run when the page's tab is closed or the main window exits.
        /// </summary>
        public virtual void doActionsOnExit()
        {
            if (ownDataContext) App.removeDataContext(db);
        }

        /// <summary>
        /// Marks the page changed; in a tab, MainWindow's Save is enabled for it.
        /// </summary>
        public void fieldChanged()
        {
            isChanged = true;
            // MainWindow.createNewTab puts the page in an AdornerDecorator in a Border in the tab.
            if ((Parent as FrameworkElement)?.Parent is Border border && border.Parent is CloseableTabItem tab
                && tab.IsSelected && Application.Current.MainWindow is MainWindow mainWindow)
                mainWindow.canSave = true;
        }

        public void fieldChanged(object sender, RoutedEventArgs e)
        {
            fieldChanged();
        }

        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnValidationError(object sender, ValidationErrorEventArgs e)
        {
            if (e.Action == ValidationErrorEventAction.Added) validationErrors++;
            else validationErrors--;
            checkValidation(hasErrors);
        }
    }
}
