// Stand-in for the WPF Toolkit's charting (System.Windows.Controls.DataVisualization.Toolkit.dll),
// which the package registry does not serve. A chart is a renderer and is not rebuilt: these
// controls hold their title, axes, series and data, and draw nothing. The chart lays its series
// over its whole area and takes mouse clicks there, so that code mapping a click on a series to
// axis values gets the series' size.
// Only the members that PresetGUI uses are here.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;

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
        private readonly ObservableCollection<Series> series = new ObservableCollection<Series>();

        public Chart()
        {
            series.CollectionChanged += (sender, e) =>
            {
                if (e.OldItems != null) foreach (Series old in e.OldItems) RemoveVisualChild(old);
                if (e.NewItems != null) foreach (Series added in e.NewItems) AddVisualChild(added);
                InvalidateMeasure();
            };
        }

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

        protected override int VisualChildrenCount
        {
            get { return series.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return series[index];
        }

        protected override Size MeasureOverride(Size constraint)
        {
            foreach (Series item in series) item.Measure(constraint);
            return new Size();
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            foreach (Series item in series) item.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
        }
    }
}
