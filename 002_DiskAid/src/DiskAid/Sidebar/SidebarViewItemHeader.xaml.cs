/*
 * A toggle-button header for one sidebar row. It exposes the row's visuals (icons, label,
 * templates, corner radius, selection and active state) as dependency properties for its XAML
 * template to bind to. A click is reported as the bubbling HeaderClicked routed event, raised only
 * after the enclosing SidebarViewItem has been selected. While its context menu is open, the
 * header publishes its SidebarItem data context to the enclosing SidebarView as ClickedItem, and
 * clears it when the menu closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using System.Windows.Media;
using NORSANEX.Debugging;
using NORSANEX;

namespace DiskAid.Sidebar
{
    /// <summary>
    /// Interaction logic for SidebarViewItemHeader.xaml
    /// </summary>
    public partial class SidebarViewItemHeader : ToggleButton
    {
        #region Events

        /// <summary>
        /// Wraps the routed event so that handlers are stored on the element; because the event
        /// bubbles, ancestors such as the tree view can also handle it.
        /// </summary>
        public event RoutedEventHandler HeaderClicked
        {
            add { AddHandler(HeaderClickedEvent, value); }
            remove { RemoveHandler(HeaderClickedEvent, value); }
        }

        /// <summary>
        /// Selection happens before the event is raised, so HeaderClicked handlers already see this
        /// row selected and its path marked active.
        /// </summary>
        public void RaiseHeaderClicked(object sender, RoutedEventArgs e)
        {
            // Ensure that the SidebarViewItem is selected
            SidebarViewItem sidebarViewItem = this.GetVisualAncestorOfType<SidebarViewItem>();
            // Expects the header to sit inside a SidebarViewItem. SetSelected picks the row
            // through TreeViewItem's non-public Select method, then marks the path to it active on
            // the SidebarView.
            sidebarViewItem.SetSelected(true);
            /////
            RaiseEvent(new RoutedEventArgs(HeaderClickedEvent));
        }        
        #endregion

        #region Routed Events
        /// <summary>
        /// Registered with Bubble routing, so the event travels from the header up through its
        /// visual ancestors.
        /// </summary>
        public static readonly RoutedEvent HeaderClickedEvent =
            EventManager.RegisterRoutedEvent("HeaderClicked",
                                             RoutingStrategy.Bubble, typeof(RoutedEventHandler),
                                             typeof(SidebarViewItemHeader));
        #endregion

        #region Properties
        /// <summary>
        /// Defaults to default(CornerRadius), meaning all four corners are zero.
        /// </summary>
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(default(CornerRadius)));
        //////////////////////
        public Brush Background
        {
            get { return (Brush)GetValue(BackgroundProperty); }
            set { SetValue(BackgroundProperty, value); }
        }
        /// <summary>
        /// Registered with SidebarViewItemHeader as its owner and a null default, so no brush is
        /// drawn until a style or binding supplies one.
        /// </summary>
        public static readonly DependencyProperty BackgroundProperty =
            DependencyProperty.Register("Background", typeof(Brush), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public BitmapSource ExpanderIcon
        {
            get { return (BitmapSource)GetValue(ExpanderIconProperty); }
            set { SetValue(ExpanderIconProperty, value); }
        }
        /// <summary>
        /// The icon and template properties all default to null and are read only by bindings in
        /// the control's template.
        /// </summary>
        public static readonly DependencyProperty ExpanderIconProperty =
            DependencyProperty.Register("ExpanderIcon", typeof(BitmapSource), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public DataTemplate ExpanderIconTemplate
        {
            get { return (DataTemplate)GetValue(ExpanderIconTemplateProperty); }
            set { SetValue(ExpanderIconTemplateProperty, value); }
        }
        public static readonly DependencyProperty ExpanderIconTemplateProperty =
            DependencyProperty.Register("ExpanderIconTemplate", typeof(DataTemplate), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public BitmapSource Icon
        {
            get { return (BitmapSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(BitmapSource), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public string IconPath
        {
            get { return (string)GetValue(IconPathProperty); }
            set { SetValue(IconPathProperty, value); }
        }
        /// <summary>
        /// IconPath and IconPathAlt hold strings, while Icon holds a BitmapSource; nothing in this
        /// class turns one into the other.
        /// </summary>
        public static readonly DependencyProperty IconPathProperty =
            DependencyProperty.Register("IconPath", typeof(string), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public string IconPathAlt
        {
            get { return (string)GetValue(IconPathAltProperty); }
            set { SetValue(IconPathAltProperty, value); }
        }
        public static readonly DependencyProperty IconPathAltProperty =
            DependencyProperty.Register("IconPathAlt", typeof(string), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public DataTemplate IconTemplate
        {
            get { return (DataTemplate)GetValue(IconTemplateProperty); }
            set { SetValue(IconTemplateProperty, value); }
        }
        public static readonly DependencyProperty IconTemplateProperty =
            DependencyProperty.Register("IconTemplate", typeof(DataTemplate), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }
        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(string), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public DataTemplate LabelTemplate
        {
            get { return (DataTemplate)GetValue(LabelTemplateProperty); }
            set { SetValue(LabelTemplateProperty, value); }
        }
        public static readonly DependencyProperty LabelTemplateProperty =
            DependencyProperty.Register("LabelTemplate", typeof(DataTemplate), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public BitmapSource StatusIcon
        {
            get { return (BitmapSource)GetValue(StatusIconProperty); }
            set { SetValue(StatusIconProperty, value); }
        }
        public static readonly DependencyProperty StatusIconProperty =
            DependencyProperty.Register("StatusIcon", typeof(BitmapSource), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public DataTemplate StatusIconTemplate
        {
            get { return (DataTemplate)GetValue(StatusIconTemplateProperty); }
            set { SetValue(StatusIconTemplateProperty, value); }
        }
        public static readonly DependencyProperty StatusIconTemplateProperty =
            DependencyProperty.Register("StatusIconTemplate", typeof(DataTemplate), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(null));
        //////////////////////
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }
        /// <summary>
        /// Both IsSelected and IsActive start false and are plain stored values; nothing in this
        /// class changes them.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(false));
        //////////////////////
        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool), typeof(SidebarViewItemHeader),
                                        new PropertyMetadata(false));
        #endregion

        #region Constructors
        /// <summary>
        /// Overrides the default style key, so WPF looks up the theme style keyed by this type
        /// instead of ToggleButton's style.
        /// </summary>
        static SidebarViewItemHeader()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                                    typeof(SidebarViewItemHeader),
                                    new FrameworkPropertyMetadata(typeof(SidebarViewItemHeader)));
        }

        /// <summary>
        /// The context-menu handlers are attached before InitializeComponent loads the XAML.
        /// </summary>
        public SidebarViewItemHeader()
            : base()
        {
            this.ContextMenuOpening += new ContextMenuEventHandler(_ContextMenuOpening);
            this.ContextMenuClosing += new ContextMenuEventHandler(_ContextMenuClosing);
            InitializeComponent();
       }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns early when the header has no ContextMenu, so ClickedItem is only set for rows
        /// that actually have a menu.
        /// </summary>
        private void _ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (ContextMenu == null) {
                return;
            }
            /////
            SidebarView sidebarView = this.GetVisualAncestorOfType<SidebarView>();
            if (sidebarView != null)
            {
                // Stores the data context of this header as a SidebarItem, so menu commands can
                // act on the row that was right-clicked rather than on the selected one.
                sidebarView.ClickedItem = this.GetCurrentDataContext<SidebarItem>();
            }
        }

        /// <summary>
        /// Clears ClickedItem every time a menu closes, regardless of whether the opening handler
        /// set it.
        /// </summary>
        private void _ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            SidebarView sidebarView = this.GetVisualAncestorOfType<SidebarView>();
            if (sidebarView != null)
            {
                sidebarView.ClickedItem = null;
            }
        }
        #endregion

        /// <summary>
        /// Only defers to the base implementation; no named template parts are looked up here.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
    }
}
