/*
 * Wraps a NORSANEX shortcut store as a singleton that keeps a sorted array of shortcuts and
 * announces each reload. Each add or remove forwards the URL to the inner manager. LoadShortcuts
 * then rereads the whole set synchronously, sorts it by Name and raises ShortcutsChanged with the
 * new array.
 */
namespace Externals.Datasets.Shortcuts {
	using System;
	using System.Collections.Generic;

	using NORSANEX;
	using NORSANEX.CSharp;
	using Externals.Datasets.Storage;
	using DiskAid.Base;

	public class ShortcutManager : NORSANEX.Singleton<ShortcutManager> {
		#region Private Members

		private bool _Disposed;

		#endregion

		#region Protected Members

		protected NORSANEX.ShortcutManager _NORSANEXShortcutManager;

		#endregion

		#region Singleton Code

		protected ShortcutManager() {
			// When the component check fails the inner manager is never created, so Shortcuts
			// stays null and no load happens.
			if (!NORSANEX.Singleton<Externals.Helpers.iTunes>.Instance.HasMinimumComponentsToRunDiskAidInstalled()) {
				return;
			}
			_NORSANEXShortcutManager = new NORSANEX.ShortcutManager();
			LoadShortcuts();
		}

		#endregion

		#region Destructor and Dispose
		/// <summary>
		/// Only marks the instance disposed; the inner manager is not touched.
		/// </summary>
		protected override void Dispose(Boolean disposing) {
			if (!_Disposed) {
				_Disposed = true;
			}
		}
		#endregion

		public event Action<NORSANEX.Shortcut[]> ShortcutsChanged;

		public NORSANEX.Shortcut[] Shortcuts {
			get;
			protected set;
		}

		public void AddShortcut(NORSANEX.Shortcut shortcut) {
			AddShortcut(shortcut.Url, shortcut.IconPath);
		}

		public void AddShortcut(string url) {
			AddShortcut(url, null);
		}

		public void AddShortcut(StorageItemNode node) {
			AddShortcut(node.StorageItem.Url, node.IconNamed);
		}

		/// <summary>
		/// Null or empty URLs are ignored. iconPath may be null, as the one-argument overload
		/// passes it.
		/// </summary>
		public void AddShortcut(string url, string iconPath) {
			if (url == null || url.Length == 0) {
				return;
			}
			_NORSANEXShortcutManager.addShortcut(url, iconPath);
			LoadShortcuts();
		}

		public void RemoveShortcut(NORSANEX.Shortcut shortcut) {
			RemoveShortcut(shortcut.Url);
		}

		public void RemoveShortcut(string url) {
			if (url == null || url.Length == 0) {
				return;
			}
			_NORSANEXShortcutManager.removeShortcut(url);
			LoadShortcuts();
		}

		protected void LoadShortcuts() {
			// The sync fetch refreshes the inner manager before shortcuts() is read. A null map or
			// dictionary leaves the previous Shortcuts array in place and raises no event.
			_NORSANEXShortcutManager.getShortcutsSync();
			var mapShortcuts = _NORSANEXShortcutManager.shortcuts();
			if (mapShortcuts == null) {
				return;
			}

			Dictionary<String, NORSANEX.Shortcut> dict = mapShortcuts.ToDictionary();
			if (dict == null) {
				return;
			}
			var shortcutList = System.Linq.Enumerable.ToArray<NORSANEX.Shortcut>(
				dict.Values
			);
			// Sorted by Name with string.CompareTo, which is culture-sensitive, so "apple" sorts
			// before "Banana".
			Array.Sort(shortcutList, delegate(NORSANEX.Shortcut o1, NORSANEX.Shortcut o2) {
				return o1.Name.CompareTo(o2.Name);
			});
			Shortcuts = shortcutList;

			// Handlers receive the same array that is stored in Shortcuts.
			if (ShortcutsChanged != null) {
				ShortcutsChanged(Shortcuts);
			}
		}
	}
}
