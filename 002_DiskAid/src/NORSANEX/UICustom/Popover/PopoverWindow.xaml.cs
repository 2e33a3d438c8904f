/*
 * Shows a window with an arrow that points at a target element. ShowRelativeToElement stores the
 * element, hooks the key and parent-move events and shows the window. _UpdatePosition flips the
 * arrow side when the popover would run off the screen, then sets Top and Left so the arrow sits
 * next to the element's horizontal center. Positioning needs the window's actual size, so it
 * returns early until loaded, runs again in Loaded, and reruns each time the parent window moves.
 * Any key press closes the window, and the deactivation handler closes it only when
 * CloseOnDeactivate is true.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

using NORSANEX;

namespace NORSANEX.UICustom.Popover
{
    /// <summary>
    /// Interaction logic for PopoverWindow.xaml
    /// </summary>
    public partial class PopoverWindow : Window
    {
        /// <summary>
        /// Top places the popover below the element with the arrow on its upper edge; Bottom places
        /// it above.
        /// </summary>
        public enum VerticalArrowPosition
        {
            Top,
            Bottom,
        }

        /// <summary>
        /// Picks which part of the popover's width the arrow sits in, which decides how far the
        /// popover extends to either side of the element's center.
        /// </summary>
        public enum HorizontalArrowPosition
        {
            Left,
            Center,
            Right,
        }
        
        /// <summary>
        /// Defaults are: no content, arrow Top and Center, close on deactivate, and a corner radius
        /// of 10.
        /// </summary>
        public static readonly DependencyProperty PopoverContentProperty        = DependencyProperty.Register("PopoverContent",         typeof(UserControl),            typeof(PopoverWindow), new PropertyMetadata(null));

        public static readonly DependencyProperty VerticalArrowStyleProperty    = DependencyProperty.Register("VerticalArrowStyle",     typeof(VerticalArrowPosition),  typeof(PopoverWindow), new FrameworkPropertyMetadata(VerticalArrowPosition.Top));
        public static readonly DependencyProperty HorizontalArrowStyleProperty  = DependencyProperty.Register("HorizontalArrowStyle",   typeof(HorizontalArrowPosition),typeof(PopoverWindow), new FrameworkPropertyMetadata(HorizontalArrowPosition.Center));

        public static readonly DependencyProperty CloseOnDeactivateProperty     = DependencyProperty.Register("CloseOnDeactivate",      typeof(bool),                   typeof(PopoverWindow), new FrameworkPropertyMetadata(true));
        public static readonly DependencyProperty CornerRadiusProperty          = DependencyProperty.Register("CornerRadius",           typeof(CornerRadius),           typeof(PopoverWindow), new FrameworkPropertyMetadata(new CornerRadius(10)));

        /// <summary>
        /// Anchor element set by ShowRelativeToElement; while it is null, _UpdatePosition does
        /// nothing.
        /// </summary>
        protected FrameworkElement  _RelativeElement;

        public PopoverWindow()
        {
            this.Loaded                     += _OnLoaded;

            this.InitializeComponent();
        }

        #region Public Properties

        public UserControl PopoverContent
        {
            get { return (UserControl)GetValue(PopoverContentProperty); }
            set { SetValue(PopoverContentProperty, value); }
        }

        public VerticalArrowPosition VerticalArrowStyle
        {
            get { return (VerticalArrowPosition)GetValue(VerticalArrowStyleProperty); }
            set { SetValue(VerticalArrowStyleProperty, value); }
        }

        public HorizontalArrowPosition HorizontalArrowStyle
        {
            get { return (HorizontalArrowPosition)GetValue(HorizontalArrowStyleProperty); }
            set { SetValue(HorizontalArrowStyleProperty, value); }
        }

        public bool CloseOnDeactivate
        {
            get { return (bool)GetValue(CloseOnDeactivateProperty); }
            set { SetValue(CloseOnDeactivateProperty, value); }
        }

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Each call adds the key and parent-move handlers again. On the first show the window is
        /// not yet loaded, so the real positioning happens in _OnLoaded.
        /// </summary>
        public void ShowRelativeToElement(FrameworkElement element)
        {
            _RelativeElement = element;

            this.PreviewKeyDown += _PopoverWindow_PreviewKeyDown;

            if ((element != null) && (element.Window() != null))
            {
                element.Window().LocationChanged += _OnParentWindowLocationChanged;
            }

            _UpdatePosition();
            this.Show();
        }

        #endregion

        #region Protected Methods

        protected void _UpdatePosition()
        {
            if (!this.IsLoaded)
            {
                return;
            }

            if (_RelativeElement == null)
            {
                return;
            }

            Window windowParent = _RelativeElement.Window();
            if (windowParent == null)
            {
                return;
            }

            var _ScreenSupposedToMove = windowParent?.Screen();
            if (_ScreenSupposedToMove == null)
            {
                return;
            }

            // PointToScreen returns device pixels; TransformFromDevice converts them to
            // device-independent units to match Top, Left and ActualHeight. At 150% scaling, 300
            // pixels become 200 units.
            var parentLocation = _RelativeElement.PointToScreen(new Point(0, 0));
            parentLocation = PresentationSource.FromVisual(_RelativeElement.Window()).CompositionTarget.TransformFromDevice.Transform(parentLocation);

            // Flips the arrow when the popover would leave the screen vertically. For example, an
            // element at Y 900 with height 20 and a 200-high popover gives 1120, which reaches a
            // 1080 screen, so the arrow becomes Bottom.
            if (this.VerticalArrowStyle == VerticalArrowPosition.Top)
            {
                if ((parentLocation.Y + _RelativeElement.ActualHeight + this.ActualHeight) >= _ScreenSupposedToMove.Bounds.Height)
                {
                    this.VerticalArrowStyle = VerticalArrowPosition.Bottom;
                }
            }
            else
            {
                if ((parentLocation.Y - this.ActualHeight) <= 0)
                {
                    this.VerticalArrowStyle = VerticalArrowPosition.Top;
                }
            }

            // The horizontal checks measure from the element's center. In the Center case, both
            // flips can fire, and Left wins because it is checked last.
            if (this.HorizontalArrowStyle == HorizontalArrowPosition.Left)
            {
                if ((parentLocation.X + (_RelativeElement.ActualWidth / 2) + this.ActualWidth) >= _ScreenSupposedToMove.Bounds.Width)
                {
                    this.HorizontalArrowStyle = HorizontalArrowPosition.Right;
                }
            }
            else if (this.HorizontalArrowStyle == HorizontalArrowPosition.Center)
            {
                if ((parentLocation.X + (_RelativeElement.ActualWidth / 2) + (this.ActualWidth / 2)) >= _ScreenSupposedToMove.Bounds.Width)
                {
                    this.HorizontalArrowStyle = HorizontalArrowPosition.Right;
                }

                if ((parentLocation.X - (_RelativeElement.ActualWidth / 2) - (this.ActualWidth / 2)) <= 0)
                {
                    this.HorizontalArrowStyle = HorizontalArrowPosition.Left;
                }
            }
            else if (this.HorizontalArrowStyle == HorizontalArrowPosition.Right)
            {
                if ((parentLocation.X - (_RelativeElement.ActualWidth / 2) - this.ActualWidth) <= 0)
                {
                    this.HorizontalArrowStyle = HorizontalArrowPosition.Left;
                }
            }

            Point arrowLocation;
            FrameworkElement arrow;

            if (this.VerticalArrowStyle == VerticalArrowPosition.Top)
            {
                arrow = _TopArrow;
                arrowLocation = arrow.TranslatePoint(new Point(0, 0), this);

                // The arrow's top edge ends up 10 units below the element's bottom, after allowing
                // for the arrow's offset inside the window.
                Top = parentLocation.Y + _RelativeElement.ActualHeight - arrowLocation.Y + 10;
            }
            else 
            {
                arrow = _BottomArrow;
                arrowLocation = arrow.TranslatePoint(new Point(0, 0), this);

                // This simplifies to parentY - arrowY - arrowHeight - 10, so the arrow's bottom
                // edge sits 10 units above the element's top.
                Top = parentLocation.Y - this.ActualHeight + (this.ActualHeight - (arrowLocation.Y + arrow.ActualHeight)) - 10;
            }

            // DesiredSize includes the margins, so they are subtracted to get the arrow's visible
            // width.
            var arrowDesiredWidth = (arrow.DesiredSize.Width - (arrow.Margin.Left + arrow.Margin.Right));

            if (this.HorizontalArrowStyle == HorizontalArrowPosition.Left)
            {
                // Aligns the arrow's center with the element's center. For an element at X 100
                // with width 40, and an arrow at X 20 with width 16, Left = 120 - 28 = 92.
                Left = parentLocation.X + (_RelativeElement.ActualWidth / 2) - (arrowLocation.X + (arrowDesiredWidth / 2));
            }
            else if (this.HorizontalArrowStyle == HorizontalArrowPosition.Center)
            {
                Left = parentLocation.X + (_RelativeElement.ActualWidth / 2) - (this.ActualWidth / 2);
            }
            else if (this.HorizontalArrowStyle == HorizontalArrowPosition.Right)
            {
                Left = parentLocation.X + (_RelativeElement.ActualWidth / 2) - (this.ActualWidth - arrowLocation.X - (arrowDesiredWidth / 2));
            }
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// This is the first point where ActualWidth and ActualHeight are known. The handler then
        /// detaches so it runs once.
        /// </summary>
        protected void _OnLoaded(object sender, RoutedEventArgs e)
        {
            _UpdatePosition();

            this.Loaded -= _OnLoaded;
        }

        /// <summary>
        /// Deactivated is unhooked first so the window does not also run the deactivation handler
        /// while it closes.
        /// </summary>
        void _PopoverWindow_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            this.Deactivated -= _Window_OnDeactivated;
            this.Close();
        }

        void _Window_OnDeactivated(object sender, EventArgs e)
        {
            if (this.CloseOnDeactivate)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Keeps the popover next to its element while the parent window is dragged.
        /// </summary>
        void _OnParentWindowLocationChanged(object sender, EventArgs e)
        {
            _UpdatePosition();
        }

        #endregion
    }
}
