/*
 * Hosts a UserControl as an in-place dialog layer and reports how it was closed through a
 * callback. ShowDialog puts the control into the content presenter, makes the layer visible and
 * stores the completion callback, keeping only one of the two callback kinds. CloseDialog hides
 * and empties the layer, then calls whichever callback is stored. A mouse press on the Border
 * raises the bubbling ShakeWindow event so that an ancestor can react.
 */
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

        /// <summary>
        /// Set only by the Action&lt;bool&gt; overload of ShowDialog, which also nulls
        /// completeActionWithValue, so at most one of the two callbacks is set.
        /// </summary>
        Action<bool> completeAction = null;
        Action<bool, object> completeActionWithValue = null;

        public PopUpLayer()
        {
            InitializeComponent();
        }

        // registers routed event
        public static readonly RoutedEvent ShakeWindowEvent =
        EventManager.RegisterRoutedEvent("ShakeWindow", RoutingStrategy.Bubble,
        typeof(RoutedEventHandler), typeof(PopUpLayer));

        /// <summary>
        /// The event is raised with this layer as its source and bubbles, so a handler attached on
        /// an ancestor element also receives it.
        /// </summary>
        public event RoutedEventHandler ShakeWindow
        {
            add { AddHandler(ShakeWindowEvent, value); }
            remove { RemoveHandler(ShakeWindowEvent, value); }
        }

        public void ShowDialog(UIElement parent, UserControl objectToShow, Action<bool> completed)
        {
            this.parent = parent;
            this.completeAction = completed;
            this.completeActionWithValue = null;
            this.content.Content = objectToShow;
            this.Visibility = Visibility.Visible;
        }

        public void ShowDialog(UIElement parent, UserControl objectToShow, Action<bool, object> completed)
        {
            this.parent = parent;
            this.completeActionWithValue = completed;
            this.completeAction = null;
            this.content.Content = objectToShow;
            this.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The layer is hidden and cleared before the callback runs, so a callback that calls
        /// ShowDialog again leaves the new dialog visible. A value callback receives null here.
        /// </summary>
        public void CloseDialog(bool result)
        {
            this.Visibility = Visibility.Collapsed;
            this.content.Content = null;

            // Only the callback given to the last ShowDialog is set.
            if (completeAction != null)
            {
                completeAction(result);
            }
            else if (completeActionWithValue != null)
            {
                completeActionWithValue(result, null);
            }
        }

        public void CloseDialog(bool result, object param)
        {
            this.Visibility = Visibility.Collapsed;
            this.content.Content = null;

            // Only the callback given to the last ShowDialog is set; one without a value drops it.
            if (completeActionWithValue != null)
            {
                completeActionWithValue(result, param);
            }
            else if (completeAction != null)
            {
                completeAction(result);
            }
        }

        /// <summary>
        /// Returns null after CloseDialog, because closing clears the content.
        /// </summary>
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
        /// A press on the Border raises ShakeWindow and leaves the dialog open.
        /// </summary>
        private void Border_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            shakeMe();
        }
    }
}
