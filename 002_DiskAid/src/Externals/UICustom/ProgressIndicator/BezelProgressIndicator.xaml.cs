using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Windows.Media;

namespace Externals.UICustom.ProgressIndicator
{
    public partial class BezelProgressIndicator : UserControl
    {
        /// <summary>
        /// Identifies the BezelSize dependency property
        /// </summary>
        public static readonly DependencyProperty BezelSizeProperty =
            DependencyProperty.Register("BezelSize", typeof(double), typeof(BezelProgressIndicator),
                  new PropertyMetadata(24.0, new PropertyChangedCallback(_BezelSizeChanged)));

        /// <summary>
        /// Identifies the BezelColor dependency property
        /// </summary>
        public static readonly DependencyProperty BezelColorProperty =
            DependencyProperty.Register("BezelColor", typeof(SolidColorBrush), typeof(BezelProgressIndicator),
                  new PropertyMetadata(Brushes.Black, new PropertyChangedCallback(_BezelColorChanged)));

        /// <summary>
        /// Identifies the VisibleWhenStopped dependency property
        /// </summary>
        public static readonly DependencyProperty VisibleWhenStoppedProperty =
            DependencyProperty.Register("VisibleWhenStopped", typeof(bool), typeof(BezelProgressIndicator),
                  new PropertyMetadata(false, new PropertyChangedCallback(_VisibleWhenStoppedChanged)));
       

        /// <summary>
        /// Identifies the IsStopped dependency property
        /// </summary>
        public static readonly DependencyProperty IsStoppedProperty =
            DependencyProperty.Register("IsStopped", typeof(bool), typeof(BezelProgressIndicator),
                  new PropertyMetadata(true, new PropertyChangedCallback(_IsStoppedChanged)));
        /// <summary>
        /// Timer, phase and list are static, so every indicator in the process spins in step on one
        /// dispatcher timer.
        /// </summary>
        private static DispatcherTimer _AnimationTimer;
        private static uint _AnimationPhase;

        private static List<BezelProgressIndicator> _AnimatedBezels;

        /// <summary>
        /// Gets/sets the bezel's size
        /// </summary>
        public double BezelSize
        {
            get { return (double)GetValue(BezelSizeProperty); }
            set { SetValue(BezelSizeProperty, value); }
        }

        /// <summary>
        /// Gets/sets the bezel's color
        /// </summary>
        public SolidColorBrush BezelColor
        {
            get { return (SolidColorBrush)GetValue(BezelColorProperty); }
            set { SetValue(BezelColorProperty, value); }
        }

        /// <summary>
        /// Gets/sets a value indicating whether to hide or show the bezel when the animation has stopped
        /// </summary>
        public bool VisibleWhenStopped
        {
            get { return (bool)GetValue(VisibleWhenStoppedProperty); }
            set { SetValue(VisibleWhenStoppedProperty, value); }
        }

        /// <summary>
        /// Gets/sets a value indicating whether the animation is running
        /// </summary>
        public bool IsStopped
        {
            get { return (bool)GetValue(IsStoppedProperty); }
            set { SetValue(IsStoppedProperty, value); }
        }


        /// <summary>
        /// Handles change to the BezelSize property
        /// </summary>
        /// <param name="sender">The object on which the property has changed</param>
        /// <param name="e">Event data for the event</param>
        private static void _BezelSizeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            BezelProgressIndicator indicator = sender as BezelProgressIndicator;

            // The lines only exist after Initialized has run, so a change before that touches an
            // empty list and is reapplied from the Initialized handler.
            foreach (Line line in indicator._Lines)
            {
                line.Stroke = indicator.BezelColor;
                line.StrokeThickness = indicator.BezelSize * 0.08;
                // Each line runs along the outer fifth of the radius, pulled in by one stroke
                // width so the round cap stays inside. Example: size 24 gives thickness 1.92, X1
                // 17.28, X2 22.08.
                line.X1 = indicator.BezelSize / 5.0 * 4.0 - line.StrokeThickness;
                line.Y1 = line.StrokeThickness / 2;
                line.X2 = indicator.BezelSize - line.StrokeThickness;
                line.Y2 = line.StrokeThickness / 2;
            }
        }

        /// <summary>
        /// Handles changes to the BezelColor property
        /// </summary>
        /// <param name="sender">The object on which the property has changed</param>
        /// <param name="e">Event data for the event</param>
        private static void _BezelColorChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            BezelProgressIndicator indicator = sender as BezelProgressIndicator;

