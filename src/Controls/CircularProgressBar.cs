/*
 * Builds a fixed ring of nine dots whose opacity falls from full to about one ninth, and turns the
 * whole canvas with an endless animation. The IsVisibleChanged handler starts the turn when the
 * control is shown and clears it by passing null when it is hidden, so the rotation runs only
 * while the control is visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace PresetGUI.Controls
{
    /// <summary>
    /// A ring of dots turning while the main window waits (MainWindow.setLoading shows and hides it).
    /// </summary>
    public class CircularProgressBar : UserControl
    {
        public CircularProgressBar()
        {
            const int dots = 9;
            const double radius = 20;
            Canvas canvas = new Canvas { Width = 2 * radius + 10, Height = 2 * radius + 10 };
            for (int i = 0; i < dots; i++)
            {
                // Dot 0 sits at the top (sin 0 and cos 1 put it at left 20, top 0), and the later
                // dots follow clockwise, 40 degrees apart.
                double angle = 2 * Math.PI * i / dots;
                Ellipse dot = new Ellipse { Width = 8, Height = 8, Fill = Brushes.SteelBlue, Opacity = 1.0 - (double)i / dots };
                Canvas.SetLeft(dot, radius + radius * Math.Sin(angle));
                Canvas.SetTop(dot, radius - radius * Math.Cos(angle));
                canvas.Children.Add(dot);
            }

            RotateTransform rotation = new RotateTransform(0, canvas.Width / 2, canvas.Height / 2);
            canvas.RenderTransform = rotation;
            Content = canvas;

            DoubleAnimation turn = new DoubleAnimation(0, -360, new Duration(TimeSpan.FromSeconds(1.2))) { RepeatBehavior = RepeatBehavior.Forever };
            IsVisibleChanged += (s, e) =>
            {
                if (IsVisible) rotation.BeginAnimation(RotateTransform.AngleProperty, turn);
                else rotation.BeginAnimation(RotateTransform.AngleProperty, null);
            };
        }
    }
}
