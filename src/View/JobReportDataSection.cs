/*
 * Holds one row of job report data as plain settable properties, with no logic or validation of
 * its own. The string properties carry text such as pages, files, dates, curves and scan values,
 * and the int properties carry numeric identifiers and positions.
 */
using PresetGUI;
using System.Windows.Controls;

namespace PresetGUI.View
{
    public class JobReportDataSection
    {
        public string pagesIn { get; set; }
        public string pagesOut { get; set; }
        public string fileIn { get; set; }
        public string fileOut { get; set; }
        public string color { get; set; }
        public string partIn { get; set; }
        public string partOut { get; set; }
        public string dateIn { get; set; }
        public string dateOut { get; set; }
        public string curveApplied { get; set; }
        public string tower { get; set; }
        public string valuesScanIn { get; set; }
        public string valuesScanOut { get; set; }
        public string valuesApplied { get; set; }
        public string valuesSaved { get; set; }
        public string valuesDifference { get; set; }

        /// <summary>
        /// These int properties start at zero until they are assigned, so a zero here cannot be
        /// told apart from a value that was never set.
        /// </summary>
        public int towerID { get; set; }
        public int sideID { get; set; }
        public int section { get; set; }
        public int plate { get; set; }
        public int colorID { get; set; }
    }
}
