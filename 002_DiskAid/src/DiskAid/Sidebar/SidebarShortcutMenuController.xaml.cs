using DiskAid.Datasets.BaseClasses;

namespace DiskAid.Sidebar
{
    /// <summary>
    /// The context menu shared by the sidebar's shortcut items. Its item removes the shortcut of
    /// the item the menu was opened on (the SidebarShortcutItem given as command parameter).
    /// </summary>
    public partial class SidebarShortcutMenuController : ContextMenuController
    {
        public SidebarShortcutMenuController()
        {
            InitializeComponent();
        }
    }
}
