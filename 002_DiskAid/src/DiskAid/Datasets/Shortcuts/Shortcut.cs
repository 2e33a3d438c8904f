/*
 * Wraps a native NORSANEX.Shortcut, built either from a URL string or from a StorageItem's URL.
 * Name, Url, Uri and IconPath are read from the native object on first access and cached in
 * fields. StorageItemNode is built lazily from the cached Url. Device reads through that node to
 * its storage item's device, so the first Device access creates the node.
 */
using System;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.Storage;
using NORSANEX;

namespace DiskAid.Datasets.Shortcuts
{
    public class Shortcut
    {
		#region Properties
		/// <summary>
		/// With a null argument NORSANEXShortcut stays null and every accessor below throws.
		/// </summary>
		public Shortcut(NORSANEX.Shortcut shortcut)
		{
            if (shortcut == null)
            {
                NORSANEX.Debugging.Obbevik.Error("shortcut is null...");
                return;
            }
            NORSANEXShortcut = shortcut;
        }
        #endregion
        #region Class methods
        public static Shortcut ShortcutWithStringURL(String url)
        {
            return new Shortcut(new NORSANEX.Shortcut(url));
        }

        public static Shortcut ShortcutWithStorageItem(Storage.StorageItem storageitem)
        {          
            // Only the item's Url is used; the new native shortcut knows nothing else about the
            // storage item.
            return new Shortcut(new NORSANEX.Shortcut(storageitem.Url));
        }

        #endregion
        #region Accessors
        public NORSANEX.Shortcut NORSANEXShortcut { get; private set; }

        private String _Name = null;
        public String Name
        {
            // The ?? caching stores only non-null results. A null Name from the native object is
            // fetched again on every access.
            get { return _Name ?? (_Name = NORSANEXShortcut.Name); }
        }

        private String _Url = null;
        public String Url
        {
            get
            {
                return _Url ?? (_Url = NORSANEXShortcut.Url);
            }
        }

        private Uri _Uri = null;
        public Uri Uri
        {
            get
            {
                return _Uri ?? (_Uri = NORSANEXShortcut.Uri);
            }
        }

        private String _IconPath = null;
        public String IconPath
        {
            get
            {
                return _IconPath ?? (_IconPath = NORSANEXShortcut.IconPath);
            }
        }

        public NORSANEX.Device Device
        {
            get
            {
                return StorageItemNode.StorageItem.Device;
            }
        }

        private StorageItemNode _StorageItemNode = null;
        /// <summary>
        /// Created once per Shortcut through StorageItemWithStringURL. That factory converts Url
        /// through System.Uri and subscribes the new item to storage notifications.
        /// </summary>
        public DiskAid.Datasets.Storage.StorageItemNode StorageItemNode
        {
            get
            {
                if (_StorageItemNode == null)
                    _StorageItemNode = new Storage.StorageItemNode(Storage.StorageItem.StorageItemWithStringURL(Url));
                return _StorageItemNode;
            }
        }
        #endregion
    }
}
