/*
 * Static helpers for a WPF application: clearing editable text boxes, hashing strings, resolving
 * localized text, showing owned modal windows, copying files through save/open dialogs, appending
 * to a log, and lookups against App.db. The dialog helpers use getLoc for their error message, and
 * getLoc reconfigures one shared static extension object on each call. The layout and alias
 * helpers query App.db tables; the alias helpers read the first row of tbMiscParams. The last used
 * folders are written to the application settings only after a copy succeeds.
 */
using Microsoft.Win32;
using Microsoft.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace PresetGUI
{
    public static class Utils
    {
        /// <summary>
        /// Walks the visual tree depth-first, children before the node itself, and empties each
        /// TextBox that is enabled, visible and not read-only; other elements are visited only to
        /// reach their descendants.
        /// </summary>
        public static void clearTextBox(DependencyObject obj)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                clearTextBox(VisualTreeHelper.GetChild(obj, i));
            }

            var tb = obj as System.Windows.Controls.TextBox;
            if (tb != null)
            {
                if(tb.IsEnabled && tb.IsVisible && !tb.IsReadOnly)
                    tb.Text = string.Empty;
            }
        }

        /// <summary>
        /// Returns the MD5 digest as 32 lowercase hex characters, two per byte; the input is
        /// encoded as ASCII, so any non-ASCII character becomes '?' before hashing.
        /// </summary>
        public static string md5(string Value)
        {
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            byte[] data = Encoding.ASCII.GetBytes(Value);
            data = x.ComputeHash(data);
            string ret = "";
            for (int i = 0; i < data.Length; i++)
                ret += data[i].ToString("x2").ToLower();
            return ret;
        }

        /// <summary>
        /// One instance shared by every getLoc call, which is why getLoc sets Dict and Assembly
        /// again each time instead of relying on earlier values.
        /// </summary>
        private static WPFLocalizeExtension.Extensions.LocTextExtension loc = new WPFLocalizeExtension.Extensions.LocTextExtension();

        public static string getLoc(string textID)
        {
            string retValue = string.Empty;

            loc.Dict = "ResLang";
            loc.Assembly = "PresetGUI";
            loc.Key = textID;
            loc.ResolveLocalizedValue(out retValue);

            return retValue;
        }

        /// <summary>
        /// Setting the Win32 owner to the main window's handle keeps the dialog above the main
        /// window; ShowDialog then blocks until the window closes.
        /// </summary>
        public static void showAsPopup(System.Windows.Window win)
        {
            var helper = new System.Windows.Interop.WindowInteropHelper(win);
            helper.Owner = new System.Windows.Interop.WindowInteropHelper(System.Windows.Application.Current.MainWindow).Handle;
            win.ShowDialog();
        }

        /// <summary>
        /// Returns the lowest non-negative layout_order not used by any tower or folder on the
        /// given line, so both tables share one numbering.
        /// </summary>
        public static int getFreePositionLayoutPressMachine(tbLines line)
        {
            int i = 0;

            var queryTowers = from t in App.db.tbTowers where t.tbLines == line select new { t.layout_order };
            var queryFolders = from f in App.db.tbFolders where f.tbLines == line select new { f.layout_order };

            List<int> layoutPositions = new List<int>();
            foreach (var t in queryTowers)
            {
                if (t != null)
                {
                    int p = -1;
                    // TryParse writes 0 into p when parsing fails, so a layout_order whose text
                    // does not parse marks position 0 as taken; negative values are ignored.
                    Int32.TryParse(t.layout_order.ToString(), out p);
                    if (p >= 0 && !layoutPositions.Contains(p))
                    {
                        layoutPositions.Add(p);
                    }
                }
            }

            foreach (var f in queryFolders)
            {
                if (f != null)
                {
                    int p = -1;
                    Int32.TryParse(f.layout_order.ToString(), out p);
                    if (p >= 0 && !layoutPositions.Contains(p))
                    {
                        layoutPositions.Add(p);
                    }                    
                }
            }

            // With distinct positions {0,1,3}, Count is 3: i=0 and 1 are found, i=2 is not, so 2
            // is returned. With {0,1,2}, the loop ends with i=3, the next slot. With no positions
            // it returns 0.
            for (i = 0; i < layoutPositions.Count; i++)
            {
                if(!layoutPositions.Contains(i))
                {
                    break;
                }
            }
            return i;
        }

        /// <summary>
        /// Formats the default DateTime (0001-01-01 00:00) with the format and parses the text back
        /// with the same format; an invalid format throws and the catch returns false.
        /// </summary>
        public static bool checkDateFormat(string format)
        {
            try
            {
                DateTime dt = new DateTime();
                if (!DateTime.TryParseExact(dt.ToString(format, CultureInfo.InvariantCulture), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Formats 555 and requires int.TryParse to recover exactly 555: "D5" gives "00555" and
        /// passes, while "N2" gives "555.00", which fails to parse, leaves direct at 0 and returns
        /// false.
        /// </summary>
        public static bool checkIntFormat(string format)
        {
            try
            {
                int direct;
                var number = 555;
                string value = number.ToString(format, CultureInfo.InvariantCulture);
                int.TryParse(value, out direct);
                if (number != direct)
                {                 
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }

        }


        /// <summary>
        /// Yields only items whose row container has been generated; an item without one gets null
        /// from ContainerFromItem and is skipped.
        /// </summary>
        public static IEnumerable<Microsoft.Windows.Controls.DataGridRow> GetDataGridRows(Microsoft.Windows.Controls.DataGrid grid)
        {
            if (null != grid.ItemsSource)
            {
                foreach (var item in grid.ItemsSource)
                {
                    var row = grid.ItemContainerGenerator.ContainerFromItem(item) as Microsoft.Windows.Controls.DataGridRow;
                    if (null != row)
                    {
                        yield return row;
                    }
                }
            }
        }

        /// <summary>
        /// Deep copy by a BinaryFormatter round trip in memory; only T itself is checked for
        /// serializability, so a non-serializable member makes Serialize throw.
        /// </summary>
        public static T Clone<T>(T source)
        {
            if (!typeof(T).IsSerializable)
            {
                throw new ArgumentException("The type must be serializable.", "source");
            }

            // Don't serialize a null object, simply return the default for that object
            if (Object.ReferenceEquals(source, null))
            {
                return default(T);
            }

            IFormatter formatter = new BinaryFormatter();
            using (Stream stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                // Serialize leaves the stream at its end, so it must be rewound before Deserialize
                // can read the object back.
                stream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(stream);
            }
        }


        /// <summary>
        /// Copies the existing file at filePath to a location the user picks; a non-blank
        /// save_filename supplies the suggested name and extension instead of filePath.
        /// </summary>
        public static bool SaveFile(string filePath, string save_filename)
        {
            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();

            if (save_filename.Trim().CompareTo(string.Empty) == 0)
            {
                dlg.FileName = Path.GetFileName(filePath);
                dlg.DefaultExt = Path.GetExtension(filePath);
            }
            else
            {
                dlg.FileName = Path.GetFileName(save_filename);
                dlg.DefaultExt = Path.GetExtension(save_filename);
            }

            dlg.InitialDirectory = PresetGUI.Properties.Settings.Default.lastSavePath;
            // Path.GetExtension keeps the dot, so ".xml" yields ".xml files (*.xml)|*.xml|All
            // files (*.*)|*.*".
            dlg.Filter = String.Format("{0} files (*{0})|*{0}|All files (*.*)|*.*", dlg.DefaultExt);

            Nullable<bool> result = dlg.ShowDialog();
            // ShowDialog returns a nullable bool; only an explicit true (user confirmed) proceeds,
            // and cancel falls through to return false.
            if (result == true)
            {
                try
                {
                    // Save document
                    System.IO.File.Copy(filePath, dlg.FileName, true);
                    // The folder is remembered only after the copy succeeds, so a failed save
                    // leaves lastSavePath unchanged.
                    PresetGUI.Properties.Settings.Default.lastSavePath = Path.GetDirectoryName(dlg.FileName);
                    PresetGUI.Properties.Settings.Default.Save();
                    return true;
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(getLoc("txtMn_ErrorOperation"), getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies a user-chosen file into DestinationPath under its own name, overwriting an
        /// existing one; the path is built by concatenation, so DestinationPath must end with a
        /// separator.
        /// </summary>
        public static bool UploadFile(string DestinationPath, string extension)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            if (extension.Trim().CompareTo(string.Empty) != 0)
            {
                dlg.DefaultExt = extension;
                // The extension is placed right after '*', so ".csv" filters *.csv.
                dlg.Filter = String.Format("{0} files (*{0})|*{0}|All files (*.*)|*.*", extension);
            }
            else
            {
                dlg.Filter = String.Format("All files (*.*)|*.*");
            }

            dlg.InitialDirectory = PresetGUI.Properties.Settings.Default.lastOpenPath;

            Nullable<bool> result = dlg.ShowDialog();
            if (result == true)
            {
                try
                {
                    System.IO.File.Copy(dlg.FileName, DestinationPath + Path.GetFileName(dlg.FileName), true);
                    PresetGUI.Properties.Settings.Default.lastOpenPath = Path.GetDirectoryName(dlg.FileName);
                    PresetGUI.Properties.Settings.Default.Save();
                    return true;
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show(getLoc("txtMn_ErrorOperation"), getLoc("txtPop_Confirmation"), MessageBoxButton.OK);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The first character of FirstSection chooses how a zero-based section index is shown: '0'
        /// keeps it, '1' adds one, any other character counts up from itself. First() throws if
        /// tbMiscParams is empty.
        /// </summary>
        public static string getSectionAlias(int value)
        {
            char firstSection = App.db.tbMiscParams.First().FirstSection[0];

            switch (firstSection)
            {
                case '0':
                    {
                        return value.ToString();
                    }
                case '1':
                    {
                        return (value+1).ToString();
                    }
                default:
                    {
                        // Character arithmetic: with 'A' (65) and value 2, 65+2=67 gives "C".
                        char code = Convert.ToChar(firstSection + value);
                        return string.Empty + code;
                    }
            }
        }

        /// <summary>
        /// Same scheme as getSectionAlias but for a one-based value: '0' subtracts one, '1' keeps
        /// it, and a letter start maps 1 to that letter, so 'A' with 3 gives "C".
        /// </summary>
        public static string getFormerAlias(int value)
        {
            char former = App.db.tbMiscParams.First().FirstFormer[0];

            switch (former)
            {
                case '0':
                    {
                        return (value - 1).ToString();
                    }
                case '1':
                    {
                        return value.ToString();
                    }
                default:
                    {
                        char code = Convert.ToChar(former + value - 1);
                        return string.Empty + code;
                    }
            }
        }



        /// <summary>
        /// Appends "timestamp - methodName - message" to fileName in the executable's folder; a
        /// null or empty message writes nothing, and every exception is swallowed so logging never
        /// fails the caller.
        /// </summary>
        public static void WriteLogFile(string fileName, string methodName, string message)
        {
            try
            {
                string path = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);
                if (!string.IsNullOrEmpty(message))
                {
                    using (FileStream fs = new FileStream(path + "\\" + fileName, FileMode.Append, FileAccess.Write))
                    {
                        StreamWriter m_streamWriter = new StreamWriter(fs);
                        m_streamWriter.WriteLine(DateTime.Now + " - " + methodName + " - " + message);
                        // Closing the writer flushes its buffered text into fs before the using
                        // block disposes the stream.
                        m_streamWriter.Close();
                    }
                }
            }
            catch
            {
            }
        }

        public static string UppercaseFirst(string s)
        {
            // Check for empty string.
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            // Return char and concat substring.
            char[] a = s.ToCharArray();
            // Uses the current culture's upper-case rules.
            a[0] = char.ToUpper(a[0]);
            return new string(a);
        }
    }
}
