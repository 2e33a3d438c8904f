using System.Windows;
using System.Windows.Controls;

namespace DiskAid.Datasets.BaseClasses.Dragging
{
    /// <summary>
    /// Drop helper of a tree view: DropTarget is the innermost tree item under the pointer.
    /// </summary>
    public class TreeViewDropHelper : DropHelper<TreeView, TreeViewItem>
    {
        public TreeViewDropHelper(TreeView treeView, string[] dataFormats = null, DragDropEffects effects = DragDropEffects.Copy)
            : base(treeView, dataFormats, effects)
        {
        }
    }
}
