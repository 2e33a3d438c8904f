/*
 * A context menu offering the same column choices as MediaColumnMenu. The constructor builds a
 * MediaColumnMenu only to take its items. Each time the menu opens, it refreshes their check marks
 * from the current view.
 */
using System.Windows;
using System.Windows.Controls;

using NORSANEX;
using DiskAid;

namespace DiskAid.Datasets.Medias {
    /// <summary>
    /// MediaColumnContextMenu
    /// </summary>
    public class MediaColumnContextMenu : Datasets.BaseClasses.ContextMenuController {
        MediaColumnMenu _MediaColumnMenu = new MediaColumnMenu();

        /// <summary>
        /// MediaColumnContextMenu
        /// </summary>
        public MediaColumnContextMenu() {
            // Items are moved rather than shared, because a WPF element has one logical parent.
            // The count is taken first since each RemoveAt(0) shifts the next item to index 0;
            // three items mean three passes reading index 0.
            int count = _MediaColumnMenu.Items.Count;
            while (count-- > 0) {
                MenuItem menuItem = _MediaColumnMenu.Items[0] as MenuItem;
                if (menuItem != null) {
                    _MediaColumnMenu.Items.RemoveAt(0);
                    this.Items.Add(menuItem);
                }
            }
            this.Style = this.FindResource("ContextMenuStyleKey") as Style;
            this.Opened += _MediaColumnContextMenu_Opened;

        }

        // Events

        void _MediaColumnContextMenu_Opened(object sender, RoutedEventArgs e) {
            MediaColumnMenu.UpdateSubmenuItemsCheckState(this.Items);
        }
    }
}
