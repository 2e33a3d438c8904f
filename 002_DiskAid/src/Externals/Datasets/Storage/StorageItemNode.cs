/*
 * StorageItemNode wraps a StorageItem as a node in a tree for WPF binding, and registers itself as
 * the item's delegate so that update callbacks rebuild its children. An item that reports children
 * starts with one shared placeholder child, and StorageItemUpdateDidEnd replaces that list with
 * real nodes, reusing existing nodes whose Udid matches. Subdirectories is a filtered, sorted view
 * over the same children list that shows only directories which are not hidden. Icons, sizes, type
 * descriptions and names are computed on first read and cached. Shell icons for folders and file
 * extensions are registered once under generated names, and two static delegates set by the host
 * control hiding of dot-files and thumbnail generation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

using NORSANEX;
using NORSANEX.Data;
using NORSANEX.Data.Generic;
using NORSANEX.Debugging;
using NORSANEX.Helpers;

using Externals.Helpers;
using Externals.Datasets.Storage;

namespace Externals.Datasets.Storage
{
	public class StorageItemNode : DependencyObject, IStorageItemDelegate, INotifyPropertyChanged
	{
		//IconNamed
		static string _FolderImageNamed = null;
		/// <summary>
		/// Maps an extension to the image name registered for it; ImageNamedForFileExtension fills
		/// it on the first request for each extension.
		/// </summary>
		static  Dictionary<string, string> _FileTypeImageNamed = new Dictionary<string, string>();
		/// <summary>
		/// The registered name matches the CLR wrapper IsUpdatingDependencyProperty, which is kept
		/// apart from the lock-guarded plain IsUpdating flag.
		/// </summary>
		public static readonly DependencyProperty IsUpdatingProperty = DependencyProperty.Register("IsUpdatingDependencyProperty", typeof(bool), typeof(StorageItemNode), new PropertyMetadata(false));

		/// <summary>
		/// Each registered icon gets one BitmapFrame per entry, added in this order.
		/// </summary>
		static readonly FileSystemUtils.ShellIconSize[] _ShellIconSizes =
		{
			FileSystemUtils.ShellIconSize.Large,
			FileSystemUtils.ShellIconSize.Small,
			FileSystemUtils.ShellIconSize.ExtraLarge,
			FileSystemUtils.ShellIconSize.System,
			FileSystemUtils.ShellIconSize.Jumbo
		};

		//IsUpdating (IStorageItemDelegate)
		bool _IsUpdating = false;

		#region INotifyPropertyChanged stuff

		//INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		 void _NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		/// <summary>
		/// When null, IsHidden logs a warning and treats dot-files as visible.
		/// </summary>
		public static Func<bool> ShouldHideHiddenFiles { get; set; } = null;

		/// <summary>
		/// When null or returning false for a node, IconNamed skips thumbnail generation and goes
		/// straight to the item's icon path.
		/// </summary>
		public static Func<StorageItemNode, bool> ShouldUseAutomaticThumbnailGeneration { get; set; } = null;

		public static string FolderImageNamed
		{
			get
			{
				if(_FolderImageNamed == null)
					InitialiseFolderImage();

				return _FolderImageNamed;
			}
		}

		/// <summary>
		/// Returns early once the name is set, so the shell icon of the Windows directory is
		/// registered only once as the generic folder image.
		/// </summary>
		public static void InitialiseFolderImage()
		{
			if(_FolderImageNamed != null)
				return;

			var windowsPath = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
			_FolderImageNamed = "FolderImageNamed";

			var frames = new List<BitmapFrame>();
			foreach(var size in _ShellIconSizes)
				frames.Add(BitmapFrame.Create(System.Drawing.IconExtension.ConvertToImageSource(FileSystemUtils.IconForPath(windowsPath, size, 16))));

			Externals.Helpers.Image.RegisterImageInfoForName(_FolderImageNamed, frames);
		}

		/// <summary>
		/// Example: ".txt" becomes "FileType#txt", whose icon frames are built and registered on
		/// the first call; later calls return the cached name.
		/// </summary>
		public static string ImageNamedForFileExtension(string extension)
		{
			if(!_FileTypeImageNamed.ContainsKey(extension))
			{
				var imageNamed = "FileType" + extension.Replace(".", "#");
				_FileTypeImageNamed[extension] = imageNamed;

				var frames = new List<BitmapFrame>();
				foreach(var size in _ShellIconSizes)
					frames.Add(BitmapFrame.Create(System.Drawing.IconExtension.ConvertToImageSource(FileSystemUtils.IconForFileExtension(extension, size, 128))));

				Externals.Helpers.Image.RegisterImageInfoForName(imageNamed, frames);
			}

			return _FileTypeImageNamed[extension];
		}

		object _Lock = new object();

		public static List<StorageItem> StorageItemsFromStorageItemNodes(List<StorageItemNode> nodes)
		{
			var storageItems = new List<StorageItem>();

			foreach(var node in nodes)
				storageItems.Add(node.StorageItem);

			return storageItems;
		}

		/// <summary>
		/// Shared placeholder put into the children of items not yet loaded; it counts as a
		/// directory with an empty name, so it passes the Subdirectories filter.
		/// </summary>
		public static StorageItemNode StorageItemNodeFakeNode { get; private set; }

		static StorageItemNode()
		{
			StorageItemNodeFakeNode = new StorageItemNode();
		}


		#region Public API

		/// <summary>
		/// Used only for the placeholder; presets name, type description and icon so the lazy
		/// getters never consult its empty item, and Subdirectories is not created for it.
		/// </summary>
		StorageItemNode(){
			this.StorageItem = StorageItem.StorageItemWithNORSANEXStorageItem(new NORSANEX.StorageItem());
			ChildrenNodes = new List<StorageItemNode>();
			LocalizedName = "";
			_TypeDescription = "";
			_IconNamed = "Clear";
		}

		/// <summary>
		/// Becoming the item's delegate routes its update start, end and failure callbacks to this
		/// node.
		/// </summary>
		public StorageItemNode(StorageItem storageItem)
		{
			this.StorageItem = storageItem;
			this.StorageItem.StorageItemDelegate = this;

			if(storageItem.NORSANEXStorageItem.totalChildren() > 0)
				ChildrenNodes = new List<StorageItemNode> { StorageItemNodeFakeNode };
			else
				ChildrenNodes = new List<StorageItemNode>();

			// The view stays tied to this list instance; changes to the plain List raise no
			// notifications, so callers must call Refresh, and the list has to be refilled in
			// place rather than replaced.
			Subdirectories = CollectionViewSource.GetDefaultView(ChildrenNodes) as ListCollectionView;
			Subdirectories.Filter = o => !(o as StorageItemNode).IsHidden && (o as StorageItemNode).IsDirectory; 
			// Orders siblings by LocalizedName using string.CompareTo, which is culture-sensitive.
			Subdirectories.CustomSort = new NORSANEX.Data.Generic.SortDescriptor<StorageItemNode>("NodeSorter", (node1, node2, descriptor) => node1.LocalizedName.CompareTo(node2.LocalizedName) );
		}

		// Icon

		string _IconNamed = null;
		public string IconNamed
		{
			get
			{
				// Order of choice: a fixed asset per special folder, otherwise a pending
				// thumbnail, then the item's IconPath, then the generic folder or extension icon
				// when the result is empty.
				if(_IconNamed == null)
				{
					bool generatingThumbnail = false;
										
					if(this.StorageItem.SpecialFolder != NORSANEX.StorageItem.SpecialFolder.SpecialFolderNo)
					{
						if		(this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderRoot)
							_IconNamed = "BrowserRootIcon";
						else if	(this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderMedia)
							_IconNamed = "BrowserMediaIcon";
						else if	(this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderApps)
							_IconNamed = "BrowserAppsIcon";
						else if	(this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderApp)
							_IconNamed = "BrowserDocumentsIcon";
						else if	(this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderDCIM)
							_IconNamed = "SidebarCameraRollIcon";
						else if	(this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderPhotoDataSync)
							_IconNamed = "SidebarPhotosIcon";
						else if	(this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderPhotoStream)
							_IconNamed = "BrowserPicturesIcon";
						else if	(this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderFileApp)
						{
							// The bundle equal to PASSWORD_FILEAPP uses that constant as its icon
							// name; any other file app gets PASSWORD_FILEAPP_PRO.
							if (this.StorageItem.NORSANEXStorageItem.appBundleID() == NORSANEX.NORSANEXToolKit.PASSWORD_FILEAPP)
								_IconNamed = NORSANEX.NORSANEXToolKit.PASSWORD_FILEAPP;
							else
								_IconNamed = NORSANEX.NORSANEXToolKit.PASSWORD_FILEAPP_PRO;
						}
						else if	(this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderStorage)
							_IconNamed = "SidebarStorageIcon";
						else if	(this.StorageItem.SpecialFolder == NORSANEX.StorageItem.SpecialFolder.SpecialFolderUSBKey)
							_IconNamed = this.StorageItem.IconPath;


						//Debugging
						if(_IconNamed == null)
							Obbevik.Error("Could not find the icon for the special folder type: " + this.StorageItem.SpecialFolder);
					}
					else
					{
						// The callback assigns through the setter, so PropertyChanged fires and
						// bindings pick up the thumbnail once it is ready.
						if(StorageItemNode.ShouldUseAutomaticThumbnailGeneration != null && StorageItemNode.ShouldUseAutomaticThumbnailGeneration(this))
							generatingThumbnail = NORSANEX.Singleton<Externals.Helpers.LocalThumbnailManager>.Instance.GenerateThumbnailForStorageItem(this.StorageItem, imageUID => IconNamed = imageUID, 100);

						// While a thumbnail is pending, the empty string sends the code to the
						// generic icon below so something shows in the meantime.
						if(generatingThumbnail == false)
							_IconNamed = this.StorageItem.IconPath;
						else
							_IconNamed = "";
						

						// If IconPath is null, the result stays null and is worked out again on
						// the next read.
						if(_IconNamed == "")
						{
							var extension = this.StorageItem.Extension;
							
							if(this.StorageItem.IsDirectory)
								_IconNamed = FolderImageNamed;
							else
								_IconNamed = ImageNamedForFileExtension(extension);
						}
					}
				}

				return _IconNamed;
			}
			set
			{
				_IconNamed = value;
				this._NotifyPropertyChanged("IconNamed");
			}
		}

		public string BadgeIconNamed { get { return IsLink ? "ShorlcutBadgeIcon" : "Clear"; } }

		// DisplayedSize

		string _DisplayedSize = null;
		/// <summary>
		/// Directories show an empty size.
		/// </summary>
		public string DisplayedSize
		{
			get
			{
				if(_DisplayedSize == null)
				{
					if(IsDirectory)
						_DisplayedSize = "";
					else
						_DisplayedSize = FileSize.StringForDataSizeAppleFlavor(this.StorageItem.Size);
				}

				return _DisplayedSize;
			}
		}


		// TypeDescription
		string _TypeDescription = null;
		public string TypeDescription
		{
			get
			{
				if(_TypeDescription == null)
				{
					// Every directory gets the shell type text of the Windows directory.
					if(IsDirectory)
						_TypeDescription = FileSystemUtils.FileTypeForPath(Environment.GetFolderPath(Environment.SpecialFolder.Windows), 16);
					else
						_TypeDescription = FileSystemUtils.FileTypeForExtension(this.StorageItem.Extension);
				}
				
				return _TypeDescription;
			}
		}
		
		/// <summary>
		/// Path tells us where this node is located in its tree.
		/// </summary>
		/// <value>The item path.</value>
		public List<StorageItemNode> ItemPath
		{
			// Walks Parent links and inserts each node at the front, so for root → A → B, B's path
			// is [root, A, B].
			get
			{
				var path = new List<StorageItemNode>();
				StorageItemNode aNode = this;

				while(aNode != null)
				{
					path.Insert(0, aNode);
					aNode = aNode.Parent;
				}

				return path;
			}
		}

		public StorageItemNode Root
		{
			get
			{
				StorageItemNode lNode = this;
				while(true)
				{
					if(lNode.Parent == null)
						break;

					lNode = lNode.Parent;
				}

				return lNode;
			}
		}

		/// <summary>
		/// Only strict ancestors count; a node is not its own parent.
		/// </summary>
		public bool IsParentOf(StorageItemNode childNode)
		{
			StorageItemNode lParent;

			for(lParent = childNode.Parent; lParent != null; lParent = lParent.Parent)
			{
				if(this == lParent)
					return true;
			}

			return false;
		}

		#region Children

		public StorageItemNode Parent { get; private set; }

		public StorageItem StorageItem { get; private set; }

		public List<StorageItemNode> ChildrenNodes 
		{ 
			// The lock covers only reading or swapping the list reference, not changes to its
			// contents.
			get { lock(_Lock) return _ChildrenNodes; }

			set { lock(_Lock) _ChildrenNodes = value; }
		}
        /// <summary>
        /// This public field can be reached without taking _Lock.
        /// </summary>
        public List<StorageItemNode> _ChildrenNodes;

		public ListCollectionView Subdirectories { get; private set; }
		#endregion

		#region Node Utilities

		/// <summary>
		/// Clears the parent link, then removes the child from both the item and the node list.
		/// </summary>
		public void RemoveChild(StorageItemNode child)
		{
			child.Parent = null;
			this.StorageItem.RemoveChild(child.StorageItem);
			ChildrenNodes.Remove(child);
		}

		public void RemoveChildren(List<StorageItemNode> children)
		{
			// Going backwards keeps the lower indices valid even when the list passed in is
			// ChildrenNodes itself.
			for(int i = children.Count; i-- > 0;)
				this.RemoveChild(children[i]);
		}

		public StorageItemNode ChildNodeWithUDID(string udid)
		{
			// Locks on this rather than _Lock; StorageItemUpdateDidEnd already holds _Lock on the
			// same thread, and Monitor locks are reentrant.
			lock(this){
            foreach(var childNode in ChildrenNodes)
            {
				if(childNode.StorageItem.Udid == udid)
                    return childNode;
			}

			return null;
			}
		}

		/// <summary>
		/// Depth-first: each child's descendants are searched before the child is compared, and the
		/// first match returns true.
		/// </summary>
		public bool ContainsNORSANEXStorageItem(NORSANEX.StorageItem norsanexStorageItem){
		
			bool contains = false;

			foreach(var childNode in ChildrenNodes)
			{
				contains = childNode.ContainsNORSANEXStorageItem(norsanexStorageItem);
				
				if(contains == true)
					break;

				// Both sides are cast so that the comparison uses NORSANEX.BasicObject's equality.
				if((NORSANEX.BasicObject)norsanexStorageItem == (NORSANEX.BasicObject)childNode.StorageItem.NORSANEXStorageItem)
					return true;
			}

			return contains;
		}




		#endregion

		#region Data management and lifecycle management

		/// <summary>
		/// Skips while the item is already updating; after starting the refresh it copies the
		/// item's flag onto this node.
		/// </summary>
		public void RefreshData()
		{
			if(StorageItem.IsUpdating)
				return ;
			
			this.StorageItem.RefreshData();
			this.IsUpdating = this.StorageItem.IsUpdating;
		}


		public void RefreshSubdirectories()
		{
			// Recurses only into loaded levels, where the first entry isn't the placeholder,
			// refreshing descendants before this node's own view.
			if(Subdirectories.Count > 0 && Subdirectories.GetItemAt(0) != StorageItemNodeFakeNode)
			{
				foreach(StorageItemNode node in Subdirectories)
					node.RefreshSubdirectories();
				
				Subdirectories.Refresh();
			}
		}

		public bool IsUpdating
		{
			get { lock(_Lock) return _IsUpdating; }
			set { lock(_Lock) _IsUpdating = value; }
		}

		public bool IsUpdatingDependencyProperty
		{
			get { return (bool)GetValue(IsUpdatingProperty); }
			set { SetValue(IsUpdatingProperty, value); }
		}

		/// <summary>
		/// Both flags are set, the plain one for code and the dependency property for bindings.
		/// </summary>
		public void StorageItemUpdateDidStart(StorageItem storageItem, Notification notification)
		{
			this.IsUpdating = true;
			this.IsUpdatingDependencyProperty = true;
		}

		public void StorageItemUpdateInProgress(StorageItem storageItem, Notification notification)
		{}

		public void StorageItemUpdateDidEnd(StorageItem storageItem, Notification notification)
		{
			// Builds the new child list in the order of storageItem.Children, reusing nodes with
			// matching Udid so their loaded children and cached icons survive. Nodes no longer
			// present are dropped without their Parent being cleared.
			lock(_Lock)
			{
				if(this.StorageItem != storageItem)
					Obbevik.Error("this.StorageItem != storageItem !!!");
				
				var placeholderChildrenNodes = new List<StorageItemNode>();

				// Look to find nodes with the same ids. If present, reuse them. (forward diff).
				foreach(var norsanexChildStorageItem in storageItem.Children)
				{
					var node = this.ChildNodeWithUDID(norsanexChildStorageItem.Udid);
					
					if(node != null)
					{
						node.Parent = this;
						placeholderChildrenNodes.Add(node);
						continue;
					}

					node = new StorageItemNode(norsanexChildStorageItem);
					node.Parent = this;

					placeholderChildrenNodes.Add(node);
				}

				// Clear and AddRange keep the list instance that Subdirectories is bound to;
				// Refresh then reapplies filter and sort.
				ChildrenNodes.Clear();
				ChildrenNodes.AddRange(placeholderChildrenNodes);
				Subdirectories.Refresh();

				this.IsUpdating = false;
				this.IsUpdatingDependencyProperty = false;
			}
		}

		/// <summary>
		/// On failure only the flags are reset; the existing children, including any placeholder,
		/// remain.
		/// </summary>
		public void StorageItemUpdateDidFailWithError(StorageItem storageItem, ErrorObject error, Notification notification)
		{
			this.IsUpdating = false;
			this.IsUpdatingDependencyProperty = false;
		}

		#endregion

		#region Finder Attributes

		string _LocalizedName = null;
		public string LocalizedName
		{
			get
			{
				// Guarded by this, not _Lock.
				lock(this)
				{
					if(_LocalizedName == null)
						_LocalizedName = this.StorageItem.Name;

					return _LocalizedName;
				}
			}

			set
			{
				lock(this)
				{
					// Any differing value is stored; storing null makes the next read fall back to
					// the item's Name.
					if(_LocalizedName == null || value != _LocalizedName)
						_LocalizedName = value;
				}
			}
		}

		public bool IsLink { get { return this.StorageItem.IsSymLink; } }

		public bool IsDirectory
		{ 
			get
			{				
				// Treating the placeholder as a directory makes the tree show an expander for
				// items with unloaded children.
				if(this == StorageItemNodeFakeNode)
					return true;

				if(IsLink && this.StorageItem.IsDirectory)
					Obbevik.Warning("SymLink to a folder!");

				return this.StorageItem.IsDirectory; 
			} 
		}

		public bool IsHidden
		{
			get
			{
				// Only names starting with a dot are affected by ShouldHideHiddenFiles. All other
				// names are never hidden.
				if(LocalizedName.StartsWith("."))
				{
					// The delegate's answer decides whether dot-names are hidden.
					if(ShouldHideHiddenFiles != null)
						return ShouldHideHiddenFiles();
					else
						Obbevik.Warning("ShouldHideHiddenFiles (Func<bool>) has not been set. Hidden files will never be shown...");
				}
				
				return false;
			}
		}

		public ulong RealSize { get { return this.StorageItem.Size; } }

		public object CreationDate
		{
			get
			{
				// A Unix timestamp of 0 is shown as an empty string; otherwise the local time is
				// returned, hence the object type.
				if(this.StorageItem.CreationDate.CompareTo(NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(0)) == 0)
					return "";

				return this.StorageItem.CreationDate.ToLocalTime();
			}
		}

		public object ModificationDate
		{
			get
			{
				if(this.StorageItem.ModificationDate.CompareTo(NORSANEX.DateTime.SystemDateTimeFromUnixTimestamp(0)) == 0)
					return "";

				return this.StorageItem.ModificationDate.ToLocalTime();
			}
		}

		public double ModificationTimestamp { get { return this.StorageItem.ModificationTimestamp; } }

		#endregion

		public override string ToString()
		{
			// Produces text such as "[StorageItemNode] " followed by the item's Url.
			return "[" + this.GetType().Name + "] " + this.StorageItem.Url;
		}

		#endregion
	}
}
