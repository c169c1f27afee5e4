/*
 * Sets up the WPF application and holds state that every view shares: the logged-in user, the main
 * LINQ to SQL data context, the extra contexts handed out to views, and the UI language. At
 * startup, if the logExceptions setting is on, every first-chance exception is written to an XML
 * log unless its throwing method is on a skip list. openDB must succeed before getNewDataContext
 * or refreshAllDataContext is called, because both read _db without a null check. The nested enums
 * give explicit codes for jobs, scans, permissions, sections and press towers.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using WPFLocalizeExtension.Engine;
using PresetGUI.Controls;

namespace PresetGUI {

    public partial class App : Application {
        /// <summary>
        /// Created only when the logExceptions setting is true, which is also the only case where
        /// the handler that uses it is subscribed.
        /// </summary>
        ErrorLog error;

        protected override void OnStartup(StartupEventArgs e) {
            base.OnStartup(e);
            if (PresetGUI.Properties.Settings.Default.logExceptions) {
                // The log file sits in the directory of the running executable rather than the
                // current working directory.
                error = new ErrorLog(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "//exception.xml");
                // Subscribed only after the log exists, so the handler never runs with a null log.
                AppDomain.CurrentDomain.FirstChanceException += this.OnFirstChanceException;
            }
        }

        // Exceptions to don't store in Log.     
        static List<int> notLogExceptionTokens = new List<int>() { 
            100693741, 100664007,
            100680944, 
            100679083
        };

        /// <summary>
        /// Each thread gets its own copy of this flag, so while one thread writes the log,
        /// exceptions on other threads are still logged.
        /// </summary>
        [ThreadStatic] static bool logging;

        /// <summary>
        /// First-chance events fire for every thrown exception, including ones caught later.
        /// Methods whose metadata token is in the list are skipped, and exceptions with no
        /// TargetSite are always logged. An exception thrown while the log is written is not, so
        /// a log that cannot be read or written does not call this handler again without end.
        /// </summary>
        private void OnFirstChanceException(Object sender, System.Runtime.ExceptionServices.FirstChanceExceptionEventArgs e) {
            if (logging) return;
            logging = true;
            try {
                if (e.Exception.TargetSite == null || !notLogExceptionTokens.Contains(e.Exception.TargetSite.MetadataToken))
                    error.SaveExeptionToLog(e.Exception);
            }
            finally {
                logging = false;
            }
        }


        /// <summary>
        /// Read by views such as the user list, which blocks deleting the account that is currently
        /// logged in.
        /// </summary>
        static public tbUsers loggedUser = null;

        // database for all values in jobs and new job creation (printers, folders, etc)
        static private List<Preset3TDBDataContext> listOpenedDC = new List<Preset3TDBDataContext>();
        /// <summary>
        /// Main context; getNewDataContext copies its connection string, so it must be opened
        /// first.
        /// </summary>
        static private Preset3TDBDataContext _db = null;


        #region "AVAILABLE LANGUAGES"
        /// <summary>
        /// Only these codes can be chosen through currentLang, and they are the ones listed by
        /// availableLanguages.
        /// </summary>
        static List<String> languages = new List<string>() { "es", "en" };

        public static String currentLang {
            get { return LocalizeDictionary.Instance.Culture.Name; }
            // A listed code is used as given. Any other value falls back to the installed UI
            // culture, even one not in the list; for example, setting "fr" on a machine whose UI
            // culture is de-DE gives de-DE.
            set {
                if (languages.Contains(value))
                    LocalizeDictionary.Instance.Culture = System.Globalization.CultureInfo.GetCultureInfo(value);
                else
                    LocalizeDictionary.Instance.Culture = System.Globalization.CultureInfo.GetCultureInfo(System.Globalization.CultureInfo.InstalledUICulture.Name);                    
            }

        }
        public static Dictionary<String, String> availableLanguages {
            get {
                Dictionary<String, String> dic = new Dictionary<String,String>();
                // "en" is added first with the localized default label and its native name in
                // parentheses, so the loop below skips it.
                dic.Add("en", Utils.getLoc("txtUs_Default") + " (" + Utils.UppercaseFirst(System.Globalization.CultureInfo.GetCultureInfo("en").NativeName) + ") ");
                
                foreach (String lang in languages) {
                    try {
                        // A name that GetCultureInfo rejects throws, and the empty catch leaves
                        // that language out instead of failing the whole list.
                        if (!dic.ContainsKey(lang)) dic.Add(lang, Utils.UppercaseFirst(System.Globalization.CultureInfo.GetCultureInfo(lang).NativeName));
                    }
                    catch (Exception) {}
                }

                return dic;
            }
        }

        #endregion

        public static Preset3TDBDataContext db {
            get { return _db; }
            set { _db = value; }
        }

        public static bool openDB(string strconn) {
            try {
                // A true result only means the context was constructed. On failure _db keeps its
                // previous value.
                _db = new Preset3TDBDataContext(strconn);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        #region "DataContext Manipulation"
        /// <summary>
        /// Retrieve a new DataBase connection
        /// </summary>
        public static Preset3TDBDataContext getNewDataContext() {
            // Each call builds a separate context on the same connection string as _db, so its
            // change tracking is independent of _db.
            Preset3TDBDataContext dc = new Preset3TDBDataContext(_db.Connection.ConnectionString);

            if (!listOpenedDC.Contains(dc))
                listOpenedDC.Add(dc);

            return dc;
        }

        /// <summary>
        /// Only drops the context from the refresh list. A context that is never removed keeps
        /// being refreshed by refreshAllDataContext.
        /// </summary>
        public static void removeDataContext(Preset3TDBDataContext dc) {
            if (listOpenedDC.Contains(dc)) {
                listOpenedDC.Remove(dc);
            }
        }

        /// <summary>
        /// Refreshes every context handed out by getNewDataContext and then the main one, so views
        /// see changes submitted through another context.
        /// </summary>
        public static void refreshAllDataContext(RefreshMode refreshMode) {
            foreach (Preset3TDBDataContext dc in listOpenedDC) {
                if (dc != null)
                    dc.Refresh(refreshMode);
            }

            _db.Refresh(refreshMode);
        }

        #endregion

        #region "Enumerations"
        /// <summary>
        /// Every enum here sets explicit values starting at 1, so no member equals the default
        /// value 0.
        /// </summary>
        public enum InkZoneValueType {
            Readed = 1,
            Current = 2,
            Final = 3,
        }

        public enum JobPageStatus {
            Missing = 1,
            Rejected = 2,
            Scanned = 3,
            Erroneous = 4,
        }

        public enum JobStatus {
            New = 1,
            Open = 2,
            Confirmed = 3,
            Canceled = 4,
        }

        public enum ParserType {
            Type_Constant = 1,
            Type_Date = 2,
            Type_Publication = 3,
            Type_Edition = 4,
            Type_Subproduct = 5,
            Type_FirstPage = 6,
            Type_Color = 7,
            Type_Padding = 8,
        }

        public enum Permissions {
            Jobs = 1,
            Curves = 2,
            SystemParameters = 3,
            PressMachine = 4,
            UsersGroups = 5,
        }

        public enum PrintFormat {
            Tabloid = 1,
            Broadsheet = 2,
        }

        public enum PrintMode {
            Acumulated = 1,
            DoubleProduction = 2,
        }

        public enum ScanStatus {
            Valid = 1,
            NoProcessed = 2,
            Processed = 3,
            NoValid = 4,
            ProcessError = 5,
        }

        public enum SectionMode {
            ColorColor = 1,
            ColorBlack = 2,
            BlackColor = 3,
            BlackBlack = 4,
            NotUsed = 5,
        }

        /// <summary>
        /// A view stores one of these values as its section; the user list uses Users.
        /// </summary>
        public enum Sections {
            Preferences = 1,
            Jobs = 2,
            Curves = 3,
            SystemParameters = 4,
            PressMachine = 5,
            Users = 6,
            Groups = 7,
            CurvesModify = 8,
            JobModify = 9,
            FileDetail = 10,
            JobReport = 11,
        }

        public enum TowerColor {
            Cyan = 1,
            Magenta = 2,
            Yellow = 3,
            Black = 4,
        }

        public enum TowerSide {
            Front = 1,
            Back = 2,
        }
        #endregion
    }
}
