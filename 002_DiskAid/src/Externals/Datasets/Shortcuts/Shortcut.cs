/*
 * Wraps a NORSANEX shortcut and exposes its name, address, URI and icon path through getters that
 * read the wrapped object once and keep the result. A storage node is built lazily from the cached
 * URL, and the device is reached through that node, so reading Device also fixes Url and the node.
 * Instances come from a URL string, from a storage item's Url, or from an existing NORSANEX
 * shortcut.
 */
using System;



namespace Externals.Datasets.Shortcuts
{
    /// <summary>
    /// Wraps a NORSANEX shortcut and caches each value on first read.
    /// </summary>
    public class Shortcut
    {
        #region Instance Constructor Methods
        public static Shortcut ShortcutWithStringURL(string url)
        {
            return new Shortcut(new NORSANEX.Shortcut(url));
        }

        /// <summary>
        /// Only the item's Url is passed on, so the rest of the item is not kept and is rebuilt
        /// later through StorageItemNode. A null storageitem throws here when Url is read.
        /// </summary>
        public static Shortcut ShortcutWithStorageItem(Externals.Datasets.Storage.StorageItem storageitem)
        {
            return new Shortcut(new NORSANEX.Shortcut(storageitem.Url));
        }
        
        /// <summary>
        /// On a null argument only an error is logged and NORSANEXShortcut stays null, so any later
        /// property read throws.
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

        #region Instance Properties
        public string Name
        {
            get
            {
                // Null means "not yet read". A value is fetched once and then kept, so later
                // changes on the NORSANEX shortcut are not seen, while a null result is fetched
                // again on every read. Url, Uri and IconPath follow the same pattern.
                if (_Name == null)
                {
                    _Name = NORSANEXShortcut.Name;
                }
                return _Name;
            }
        }

        public string Url
        {
            get
            {
                if (_Url == null)
                {
                    _Url = NORSANEXShortcut.Url;
                }
                return _Url;
            }
        }

        public Uri Uri
        {
            get
            {
                if (_Uri == null)
                {
                    _Uri = NORSANEXShortcut.Uri;
                }
                return _Uri;
            }
        }

        public string IconPath
        {
            get
            {
                if (_IconPath == null)
                {
                    _IconPath = NORSANEXShortcut.IconPath;
                }
                return _IconPath;
            }
        }

        public NORSANEX.Device Device
        {
            // Resolves through StorageItemNode, so the first Device read also caches Url and
            // creates the node. The device comes from the storage item built from that URL, not
            // from the wrapped shortcut directly.
            get { return StorageItemNode.StorageItem.Device; }
        }

        public Externals.Datasets.Storage.StorageItemNode StorageItemNode
        {
            get
            {
                // The node is created once from Url and reused, so later changes to the NORSANEX
                // shortcut's address are not reflected.
                if (_StorageItemNode == null)
                {
                    _StorageItemNode = new Externals.Datasets.Storage.StorageItemNode(Datasets.Storage.StorageItem.StorageItemWithStringURL(Url));
                }
                return _StorageItemNode;
            }
        }
        public NORSANEX.Shortcut NORSANEXShortcut { get; private set; }
        /// <summary>
        /// These are the backing caches for the lazy getters above. Each stays null until its
        /// property is first read with a non-null result.
        /// </summary>
        string _Name;
        string _Url;
        Uri _Uri;
        string _IconPath;
        Storage.StorageItemNode _StorageItemNode;
        #endregion
    }
}
