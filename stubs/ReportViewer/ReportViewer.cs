// Stand-in for Microsoft.ReportViewer.WinForms. A report renderer is not rebuilt: this control
// holds the local report's definition path, name and data sources, and draws nothing.
// Only the members that PresetGUI calls are here.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        Normal,
        PrintLayout
    }

    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class LocalReport
    {
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();

        public Collection<ReportDataSource> DataSources
        {
            get { return dataSources; }
        }

        public string ReportPath { get; set; }

        public string DisplayName { get; set; }
    }

    public class ReportViewer : Control
    {
        private readonly LocalReport localReport = new LocalReport();

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        public DisplayMode DisplayMode { get; private set; }

        /// <summary>Raised by the viewer's own refresh button, which this stand-in does not draw.</summary>
#pragma warning disable 67
        public event CancelEventHandler ReportRefresh;
#pragma warning restore 67

        public void SetDisplayMode(DisplayMode mode)
        {
            DisplayMode = mode;
        }
    }
}
