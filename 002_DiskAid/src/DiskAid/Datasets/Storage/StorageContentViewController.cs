using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using Externals.Datasets.Storage;

namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// The right pane of the storage view: the content of one folder (DisplayedFolder) in a list
    /// box. Each layout (icons, large icons, tiles, list, details) is a subclass whose XAML holds
    /// the list box and the text shown for an empty folder, and hands them over with
    /// _SetContentElements.
    /// </summary>
    public class StorageContentViewController : Page
    {
        private StorageItemNode _DisplayedFolder;
        private ListCollectionView _ContentView;
        private UIElement _EmptyFolderElement;
        private bool _IsEmptyFolder;

        /// <summary>
        /// The list showing the folder content: a NORSANEX ListBox or ListView.
        /// </summary>
        public ListBox ContentListBox { get; private set; }

        /// <summary>
        /// Type select of ContentListBox, matching what is typed against the item names.
        /// </summary>
        public NORSANEX.Helpers.ListBoxTypeSelectListener ListBoxTypeSelectListener { get; private set; }

        /// <summary>
        /// Called when the selection of ContentListBox changes.
        /// </summary>
        public Action<StorageContentViewController, SelectionChangedEventArgs> SelectionChangedAction { get; set; }

        /// <summary>
        /// The folder whose children are listed, hidden items and the tree's placeholder child left
        /// out, sorted by name. Setting the folder already displayed refreshes the list (its
        /// children were updated in place) and keeps the selection.
        /// </summary>
        public StorageItemNode DisplayedFolder
        {
            get { return _DisplayedFolder; }
            set
            {
                if (value != null && value == _DisplayedFolder && _ContentView != null)
                {
                    _ContentView.Refresh();
                }
                else
                {
                    _DisplayedFolder = value;
                    _ContentView = value == null ? null : _NewContentView(value);
                    if (ContentListBox != null)
                        ContentListBox.ItemsSource = _ContentView;
                }

                // A folder not loaded yet is not shown as empty.
                IsEmptyFolder = _ContentView != null && _ContentView.IsEmpty && !value.StorageItem.NeedsUpdate && !value.IsUpdating;
            }
        }

        /// <summary>
        /// Shows or hides the empty folder text.
        /// </summary>
        public bool IsEmptyFolder
        {
            get { return _IsEmptyFolder; }
            set
            {
                _IsEmptyFolder = value;
                if (_EmptyFolderElement != null)
                    _EmptyFolderElement.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// A new list of the selected nodes, in selection order.
        /// </summary>
        public List<StorageItemNode> GetSelectedNodes()
        {
            if (ContentListBox == null)
                return new List<StorageItemNode>();

            return ContentListBox.SelectedItems.OfType<StorageItemNode>().ToList();
        }

        /// <summary>
        /// Called by each layout once its XAML is loaded.
        /// </summary>
        protected void _SetContentElements(ListBox contentListBox, UIElement emptyFolderElement)
        {
            ContentListBox = contentListBox;
            _EmptyFolderElement = emptyFolderElement;

            var norsanexListBox = contentListBox as NORSANEX.CSharp.Windows.Controls.ListBox;
            var norsanexListView = contentListBox as NORSANEX.CSharp.Windows.Controls.ListView;
            if (norsanexListBox != null)
            {
                norsanexListBox.SetTypeSelectItemValueGetter<StorageItemNode>(node => new[] { node.LocalizedName });
                ListBoxTypeSelectListener = norsanexListBox.TypeSelectListener;
            }
            else if (norsanexListView != null)
            {
                norsanexListView.SetTypeSelectItemValueGetter<StorageItemNode>(node => new[] { node.LocalizedName });
                ListBoxTypeSelectListener = norsanexListView.TypeSelectListener;
            }

            ContentListBox.SelectionChanged += (sender, e) =>
            {
                if (SelectionChangedAction != null)
                    SelectionChangedAction(this, e);
            };

            ContentListBox.ItemsSource = _ContentView;
            IsEmptyFolder = _IsEmptyFolder;
        }

        private static ListCollectionView _NewContentView(StorageItemNode folder)
        {
            var view = new ListCollectionView(folder.ChildrenNodes);

            view.Filter = o => o != StorageItemNode.StorageItemNodeFakeNode && !(o as StorageItemNode).IsHidden;
            view.CustomSort = new NORSANEX.Data.Generic.SortDescriptor<StorageItemNode>("NodeSorter", (node1, node2, descriptor) => node1.LocalizedName.CompareTo(node2.LocalizedName));

            return view;
        }
    }
}
