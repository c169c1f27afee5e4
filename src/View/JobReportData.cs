/*
 * Holds a flat group of public string properties with no logic, validation or conversion, so
 * whatever fills it decides every value and its text form.
 */
namespace PresetGUI.View
{
    /// <summary>
    /// With no constructor or initializers, any property left unset stays null, so code that reads
    /// this object must allow for null text.
    /// </summary>
    public class JobReportData
    {
        public string reportName { get; set; }
        public string productName { get; set; }
        public string clientName { get; set; }
        public string printedOn { get; set; }
        /// <summary>
        /// Properties such as strjobID and jobID are independent, so setting one leaves its paired
        /// name unchanged.
        /// </summary>
        public string strjobID { get; set; }
        public string jobID { get; set; }
        public string strStatus { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Both strPrintDate and printDate are plain strings, so no date format is enforced here.
        /// </summary>
        public string strPrintDate { get; set; }
        public string printDate { get; set; }
        public string strPublication { get; set; }
        public string publication { get; set; }
        public string strEdition { get; set; }
        public string edition { get; set; }
        public string strSubproduct { get; set; }
        public string subproduct { get; set; }
        public string strLine { get; set; }
        public string line { get; set; }
        public string strFolder { get; set; }
        public string folder { get; set; }
        public string strTowers { get; set; }
        public string towers { get; set; }
        public string strLastUpdate { get; set; }
        public string lastUpdate { get; set; }
        public string strCurveProfile { get; set; }
        public string curveProfile { get; set; }
        public string strColor { get; set; }
        /// <summary>
        /// From here on, properties have no unprefixed partner.
        /// </summary>
        public string strPageIn { get; set; }
        public string strPageOut { get; set; }
        public string strFileIn { get; set; }
        public string strFileOut { get; set; }
        public string strPartFileIn { get; set; }
        public string strPartFileOut { get; set; }
        public string strDateIn { get; set; }
        public string strDateOut { get; set; }
        public string strValueAppliedType { get; set; }
        public string strTowerInfo { get; set; }
        public string strValueScannedIn { get; set; }
        public string strValueScannedOut { get; set; }
        /// <summary>
        /// Nothing here computes strValueDifference from strValueApplied or strValueSaved; it keeps
        /// whatever string it was given.
        /// </summary>
        public string strValueApplied { get; set; }
        public string strValueSaved { get; set; }
        public string strValueDifference { get; set; }
    }
}