            foreach (Line line in indicator._Lines)
            {
                line.Stroke = indicator.BezelColor;
            }
        }

        /// <summary>
        /// Handles changes to the VisibleWhenStopped property
        /// </summary>
        /// <param name="sender">The object on which the property has changed</param>
        /// <param name="e">Event data for the event</param>
        private static void _VisibleWhenStoppedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            BezelProgressIndicator indicator = sender as BezelProgressIndicator;

            if (indicator.IsStopped)
                indicator.Visibility = (bool)e.NewValue ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// Handles changes to the IsStopped property
        /// </summary>
        /// <param name="sender">The object on which the property has changed</param>
        /// <param name="e">Event data for the event</param>
        private static void _IsStoppedChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            BezelProgressIndicator indicator = sender as BezelProgressIndicator;

            if ((bool)e.NewValue) // Animation is stopped?
            {
                // The Contains check makes repeated stop or start values harmless, so the shared
                // list never holds one indicator twice.
                if (_AnimatedBezels.Contains(indicator))
                {
                    _AnimatedBezels.Remove(indicator);

                    if (!indicator.VisibleWhenStopped)
                        indicator.Visibility = System.Windows.Visibility.Hidden;

                    // The one shared timer runs only while at least one indicator animates, and
                    // the phase is reset so the next start begins from the same frame.
                    if (_AnimatedBezels.Count == 0)  // Last animating bezel stopped?
                    {
                        _AnimationTimer.Stop(); // Stop the timer
                        _AnimationPhase = 0;
                    }
                }
            }
            else // Animation is started!
            {
                if (!_AnimatedBezels.Contains(indicator))
                {
                    indicator.Visibility = System.Windows.Visibility.Visible;
                    _AnimatedBezels.Add(indicator);

                    // Only the first indicator to start launches the timer; later ones join the
                    // shared phase already in progress.
                    if (_AnimatedBezels.Count == 1) // First animating bezel started!
                    {
                        _AnimationPhase = 0;
                        _AnimationTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Handles timer ticks to animate bezels that are currently animating
        /// </summary>
        /// <param name="sender">The object on which the event was raised</param>
        /// <param name="e">Event data for the event</param>
        private static void _AnimationTimer_Tick(object sender, EventArgs e)
        {
            // The phase steps through 0 to 11, one step per line, so the bright spot moves one
            // line each tick.
            _AnimationPhase = (_AnimationPhase + 1) % 12;

            foreach (BezelProgressIndicator indicator in _AnimatedBezels)
            {
                uint animationPhase = _AnimationPhase;

                foreach (Line line in indicator._Lines)
                    line.Opacity = 1.0 - Math.Sqrt(animationPhase++ % 12) * 0.25;
            }
        }

        /// <summary>
        /// The timer is made here but only started when the first indicator starts animating.
        /// </summary>
        static BezelProgressIndicator()
        {
            _AnimationTimer = new DispatcherTimer();
            _AnimationPhase = 0;
            _AnimatedBezels = new List<BezelProgressIndicator>();

            // At 83 ms per tick the twelve steps take about one second per full turn.
            _AnimationTimer.Interval = TimeSpan.FromMilliseconds(83.0);
            _AnimationTimer.Tick += new EventHandler(_AnimationTimer_Tick);
        }

        /// <summary>
        /// A list of the lines drawn to form the bezel indicator around the UserControl
        /// </summary>
        private List<Line> _Lines = new List<Line>();

        /// <summary>
        /// Creates a new bezel progress indicator and initializes it
        /// </summary>
        public BezelProgressIndicator()
        {
            // Register this event handler for later so that the lines are created before attempting to initialize the
            // indicator
            this.Initialized += new EventHandler(_BezelProgressIndicator_Initialized);

            // The handler is hooked first so the Initialized event raised during
            // InitializeComponent reaches it and _ContentGrid is already set.
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Initialized event by drawing the lines that make up the bezel indicator
        /// </summary>
        /// <param name="sender">The object on which the event has occurred</param>
        /// <param name="e">Event data for the event</param>
        private void _BezelProgressIndicator_Initialized(object sender, EventArgs e)
        {
            // Twelve lines, each rotated 30 degrees apart, make up the full circle.
            for (int i = 0; i < 12; i++)
            {
                Line line = new Line();
                line.StrokeStartLineCap = PenLineCap.Round;
                line.StrokeEndLineCap = PenLineCap.Round;
                line.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                line.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                line.RenderTransformOrigin = new Point(0.5, 0.5);
                // Starting at 270 degrees and stepping backwards places line 0 at the top and the
                // rest counter-clockwise.
                line.RenderTransform = new RotateTransform(270 + 30 * -i);
                // This matches the opacity the timer would give at phase 0, so a stopped but
                // visible indicator shows a static fade.
                line.Opacity = 1.0 - Math.Sqrt(i) * 0.25;

                _Lines.Add(line);
                _ContentGrid.Children.Add(line);
            }

            // The property callbacks ran before any lines existed, so size, color and visibility
            // are applied once here.
            _BezelSizeChanged(this, new DependencyPropertyChangedEventArgs(BezelProgressIndicator.BezelSizeProperty,
                                                                           BezelSize, BezelSize));
            _VisibleWhenStoppedChanged(this, new DependencyPropertyChangedEventArgs(BezelProgressIndicator.BezelSizeProperty,
                                                                                    VisibleWhenStopped, VisibleWhenStopped));

            // We no longer need this handler again...
            this.Initialized -= new EventHandler(_BezelProgressIndicator_Initialized);
        }
    }
}
