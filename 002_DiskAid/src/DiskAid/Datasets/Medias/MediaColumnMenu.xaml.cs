/*
 * A menu whose items stand for media list columns. Whenever its submenu opens, and whenever
 * MediaColumnContextMenu opens (it calls the same static helper), each item's check mark is set
 * from whether the current view shows that column.
 */
using System.Windows;
using System.Windows.Controls;

using NORSANEX;

namespace DiskAid.Datasets.Medias {
    /// <summary>
    /// MediaColumnMenu
    /// </summary>
    public partial class MediaColumnMenu : MenuItem {
        /// <summary>
        /// MediaColumnMenu
        /// </summary>
        public MediaColumnMenu() {
            InitializeComponent();
        }

        // ========= static functions ===========
        /// <summary>
        /// UpdateSubmenuItemsCheckState
        /// </summary>
        public static void UpdateSubmenuItemsCheckState(ItemCollection menuItems) {
            MediaViewController mediaViewController;
            MediaPlaylistViewController mediaPlaylistDetailsViewController;
            
            // The current view controller decides the state. A MediaViewController is tried first,
            // then a MediaPlaylistViewController; if it is neither, the check marks are left
            // unchanged.
            if ((mediaViewController = App.DiskAidWindowController.CurrentViewController as MediaViewController) != null) {
                foreach (var item in menuItems) {
                    MenuItem menuItem;
                    if ((menuItem = item as MenuItem) != null) {
                        // Each item's Tag holds the column key as a string; a Tag that is not a
                        // string passes null to the visibility check.
                        menuItem.IsChecked = mediaViewController.IsColumnVisibleForCurrentMediaKind(menuItem.Tag as string);
                    }
                }
            }
            else if ((mediaPlaylistDetailsViewController = App.DiskAidWindowController.CurrentViewController as MediaPlaylistViewController) != null) {

                foreach (var item in menuItems) {
                    MenuItem menuItem;
                    if ((menuItem = item as MenuItem) != null) {
                        menuItem.IsChecked = mediaPlaylistDetailsViewController.IsColumnVisibleForCurrentMediaKind(menuItem.Tag as string);
                    }
                }
            }
        }


        // ========= events =========
        // Fires before dropdown list shows
        private void _MediaColumnMenu_SubmenuOpened(object sender, RoutedEventArgs e) {
            UpdateSubmenuItemsCheckState(this.Items);
        }
    }
}
