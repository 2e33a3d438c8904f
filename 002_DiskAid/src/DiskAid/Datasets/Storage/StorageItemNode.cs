/*
 * Wraps a StorageItem as a WPF tree node. Each node owns a list of child nodes, shows a filtered,
 * name-sorted view of its visible subdirectories, and works out display values such as icon name,
 * size text, type text and name on first read, then keeps them. A node whose item reports children
 * starts with one shared placeholder child, so the tree can show an expander before anything is
 * loaded. The node makes itself its item's delegate. When the item reports that an update has
 * ended, the children are rebuilt from the item's Children: existing nodes are reused by Udid, and
 * new nodes are created with this node as Parent. Folder and file-type icons are registered once
 * by name in a shared image registry, and the names are kept in static fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Media.Imaging;
using System.Windows.Data;
using System.Windows;
using System.ComponentModel;
using Externals.Helpers;
using NORSANEX;
using NORSANEX.Helpers;
using DiskAid.Helpers;

namespace DiskAid.Datasets.Storage
{
    /// <summary>
    /// Implements IStorageItemDelegate so the public constructor can hand the node to its item and
    /// receive the item's update start, progress, end and failure callbacks.
    /// </summary>
    public class StorageItemNode : DependencyObject, IStorageItemDelegate, INotifyPropertyChanged
    {
        private static string _FolderImageNamed;
        /// <summary>
        /// Built on the first read only. The icon of the Windows folder is fetched at five shell
        /// sizes and registered under one fixed name, and later reads just return that name.
        /// </summary>
        public static string FolderImageNamed {
            get {
                if (_FolderImageNamed == null) {
                    string windowsPath = Environment.GetFolderPath(Environment.SpecialFolder.Windows);

                    _FolderImageNamed = "FolderImageNamed";
                    List<BitmapFrame> folderFrames = new List<BitmapFrame>{
                        BitmapFrame.Create(FileSystemUtils.IconForPath(windowsPath, FileSystemUtils.ShellIconSize.SHGFI_SMALLICON, 16).ConvertToImageSource()),
                        BitmapFrame.Create(FileSystemUtils.IconForPath(windowsPath, FileSystemUtils.ShellIconSize.SHGFI_LARGEICON, 16).ConvertToImageSource()),
                        BitmapFrame.Create(FileSystemUtils.IconForPath(windowsPath, FileSystemUtils.ShellIconSize.SHIL_EXTRALARGE, 16).ConvertToImageSource()),
                        BitmapFrame.Create(FileSystemUtils.IconForPath(windowsPath, FileSystemUtils.ShellIconSize.SHIL_SYSSMALL, 16).ConvertToImageSource()),
                        BitmapFrame.Create(FileSystemUtils.IconForPath(windowsPath, FileSystemUtils.ShellIconSize.SHIL_JUMBO, 16).ConvertToImageSource())};

                    Externals.Helpers.Image.RegisterImageInfoForName(_FolderImageNamed, folderFrames);
                }

                return _FolderImageNamed;
            }
        }
        /// <summary>
        /// Maps an extension to its registered image name. The default comparer is case-sensitive,
        /// so ".TXT" and ".txt" become separate entries.
        /// </summary>
        private static Dictionary<string, string> _FileTypeImageNamed = new Dictionary<string, string>();
        public static string ImageNamedForFileExtension(string extension)
        {
            if (!_FileTypeImageNamed.ContainsKey(extension)) {
                // Dots become '#', so ".txt" gives the name "FileType#txt".
                string imageNamed = "FileType" + extension.Replace(".", "#");
                _FileTypeImageNamed[extension] = imageNamed;
                List<BitmapFrame> iconFrames = new List<BitmapFrame>{
                    BitmapFrame.Create(FileSystemUtils.IconForFileExtension(extension, FileSystemUtils.ShellIconSize.SHGFI_SMALLICON, 128).ConvertToImageSource()),
                    BitmapFrame.Create(FileSystemUtils.IconForFileExtension(extension, FileSystemUtils.ShellIconSize.SHGFI_LARGEICON, 128).ConvertToImageSource()),
                    BitmapFrame.Create(FileSystemUtils.IconForFileExtension(extension, FileSystemUtils.ShellIconSize.SHIL_EXTRALARGE, 128).ConvertToImageSource()),
                    BitmapFrame.Create(FileSystemUtils.IconForFileExtension(extension, FileSystemUtils.ShellIconSize.SHIL_SYSSMALL, 128).ConvertToImageSource()),
                    BitmapFrame.Create(FileSystemUtils.IconForFileExtension(extension, FileSystemUtils.ShellIconSize.SHIL_JUMBO, 128).ConvertToImageSource())};

                Externals.Helpers.Image.RegisterImageInfoForName(imageNamed, iconFrames);
            }

            return _FileTypeImageNamed[extension];
        }

        // Properties
        public static readonly DependencyProperty IsUpdatingProperty = DependencyProperty.Register("IsUpdating", typeof(bool), typeof(StorageItemNode), new PropertyMetadata(false));
        /// <summary>
        /// Set true when the item's update starts and false when it ends or fails, so bindings can
        /// show that loading is in progress.
        /// </summary>
        public bool IsUpdating {
            get { return (bool)GetValue(IsUpdatingProperty); }
            set { SetValue(IsUpdatingProperty, value); }
        }
        // END properties

        // INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Only the IconNamed setter calls this in the shown class, so IconNamed is the only
        /// property that raises change notifications.
        /// </summary>
        private void _NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        // END INotifyPropertyChanged

        // Static methods
        public static List<StorageItem> StorageItemsFromStorageItemNodes(List<StorageItemNode> nodes)
        {
            // Keeps the order of the nodes; an empty list gives an empty list.
            List<StorageItem> storageItems = new List<StorageItem>();
            foreach (StorageItemNode node in nodes) {
                storageItems.Add(node.StorageItem);
            }
            return storageItems;
        }

        /// <summary>
        /// Shared placeholder child. It is put into ChildrenNodes of every node whose item reports
        /// children, and it passes the Subdirectories filter because its name is empty and
        /// IsDirectory returns true for it.
        /// </summary>
        public static StorageItemNode StorageItemNodeFakeNode { get; private set; }
        // END static methods

        // Properties
        public StorageItemNode Parent { get; private set; }
        public StorageItem StorageItem { get; private set; }
        /// <summary>
        /// The whole list is replaced when an update ends. Subdirectories is a view over this same
        /// list, and because List&lt;T&gt; raises no change events, the view shows changes only
        /// after Refresh.
        /// </summary>
        public List<StorageItemNode> ChildrenNodes { get; private set; }
        public ListCollectionView Subdirectories { get; private set; }
        // END properties

        // Constructors

        static StorageItemNode()
        {
            // The placeholder is built by the private constructor, so it never gets a
            // Subdirectories view or a delegate link.
            StorageItemNodeFakeNode = new StorageItemNode();
        }

        /// <summary>
        /// Gives the placeholder a StorageItem wrapping a fresh NORSANEX item, an empty name and
        /// type, and the icon "Clear", so none of the lazy lookups run for it.
        /// </summary>
        private StorageItemNode()
        {
            this.StorageItem = DiskAid.Datasets.Storage.StorageItem.StorageItemWithNORSANEXStorageItem(new NORSANEX.StorageItem());
            this.ChildrenNodes = new List<StorageItemNode>();

            this.LocalizedName = "";
            this._TypeDescription = "";
            this._IconNamed = "Clear";
        }

        /// <summary>
        /// The node becomes the item's delegate, so that item's update callbacks arrive here.
        /// Parent stays null until a parent node sets it in StorageItemUpdateDidEnd.
        /// </summary>
        public StorageItemNode(StorageItem storageItem)
        {
            this.StorageItem = storageItem;
            this.StorageItem.StorageItemDelegate = this;
            // A count above zero adds the placeholder as an expander; the real children replace it
            // when the item's update ends.
            if (storageItem.NORSANEXStorageItem.totalChildren() > 0) {
                this.ChildrenNodes = new List<StorageItemNode> { StorageItemNodeFakeNode };
            } else {
                this.ChildrenNodes = new List<StorageItemNode>();
            }
            // This is the default view for the list, which stays null for the placeholder node.
            this.Subdirectories = CollectionViewSource.GetDefaultView(this.ChildrenNodes) as ListCollectionView;
            // Keeps only non-hidden directories; files are left in ChildrenNodes but do not appear
            // in this view.
            this.Subdirectories.Filter = (o) => !(o as StorageItemNode).IsHidden && (o as StorageItemNode).IsDirectory;
            // Sorts by LocalizedName using string.CompareTo, which compares by the current
            // culture.
            this.Subdirectories.CustomSort = new NORSANEX.Data.Generic.SortDescriptor<StorageItemNode>("NodeSorter", delegate(StorageItemNode node1, StorageItemNode node2, NORSANEX.Data.SortDescriptor descriptor) {
                return node1.LocalizedName.CompareTo(node2.LocalizedName);
            });
        }
        // END constructors

        // Icon

        private string _IconNamed = null;
        /// <summary>
        /// Worked out once and kept in _IconNamed. The setter raises PropertyChanged so that a
        /// thumbnail finished later can replace the icon in bound views.
        /// </summary>
        public string IconNamed {
            get {
                if (this._IconNamed == null) {
                    // Each special folder kind maps to a fixed icon name. A kind not matched below
                    // leaves the field null, logs an error and returns null, so the whole lookup
                    // runs again on the next read.
                    if (this.StorageItem.SpecialFolder != NORSANEX.StorageItem.SpecialFolder.None) {
                        if (this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.Root) {
                            this._IconNamed = "BrowserRootIcon";
                        } else if (this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.Media) {
                            this._IconNamed = "BrowserMediaIcon";
                        } else if (this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.Applications) {
                            this._IconNamed = "SidebarAppsIcon";
                        } else if (this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.Storage) {
                            this._IconNamed = "SidebarStorageIcon";
                        } else if (this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.CameraRoll) {
                            this._IconNamed = "SidebarCameraRollIcon";
                        } else if (this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.Photos) {
                            this._IconNamed = "SidebarPhotosIcon";
                        } else if (this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.PhotoLibraryiPad) {
                            this._IconNamed = "SidebarPhotosIcon";
                        } else if (this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.Documents) {
                            // An app bundle ID equal to PASSWORD_FILEAPP uses that constant as the
                            // icon name; any other ID uses PASSWORD_FILEAPP_PRO.
                            if (this.StorageItem.NORSANEXStorageItem.appBundleID() == NORSANEXToolKit.PASSWORD_FILEAPP) {
                                this._IconNamed = NORSANEXToolKit.PASSWORD_FILEAPP;
                            } else {
                                this._IconNamed = NORSANEXToolKit.PASSWORD_FILEAPP_PRO;
                            }
                        } else if (this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.RingTones) {
                            this._IconNamed = "SidebarStorageIcon";
                        } else if (this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.Volumes) {
                            // Volumes take the item's own IconPath.
                            this._IconNamed = this.StorageItem.IconPath;
                        }

                        if (this._IconNamed == null) {
                            Debugging.Obbevik.Error("Could not find the icon for the special folder type: " + this.StorageItem.SpecialFolder);
                        }

                        return this._IconNamed;
                    }

                    LocalThumbnailManager thumbManager = Singleton<LocalThumbnailManager>.Instance;
                    // The callback assigns through the IconNamed setter rather than the field, so
                    // bound views are notified when the thumbnail name arrives.
                    bool startedThumbnailProcess = thumbManager.GenerateThumbnailForStorageItem(this.StorageItem, imageUID => IconNamed = imageUID, 100);
                    if (!startedThumbnailProcess) {
                        // If no thumbnail generation started, IconPath is used. An empty IconPath
                        // still falls through to the generic icon below.
                        this._IconNamed = this.StorageItem.IconPath;
                    } else {
                        // The empty string marks that generation has started, so later reads
                        // return it instead of requesting another thumbnail.
                        this._IconNamed = ""; // Make sure the thumbnail generation is only started once
                    }

                    // Until a thumbnail arrives, a generic icon is shown. For example, a file with
                    // extension ".txt" shows "FileType#txt" until the callback sets the thumbnail
                    // name.
                    if (this._IconNamed == "") {
                        string extension = this.StorageItem.Extension;
                        if (this.StorageItem.IsDirectory) {
                            this._IconNamed = FolderImageNamed;
                        } else {
                            this._IconNamed = ImageNamedForFileExtension(extension);
                        }
                    }
                }

                return this._IconNamed;
            }

            set {
                this._IconNamed = value;
                this._NotifyPropertyChanged("IconNamed");
            }
        }

        /// <summary>
        /// Symlinks get the shortcut badge; every other item gets "Clear", which shows no badge.
        /// </summary>
        public string BadgeIconNamed {
            get {
                if (this.IsLink) {
                    return "ShorlcutBadgeIcon";
                }
                return "Clear";
            }
        }
        // END icon

        private string _DisplayedSize = null;
        /// <summary>
        /// Computed on the first read only, so a later change to the item's size is not picked up.
        /// Directories show an empty string.
        /// </summary>
        public string DisplayedSize {
            get {
                if (this._DisplayedSize == null) {
                    if (this.IsDirectory) {
                        this._DisplayedSize = "";
                    } else {
                        this._DisplayedSize = FileSize.StringForDataSizeAppleFlavor(this.StorageItem.Size);
                    }
                }

                return this._DisplayedSize;
            }
        }

        private string _TypeDescription = null;
        /// <summary>
        /// Directories use the shell type of the Windows folder as a generic folder description;
        /// files use their extension. The value is kept after the first read.
        /// </summary>
        public string TypeDescription {
            get {
                if (this._TypeDescription == null) {
                    if (this.IsDirectory) {
                        this._TypeDescription = FileSystemUtils.FileTypeForPath(Environment.GetFolderPath(Environment.SpecialFolder.Windows), 16);
                    } else {
                        this._TypeDescription = FileSystemUtils.FileTypeForExtension(this.StorageItem.Extension);
                    }
                }

                return this._TypeDescription;
            }
        }

        /// <summary>
        /// Walks Parent links upward and inserts each node at the front, so the list runs root
        /// first. For R &gt; A &gt; B, B.ItemPath is [R, A, B].
        /// </summary>
        public List<StorageItemNode> ItemPath {
            get {
                StorageItemNode tmp = this;
                List<StorageItemNode> ret = new List<StorageItemNode>();
                while (tmp != null) {
                    ret.Insert(0, tmp);
                    tmp = tmp.Parent;
                }
                return ret;
            }
        }

        /// <summary>
        /// Follows Parent until it is null, so a node with no parent returns itself.
        /// </summary>
        public StorageItemNode Root {
            get {
                StorageItemNode rootCandidate = this;

                while (true) {
                    if (rootCandidate.Parent == null) {
                        break;
                    }
                    rootCandidate = rootCandidate.Parent;
                }

                return rootCandidate;
            }
        }
        /// <summary>
        /// Returns true for any ancestor, not only the direct parent. The search starts at
        /// childNode.Parent, so a node is never its own parent; for R &gt; A &gt; B,
        /// R.IsParentOf(B) is true.
        /// </summary>
        public bool IsParentOf(StorageItemNode childNode)
        {
            StorageItemNode pa = childNode.Parent;
            while (pa != null) {
                if (this == pa) {
                    return true;
                }
                pa = pa.Parent;
            }

            return false;
        }

        /// <summary>
        /// Clears the child's Parent, removes its item from this item, then drops the node from the
        /// list. Subdirectories is not refreshed here.
        /// </summary>
        public void RemoveChild(StorageItemNode child)
        {
            child.Parent = null;
            StorageItem.RemoveChild(child.StorageItem);
            this.ChildrenNodes.Remove(child);
        }
        public void RemoveChildren(List<StorageItemNode> children)
        {
            // Walking from the end keeps the loop valid even when the list passed in is
            // ChildrenNodes itself, because each removal then takes the last remaining entry.
            int i = children.Count;
            while (i-- > 0) {
                this.RemoveChild(children[i]);
            }
        }

        public StorageItemNode ChildNodeWithUDID(string udid)
        {
            // A linear search under a lock on this node that returns the first child with a
            // matching Udid, or null if none matches.
            lock (this) {
                foreach (StorageItemNode child in this.ChildrenNodes) {
                    if (child.StorageItem.Udid == udid) {
                        return child;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Searches depth-first, checking each child's subtree before the child itself and
        /// comparing with ==. This node's own item is never compared.
        /// </summary>
        public bool ContainsNORSANEXStorageItem(NORSANEX.StorageItem norsanexStorageItem)
        {
            bool b = false;
            foreach (StorageItemNode child in this.ChildrenNodes) {
                b = child.ContainsNORSANEXStorageItem(norsanexStorageItem);
                if (b) {
                    break;
                } else {
                    if (norsanexStorageItem == child.StorageItem.NORSANEXStorageItem) {
                        return true;
                    }
                }
            }

            return b;
        }

        public void RefreshData()
        {
            // Skipped while the item is already updating, so a second refresh request is not
            // started on top of one in progress.
            if (!StorageItem.IsUpdating)
                this.StorageItem.RefreshData();
        }

        /// <summary>
        /// Refreshes the ordering of the subdirectories list view automatically.
        /// ! DOES NOT REFRESH THE NODE's CONTENT!
        /// </summary>
        public void RefreshSubdirectories()
        {
            // If the first entry is the placeholder, the children have not been loaded. Skipping
            // that case also keeps the recursion out of the placeholder, whose Subdirectories is
            // null. Children are refreshed before this node's own view.
            if (this.Subdirectories.Count > 0 &&
                this.Subdirectories.GetItemAt(0) != StorageItemNode.StorageItemNodeFakeNode) {

                foreach (StorageItemNode item in this.Subdirectories) {
                    item.RefreshSubdirectories();
                }
                
                this.Subdirectories.Refresh();
            }
        }

        public void StorageItemUpdateDidStart(StorageItem storageItem, Notification notification)
        {
            // Progress callbacks are ignored; only the start and end flip IsUpdating.
            IsUpdating = true;
        }

        public void StorageItemUpdateInProgress(StorageItem storageItem, Notification notification)
        {
        }

        public void StorageItemUpdateDidEnd(StorageItem storageItem, Notification notification)
        {
            // A mismatch is only logged, and the rebuild below still uses the storageItem
            // argument.
            if (this.StorageItem != storageItem) {
                Debugging.Obbevik.Error("this.StorageItem != storageItem !!!");
            }

            // Create a list with nodes having their StorageItem stored in storageItem.Children 
            StorageItemNode childNode;
            List<StorageItemNode> nodesList = new List<StorageItemNode>();
            // Existing nodes are reused by Udid so their subtrees and cached display values
            // survive. Items with no matching node get a new node whose Parent is this node.
            foreach (StorageItem child in storageItem.Children) {
                childNode = this.ChildNodeWithUDID(child.Udid);
                if (childNode != null) {
                    nodesList.Add(childNode);
                    continue;
                }

                childNode = new StorageItemNode(child);
                childNode.Parent = this;

                bool isDirectory = child.IsDirectory;
                    
                nodesList.Add(childNode);
            }

            // Update the children
            this.ChildrenNodes.Clear();
            // Clear followed by AddRange drops the placeholder and any node whose item is no
            // longer in Children. List order follows storageItem.Children, and the view applies
            // its own sort.
            this.ChildrenNodes.AddRange(nodesList);

            IsUpdating = false;

            // The view has to be refreshed explicitly because the plain list raises no change
            // events.
            this.Subdirectories.Refresh();
        }

        public void StorageItemUpdateDidFailWithError(StorageItem storageItem, ErrorObject error, Notification notification)
        {
            // A failure only clears the flag, so the placeholder or the old children stay in
            // place.
            IsUpdating = false;
        }

        private string _LocalizedName = null;
        /// <summary>
        /// On first read this defaults to the item's Name. Setting it to null makes the next read
        /// fall back to Name again.
        /// </summary>
        public string LocalizedName {
            get {
                if (this._LocalizedName == null) {
                    this._LocalizedName = this.StorageItem.Name;
                }

                return this._LocalizedName;
            }
            set {
                if (this._LocalizedName == null || value != this._LocalizedName) {
                    this._LocalizedName = value;
                }
            }
        }

        public bool IsLink {
            get {
                return this.StorageItem.IsSymLink;
            }
        }

        /// <summary>
        /// The placeholder always counts as a directory. A symlink to a folder is logged as a
        /// warning but still counts as a directory.
        /// </summary>
        public bool IsDirectory {
            get {
                if (this == StorageItemNodeFakeNode) {
                    return true;
                } else {
                    if (this.IsLink && this.StorageItem.IsDirectory) {
                        Debugging.Obbevik.Warning("SymLink to a folder!");
                    }

                    return this.StorageItem.IsDirectory;
                }
            }
        }

        public bool IsHidden {
            get {
                // Evaluated on every call, so a change to the showHiddenFiles setting shows up the
                // next time Subdirectories is refreshed.
                return this.LocalizedName.StartsWith(".") && !Properties.Settings.Default.showHiddenFiles;
            }
        }

        public ulong RealSize {
            get {
                return this.StorageItem.Size;
            }
        }

        /// <summary>
        /// Returns object so a binding gets an empty string when the date equals the Unix timestamp
        /// 0 as converted by the helper, and local time otherwise.
        /// </summary>
        public object CreationDate {
            get {
                object o = this.StorageItem.CreationDate;
                System.DateTime dt = this.StorageItem.CreationDate;
                if (dt.CompareTo(NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(0)) == 0)
                    return "";
                return this.StorageItem.CreationDate.ToLocalTime();
            }
        }

        /// <summary>
        /// Uses the same rule as CreationDate: an empty string for timestamp 0, otherwise local
        /// time.
        /// </summary>
        public object ModificationDate {
            get {
                object o = this.StorageItem.ModificationDate;
                System.DateTime dt = this.StorageItem.ModificationDate;
                if (dt.CompareTo(NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(0)) == 0)
                    return "";
                return this.StorageItem.ModificationDate.ToLocalTime();
            }
        }

        public double ModificationTimestamp {
            get {
                return this.StorageItem.ModificationTimestamp;
            }
        }
    }
}
