using System;
using System.Windows;
using System.Windows.Controls;

namespace PresetGUI.Controls
{
    /// <summary>
    /// Interaction logic for PopUpLayer.xaml
    /// </summary>
    public partial class PopUpLayer : UserControl
    {
        private UIElement parent;

        Action<bool> completeAction = null;
        Action<bool, object> completeAction2 = null;

        public PopUpLayer()
        {
            InitializeComponent();
        }

        // registers routed event
        public static readonly RoutedEvent ShakeWindowEvent =
        EventManager.RegisterRoutedEvent("ShakeWindow", RoutingStrategy.Bubble,
        typeof(RoutedEventHandler), typeof(PopUpLayer));

        public event RoutedEventHandler ShakeWindow
        {
            add { AddHandler(ShakeWindowEvent, value); }
            remove { RemoveHandler(ShakeWindowEvent, value); }
        }

        public void ShowDialog(UIElement parent, UserControl objectToShow, Action<bool> completed)
        {
            this.parent = parent;
            this.completeAction = completed;
            this.content.Content = objectToShow;
            this.Visibility = Visibility.Visible;
        }

        public void ShowDialog(UIElement parent, UserControl objectToShow, Action<bool, object> completed)
        {
            this.parent = parent;
            this.completeAction2 = completed;
            this.content.Content = objectToShow;
            this.Visibility = Visibility.Visible;
        }

        public void CloseDialog(bool result)
        {
            // The layer is hidden and emptied before the callback runs, so a callback that opens
            // another dialog through ShowDialog is not hidden or cleared by this close.
            this.Visibility = Visibility.Collapsed;
            this.content.Content = null;

            // When both callbacks are set, the one without a value is called first and the other
            // is skipped.
            if (completeAction != null)
            {
                completeAction(result);
            }
            else if (completeAction2 != null)
            {
                completeAction2(result, null);
            }
        }

        public void CloseDialog(bool result, object param)
        {
            this.Visibility = Visibility.Collapsed;
            this.content.Content = null;

            // When both callbacks are set, the one taking a value is called first; if only the
            // other is set, the value is dropped.
            if (completeAction2 != null)
            {
                completeAction2(result, param);
            }
            else if (completeAction != null)
            {
                completeAction(result);
            }
        }

        public object currentContent
        {
            get
            {
                return this.content.Content;
            }
        }

        public void shakeMe()
        {
            RaiseEvent(new RoutedEventArgs(ShakeWindowEvent));
        }

        /// <summary>
        /// Clicks on the dialog hit its content first, so this fires only for the dimmed
        /// background.
        /// </summary>
        private void Border_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            shakeMe();
        }
    }
}
