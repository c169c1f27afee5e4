// Stand-in for the WPF Toolkit's charting (System.Windows.Controls.DataVisualization.Toolkit.dll),
// which the package registry does not serve. A chart is a renderer and is not rebuilt: these
// controls hold their title, axes, series and data, and draw nothing.
// Only the members that PresetGUI uses are here.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.Windows.Markup;

namespace System.Windows.Controls.DataVisualization.Charting
{
    public enum AxisOrientation
    {
        None,
        X,
        Y
    }

    public abstract class Axis : Control
    {
        public AxisOrientation Orientation { get; set; }
    }

    public class LinearAxis : Axis
    {
        public double? Minimum { get; set; }

        public double? Maximum { get; set; }
    }

    public abstract class Series : Control
    {
    }

    public abstract class DataPointSeries : Series
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(DataPointSeries));

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>Reads each item's value on the horizontal axis.</summary>
        public Binding IndependentValueBinding { get; set; }

        /// <summary>Reads each item's value on the vertical axis.</summary>
        public Binding DependentValueBinding { get; set; }
    }

    public class LineSeries : DataPointSeries
    {
    }

    [ContentProperty("Series")]
    public class Chart : Control
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(object), typeof(Chart));

        private readonly Collection<Axis> axes = new Collection<Axis>();
        private readonly Collection<Series> series = new Collection<Series>();

        public object Title
        {
            get { return GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public Collection<Axis> Axes
        {
            get { return axes; }
        }

        public Collection<Series> Series
        {
            get { return series; }
        }
    }
}
