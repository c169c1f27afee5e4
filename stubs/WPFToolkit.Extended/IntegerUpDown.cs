// Stand-in for the Extended WPF Toolkit's IntegerUpDown (WPFToolkit.Extended.dll), which the
// package registry does not serve: a text box with up and down buttons holding a nullable whole
// number kept between Minimum and Maximum. Only the members that PresetGUI uses are here.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Microsoft.Windows.Controls
{
    public class IntegerUpDown : UserControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(int?), typeof(IntegerUpDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged, CoerceValue));

        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(int), typeof(IntegerUpDown),
            new PropertyMetadata(int.MinValue, OnLimitChanged));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(int), typeof(IntegerUpDown),
            new PropertyMetadata(int.MaxValue, OnLimitChanged));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent("ValueChanged", RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<object>), typeof(IntegerUpDown));

        private readonly TextBox text = new TextBox { VerticalContentAlignment = VerticalAlignment.Center };

        public IntegerUpDown()
        {
            RepeatButton up = new RepeatButton { Content = "\u25B2", FontSize = 6, Padding = new Thickness(2, 0, 2, 0) };
            RepeatButton down = new RepeatButton { Content = "\u25BC", FontSize = 6, Padding = new Thickness(2, 0, 2, 0) };
            up.Click += (s, e) => Step(1);
            down.Click += (s, e) => Step(-1);
            text.LostFocus += (s, e) => ReadText();
            // The toolkit's control builds its parts from a control template. This one builds a
            // fixed text box and two buttons in code, so a template or style set on it does not
            // reach them.
            text.KeyDown += (s, e) => { if (e.Key == Key.Enter) ReadText(); };

            Grid buttons = new Grid();
            buttons.RowDefinitions.Add(new RowDefinition());
            buttons.RowDefinitions.Add(new RowDefinition());
            Grid.SetRow(down, 1);
            buttons.Children.Add(up);
            buttons.Children.Add(down);

            DockPanel panel = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Right);
            panel.Children.Add(buttons);
            panel.Children.Add(text);
            Content = panel;
        }

        public int? Value
        {
            get { return (int?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public int Minimum
        {
            get { return (int)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public int Maximum
        {
            get { return (int)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        private void Step(int delta)
        {
            ReadText();
            // The step is fixed at 1. The toolkit's control reads it from an Increment property,
            // which this one does not have.
            Value = (Value ?? 0) + delta;
        }

        /// <summary>Empty text clears the value; text that is no number puts the value back.</summary>
        private void ReadText()
        {
            int parsed;
            if (text.Text.Trim().Length == 0) Value = null;
            else if (int.TryParse(text.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out parsed)) Value = parsed;
            ShowValue();
        }

        private void ShowValue()
        {
            text.Text = Value.HasValue ? Value.Value.ToString(CultureInfo.CurrentCulture) : string.Empty;
        }

        private static object CoerceValue(DependencyObject d, object value)
        {
            IntegerUpDown control = (IntegerUpDown)d;
            int? v = (int?)value;
            if (!v.HasValue) return null;
            if (v.Value < control.Minimum) return control.Minimum;
            if (v.Value > control.Maximum) return control.Maximum;
            return v;
        }

        private static void OnLimitChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.CoerceValue(ValueProperty);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IntegerUpDown control = (IntegerUpDown)d;
            control.ShowValue();
            control.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }
    }
}
