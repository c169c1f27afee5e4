using System.Collections;
using System.Windows.Controls;

namespace PresetGUI.View
{
    /// <summary>
    /// One ink zone's chart: the profile's initial, upper and lower common curves with the zone's
    /// current curve over them, on the same -10 to 110 axes as the common curve charts.
    /// </summary>
    public partial class CurrentCurve : UserControl
    {
        public CurrentCurve()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The ink zone whose curve is shown, which a click opens in VcCurvesEdit.
        /// </summary>
        public tbInkZone inkZone { get; set; }

        public string Title
        {
            get { return chart.Title as string; }
            set { chart.Title = value; }
        }

        public IEnumerable initialSource
        {
            get { return initial.ItemsSource; }
            set { initial.ItemsSource = value; }
        }

        public IEnumerable upperSource
        {
            get { return upper.ItemsSource; }
            set { upper.ItemsSource = value; }
        }

        public IEnumerable lowerSource
        {
            get { return lower.ItemsSource; }
            set { lower.ItemsSource = value; }
        }

        public IEnumerable currentSource
        {
            get { return current.ItemsSource; }
            set { current.ItemsSource = value; }
        }
    }
}
