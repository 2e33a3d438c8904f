/*
 * A singleton that keeps the shortcuts known to the native NORSANEX shortcut manager, sorted by
 * name. The constructor creates the native manager and loads shortcuts only if the iTunes helper
 * reports the minimum components installed; otherwise the native manager stays null. Every add or
 * remove with a non-empty URL goes to the native manager. LoadShortcuts then reloads
 * synchronously, sorts, stores Shortcuts and raises ShortcutsChanged with the new array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DiskAid.Datasets.BaseClasses;
using DiskAid.Datasets.Storage;
using NORSANEX;

namespace DiskAid.Datasets.Shortcuts
{
    public class ShortcutManager : NORSANEX.Singleton<ShortcutManager>
    {
		#region Manager
		private bool _Disposed = false;
        protected NORSANEX.ShortcutManager _NORSANEXShortcutManager = null;
        /// <summary>
        /// Only records that disposal ran; a repeated call changes nothing more.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (!_Disposed)
            {
                _Disposed = true;
            }
        }

        /// <summary>
        /// Protected so that instances come through the Singleton base. An early return leaves both
        /// Shortcuts and _NORSANEXShortcutManager null.
        /// </summary>
        protected ShortcutManager()
		{
            if (!Helpers.iTunes.GetInstance().HasMinimumComponentsToRunDiskAidInstalled())
                return;
            _NORSANEXShortcutManager = new NORSANEX.ShortcutManager();
            LoadShortcuts();
        }
        #endregion

        #region Events
        /// <summary>
        /// Function takes one argument (the shortcuts sorted by name)
        /// </summary>
        public event Action<NORSANEX.Shortcut[]> ShortcutsChanged = null;
        #endregion

        #region Accessors
        /// <summary>
        /// Shortcuts sorted by name
        /// </summary>
        public NORSANEX.Shortcut[] Shortcuts { get; protected set; }
        
        #endregion

        #region StorageItem methods
        public void AddShortcut(NORSANEX.Shortcut shortcut)
        {
            this.AddShortcut(shortcut.Url, shortcut.IconPath);
        }

        public void AddShortcut(String url)
        {
            this.AddShortcut(url, null);
        }

        public void AddShortcut(StorageItemNode node)
        {
            // The node's IconNamed value is passed as the icon path.
            this.AddShortcut(node.StorageItem.Url, node.IconNamed);
        }

        public void AddShortcut(String url, String iconPath)
        {
            // A null or empty URL returns without a native call, reload or event.
            if (url == null || url.Length == 0)
                return;
            _NORSANEXShortcutManager.addShortcut(url, iconPath);
            LoadShortcuts();
        }

        public void RemoveShortcut(NORSANEX.Shortcut shortcut)
        {
            this.RemoveShortcut(shortcut.Url);
        }

        public void RemoveShortcut(String url)
        {
            if (url == null || url.Length == 0)
                return;
            _NORSANEXShortcutManager.removeShortcut(url);
            LoadShortcuts();
        }
        #endregion

        protected void LoadShortcuts()
        {
            // Blocks until the native list is loaded. If the map or its dictionary is null,
            // Shortcuts keeps its previous array and no event fires.
            _NORSANEXShortcutManager.getShortcutsSync();
			NORSANEX.String_Shortcut_ObjectMap shortcut_map = _NORSANEXShortcutManager.shortcuts();
			if (shortcut_map == null)
				return;
			Dictionary<String, NORSANEX.Shortcut> dictionary = shortcut_map.ToDictionary();
			if (dictionary == null)
				return;
			NORSANEX.Shortcut[] shortcuts = dictionary.Values.ToArray();
			// Uses String.CompareTo, a culture-sensitive comparison, so the order follows the
			// current culture's rules.
			Array.Sort<NORSANEX.Shortcut>(shortcuts, (NORSANEX.Shortcut o1, NORSANEX.Shortcut o2) =>
			{
				return o1.Name.CompareTo(o2.Name);
			});
			this.Shortcuts = shortcuts;
			// Handlers run synchronously on the thread that called add, remove or the constructor.
			if (this.ShortcutsChanged != null)
				this.ShortcutsChanged(this.Shortcuts);
        }
    }
}
