using System.Windows;
using System.Windows.Controls;

namespace DiskAid.Datasets.BaseClasses.Dragging
{
    /// <summary>
    /// Drop helper of a list box or list view (a ListViewItem is a ListBoxItem): DropTarget is the
    /// list item under the pointer.
    /// </summary>
    public class ListBoxDropHelper : DropHelper<ListBox, ListBoxItem>
    {
        public ListBoxDropHelper(ListBox listBox, string[] dataFormats = null, DragDropEffects effects = DragDropEffects.Copy)
            : base(listBox, dataFormats, effects)
        {
        }
    }
}
