/*
 * Wraps a NORSANEX storage manager so callers can open, save, create directories, copy, move,
 * rename and remove storage items or URLs, work with raw file handles, set modification times, and
 * install, uninstall or extract apps on iOS devices. Each public Sync/ASync pair forwards to one
 * private helper with a run type. The helper calls the wrapped NORSANEX manager and returns the
 * Operation from its result. Instances come only from the static factories, which cache one
 * wrapper per root item URL (iCloud in its own field) and set RootItem right after construction,
 * so instance methods can rely on it being set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Externals.Datasets.BaseClasses;
using NORSANEX;
using Debugging = NORSANEX.Debugging;

namespace Externals.Datasets.Storage {
  /// <summary>
  /// Wraps one NORSANEX storage manager and keeps one shared instance per storage root URL. Instances
  /// are only made through the static factory methods, so callers asking for the same root get the
  /// same object.
  /// </summary>
  public class StorageManager : Externals.Datasets.BaseClasses.DatasetManager {
    /// <summary>
    /// One wrapper per root item URL, shared by every factory call. The `new` modifier hides a base
    /// class member of the same name, so this class reads and writes only its own dictionary.
    /// Entries are added here but never removed, so a wrapper lives as long as the process.
    /// </summary>
    new private static Dictionary<string, StorageManager> _ManagerByRootURLs = new Dictionary<string, StorageManager> ();
    /// <summary>
    /// The iCloud wrapper is kept apart from the dictionary and created lazily on first request, so
    /// iCloud roots never get a dictionary entry.
    /// </summary>
    private static StorageManager _iCloudStorageManager;

    /// <summary>
    /// The NORSANEX manager that every operation below is sent to. Depending on the factory branch,
    /// it is the device's general, photo library or camera roll manager.
    /// </summary>
    private NORSANEX.StorageManager _NORSANEXStorageManager;

    /// <summary>
    /// Set once by the factory that created the instance. InstallApp, UninstallApp and ExtractApp
    /// read RootItem.Device, so they depend on it being non-null.
    /// </summary>
    public StorageItem RootItem { get; private set; }
    /// <summary>
    /// True only for wrappers built for the photo library or camera roll in
    /// StorageManagerForRootItem. Every other wrapper leaves it false.
    /// </summary>
    public Boolean HasExternalCache { get; protected set; }
    public Boolean ExternalCacheNeedsUpdate { get; set; }

    /// <summary>
    /// Supported tasks: open, saveModification, setModificationTime, createDirectory, copy, move, rename, remove
    /// </summary>


    /// <summary>
    /// Storage OPEN section
    /// </summary>
    public NORSANEX.Operation OpenStorageItemSync(StorageItem storageItem) {
      // Every public Sync/ASync method below has the same shape: it passes RunTypeSync or
      // RunTypeASync to the matching private helper and returns that helper's result unchanged.
      return _OpenStorageItem(storageItem, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation OpenStorageItemASync(StorageItem storageItem) {
      return _OpenStorageItem(storageItem, NORSANEX.Operation.RunType.RunTypeASync);
    }

    /// <summary>
    /// A null list throws in the helper when Count is read. An empty list is logged and yields null
    /// without calling NORSANEX.
    /// </summary>
    public NORSANEX.Operation OpenStorageItemsSync(List<StorageItem> storageItems) {
      return _OpenStorageItems(storageItems, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation OpenStorageItemsASync(List<StorageItem> storageItems) {
      return _OpenStorageItems(storageItems, NORSANEX.Operation.RunType.RunTypeASync);
    }


    /// <summary>
    /// Storage SAVE LOCAL MODIFICATION
    /// </summary>
    public NORSANEX.Operation SaveLocalModificationSync(StorageItem item, StorageItem targetItem) {
      // item and targetItem must both be non-null, since the helper reads NORSANEXStorageItem from
      // each.
      return _SaveLocalModification(item, targetItem, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation SaveLocalModificationASync(StorageItem item, StorageItem targetItem) {
      return _SaveLocalModification(item, targetItem, NORSANEX.Operation.RunType.RunTypeASync);
    }

    /// <summary>
    /// Storage CREATE DIRECTORY
    /// </summary>
    public NORSANEX.Operation CreateDirectoryWithDestinationStorageItemSync(StorageItem destinationStorageItem) {
      return _CreateDirectoryWithDestinationStorageItem(destinationStorageItem, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation CreateDirectoryWithDestinationStorageItemASync(StorageItem destinationStorageItem) {
      return _CreateDirectoryWithDestinationStorageItem(destinationStorageItem, NORSANEX.Operation.RunType.RunTypeASync);
    }

    /// <summary>
    /// Takes a URL string rather than a wrapped item, and passes it to the NORSANEX createDirectory
    /// overload that accepts a string.
    /// </summary>
    public NORSANEX.Operation CreateDirectoryWithDestinationURLSync(string destinationURL) {
      return _CreateDirectoryWithDestinationURL(destinationURL, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation CreateDirectoryWithDestinationURLASync(string destinationURL) {
      return _CreateDirectoryWithDestinationURL(destinationURL, NORSANEX.Operation.RunType.RunTypeASync);
    }


    /// <summary>
    /// Storage COPY
    /// </summary>
    public NORSANEX.Operation CopyStorageItemSync(StorageItem storageItem, StorageItem destinationStorageItem) {
      return _CopyStorageItem(storageItem, destinationStorageItem, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation CopyStorageItemASync(StorageItem storageItem, StorageItem destinationStorageItem) {
      return _CopyStorageItem(storageItem, destinationStorageItem, NORSANEX.Operation.RunType.RunTypeASync);
    }

    public NORSANEX.Operation CopyStorageItemsSync(List<StorageItem> storageItems, StorageItem destinationStorageItem) {
      return _CopyStorageItems(storageItems, destinationStorageItem, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation CopyStorageItemsASync(List<StorageItem> storageItems, StorageItem destinationStorageItem) {
      return _CopyStorageItems(storageItems, destinationStorageItem, NORSANEX.Operation.RunType.RunTypeASync);
    }

    public NORSANEX.Operation CopyURLSync(string url, string destinationURL) {
      return _CopyURL(url, destinationURL, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation CopyURLASync(string url, string destinationURL) {
      return _CopyURL(url, destinationURL, NORSANEX.Operation.RunType.RunTypeASync);
    }

    /// <summary>
    /// The URL list methods are not checked for emptiness, unlike the StorageItem list methods, so
    /// an empty list still reaches NORSANEX.
    /// </summary>
    public NORSANEX.Operation CopyURLsSync(List<string> urls, string destinationURL) {
      return _CopyURLs(urls, destinationURL, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation CopyURLsASync(List<string> urls, string destinationURL) {
      return _CopyURLs(urls, destinationURL, NORSANEX.Operation.RunType.RunTypeASync);
    }


    /// <summary>
    /// Storage MOVE
    /// </summary>
    public NORSANEX.Operation MoveStorageItemSync(StorageItem storageItem, StorageItem destinationStorageItem) {
      return _MoveStorageItem(storageItem, destinationStorageItem, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation MoveStorageItemASync(StorageItem storageItem, StorageItem destinationStorageItem) {
      return _MoveStorageItem(storageItem, destinationStorageItem, NORSANEX.Operation.RunType.RunTypeASync);
    }

    public NORSANEX.Operation MoveStorageItemsSync(List<StorageItem> storageItems, StorageItem destinationStorageItem) {
      return _MoveStorageItems(storageItems, destinationStorageItem, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation MoveStorageItemsASync(List<StorageItem> storageItems, StorageItem destinationStorageItem) {
      return _MoveStorageItems(storageItems, destinationStorageItem, NORSANEX.Operation.RunType.RunTypeASync);
    }

    public NORSANEX.Operation MoveURLSync(string url, string destinationURL) {
      return _MoveURL(url, destinationURL, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation MoveURLASync(string url, string destinationURL) {
      return _MoveURL(url, destinationURL, NORSANEX.Operation.RunType.RunTypeASync);
    }

    public NORSANEX.Operation MoveURLsSync(List<string> urls, string destinationURL) {
      return _MoveURLs(urls, destinationURL, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation MoveURLsASync(List<string> urls, string destinationURL) {
      return _MoveURLs(urls, destinationURL, NORSANEX.Operation.RunType.RunTypeASync);
    }


    /// <summary>
    /// Storage RENAME
    /// </summary>
    public NORSANEX.Operation RenameStorageItemSync(StorageItem storageItem, string newName) {
      // newName is passed through as given. No validation or trimming happens here.
      return _RenameStorageItem(storageItem, newName, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation RenameStorageItemASync(StorageItem storageItem, string newName) {
      return _RenameStorageItem(storageItem, newName, NORSANEX.Operation.RunType.RunTypeASync);
    }

    public NORSANEX.Operation RenameURLSync(string url, string newName) {
      return _RenameURL(url, newName, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation RenameURLASync(string url, string newName) {
      return _RenameURL(url, newName, NORSANEX.Operation.RunType.RunTypeASync);
    }


    /// <summary>
    /// Storage REMOVE
    /// </summary>
    public NORSANEX.Operation RemoveStorageItemSync(StorageItem storageItem) {
      return _RemoveStorageItem(storageItem, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation RemoveStorageItemASync(StorageItem storageItem) {
      return _RemoveStorageItem(storageItem, NORSANEX.Operation.RunType.RunTypeASync);
    }

    public NORSANEX.Operation RemoveStorageItemsSync(List<StorageItem> storageItems) {
      return _RemoveStorageItems(storageItems, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation RemoveStorageItemsASync(List<StorageItem> storageItems) {
      return _RemoveStorageItems(storageItems, NORSANEX.Operation.RunType.RunTypeASync);
    }

    public NORSANEX.Operation RemoveURLSync(string url) {
      return _RemoveURL(url, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation RemoveURLASync(string url) {
      return _RemoveURL(url, NORSANEX.Operation.RunType.RunTypeASync);
    }

    public NORSANEX.Operation RemoveURLsSync(List<string> urls) {
      return _RemoveURLs(urls, NORSANEX.Operation.RunType.RunTypeSync);
    }

    public NORSANEX.Operation RemoveURLsASync(List<string> urls) {
      return _RemoveURLs(urls, NORSANEX.Operation.RunType.RunTypeASync);
    }


    /// <summary>
    /// The file methods call NORSANEX directly with no run type. They return its
    /// StorageItemFileHandle, or its Boolean in the case of IsFileOpened, without wrapping it in an
    /// Operation.
    /// </summary>
    public StorageItemFileHandle OpenFile(StorageItem item) {
      return _NORSANEXStorageManager.openFile(item.NORSANEXStorageItem);
    }

    /// <summary>
    /// Asks NORSANEX for length bytes starting at fileOffset in the item's file. Any bytes read
    /// travel back inside the returned handle.
    /// </summary>
    public StorageItemFileHandle ReadFile(StorageItem item, UInt32 length, UInt64 fileOffset) {
      return _NORSANEXStorageManager.readFile(item.NORSANEXStorageItem, length, fileOffset);
    }

    public StorageItemFileHandle WriteFile(StorageItem item, byte[] buffer, UInt64 fileOffset) {
      // handle starts as null, so null comes back when copying or writing throws. A null buffer
      // throws at the allocation below, which sits outside the try, so that exception reaches the
      // caller without being logged.
      StorageItemFileHandle handle = null;
      // The buffer is copied into unmanaged memory because the NORSANEX writeFile takes a raw pointer
      // and a byte count. The finally block frees it on every path, so the NORSANEX side must not hold
      // on to the pointer after writeFile returns.
      IntPtr unmanagedPointer = Marshal.AllocHGlobal(buffer.Length);
      try {
        Marshal.Copy(buffer, 0, unmanagedPointer, buffer.Length);
        // buffer.Length is a non-negative int, so the cast to UInt32 keeps its value. For a
        // 4096-byte buffer, NORSANEX receives 4096.
        handle = _NORSANEXStorageManager.writeFile(item.NORSANEXStorageItem, unmanagedPointer, (UInt32)buffer.Length, fileOffset);
      } catch (Exception e) {
        // The exception is logged and swallowed, whether it came from Marshal.Copy or from
        // writeFile. The caller sees only the null handle.
        Debugging.Obbevik.Error("[" + e.GetType().Name + "] occured while copying buffer to unmanaged memory...\nMessage: " + e.Message);
      } finally {
        Marshal.FreeHGlobal(unmanagedPointer);
      }

      return handle;
    }

    public void CloseFile(StorageItem item) {
      _NORSANEXStorageManager.closeFile(item.NORSANEXStorageItem);
    }

    public Boolean IsFileOpened(StorageItem item) {
      return _NORSANEXStorageManager.isFileOpened(item.NORSANEXStorageItem);
    }

    /// <summary>
    /// Converts the time to whole seconds since 1970-01-01 and hands that count to NORSANEX. The
    /// result is the Boolean that NORSANEX returns.
    /// </summary>
    public Boolean SetModificationTime(StorageItem item, System.DateTime time) {
      // Local times are converted to UTC first. Utc and Unspecified times are used as they are, so
      // an Unspecified value is treated as already being UTC.
      if (time.Kind == DateTimeKind.Local) {
        time = time.ToUniversalTime();
      }
      // Subtract ignores Kind, so only the clock values matter. Example: 1970-01-02 00:00:30 gives
      // 86430.0 seconds, stored as 86430. The cast truncates toward zero, so 2.9 seconds becomes 2
      // and -1.5 becomes -1 for times before 1970.
      Int64 secondsSince1970 = (Int64)time.Subtract(new System.DateTime(1970,1,1)).TotalSeconds;
      return _NORSANEXStorageManager.setModificationTime(item.NORSANEXStorageItem, secondsSince1970);
    }

    /// <summary>
    /// Returns null when the root item's device is not iOS, or when converting the wrapped manager
    /// to StorageiOSManager throws. The bare catch swallows any exception from that conversion. The
    /// items are always sent with RunTypeASync, even an empty list.
    /// </summary>
    public NORSANEX.Operation InstallApp (List<StorageItem> items) {
      // RootItem must be set before this runs, which the factories guarantee for every instance
      // they create.
      if (RootItem.Device.type () != Device.Type.TypeiOS) {
        return null;
      }
      NORSANEX.StorageiOSManager iOSStorageManager;
      try {
        iOSStorageManager = _NORSANEXStorageManager.convertToType<NORSANEX.StorageiOSManager>();
      } catch {
        return null;
      }
      NORSANEX.StorageItem_ObjectVector objectVector = new NORSANEX.StorageItem_ObjectVector();
      foreach (var item in items) {
        objectVector.addObject (item.NORSANEXStorageItem);
      }
      // The Operation comes from unsafePointer() on the installApp result, whereas the private
      // helpers read .Operation instead.
      return iOSStorageManager.installApp (objectVector, NORSANEX.Operation.RunType.RunTypeASync).unsafePointer();
    }

    /// <summary>
    /// Same guards as InstallApp: a non-iOS device or a failed conversion gives null before any
    /// vector is built.
    /// </summary>
    public NORSANEX.Operation UninstallApp (List<StorageItem> items) {
      if (RootItem.Device.type () != Device.Type.TypeiOS) {
        return null;
      }
      NORSANEX.StorageiOSManager iOSStorageManager;
      try {
        iOSStorageManager = _NORSANEXStorageManager.convertToType<NORSANEX.StorageiOSManager>();
      } catch {
        return null;
      }
      NORSANEX.StorageItem_ObjectVector objectVector = new NORSANEX.StorageItem_ObjectVector();
      foreach (var item in items) {
        objectVector.addObject (item.NORSANEXStorageItem);
      }
			// Always ASYNC. An empty list is passed through to the NORSANEX call unchecked, unlike the
			// private batch helpers below.
			return iOSStorageManager.uninstallApp (objectVector, NORSANEX.Operation.RunType.RunTypeASync).unsafePointer();
    }

    /// <summary>
    /// Same guards as InstallApp. The collected items and the destination item go to extractApp
    /// together.
    /// </summary>
    public NORSANEX.Operation ExtractApp (List<StorageItem> items, StorageItem destination) {
      if (RootItem.Device.type () != Device.Type.TypeiOS) {
        return null;
      }
      NORSANEX.StorageiOSManager iOSStorageManager;
      try {
        iOSStorageManager = _NORSANEXStorageManager.convertToType<NORSANEX.StorageiOSManager>();
      } catch {
        return null;
      }
      NORSANEX.StorageItem_ObjectVector objectVector = new NORSANEX.StorageItem_ObjectVector();
      foreach (var item in items) {
        objectVector.addObject (item.NORSANEXStorageItem);
      }
			// Always ASYNC. destination must be non-null, since its NORSANEXStorageItem is read
			// directly.
			return iOSStorageManager.extractApp (objectVector, destination.NORSANEXStorageItem, NORSANEX.Operation.RunType.RunTypeASync).unsafePointer();
    }

    /// <summary>
    /// Each private helper unwraps the NORSANEX storage item(s) and returns the Operation member of
    /// the result. The run type is forwarded untouched.
    /// </summary>
    private NORSANEX.Operation _OpenStorageItem(StorageItem storageItem, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.open (storageItem.NORSANEXStorageItem, runType).Operation;
    }
    private NORSANEX.Operation _OpenStorageItems(List<StorageItem> storageItems, NORSANEX.Operation.RunType runType) {
      // The vector is created before the emptiness check, so an empty call still allocates one,
      // then returns null without reaching NORSANEX.
      NORSANEX.StorageItem_ObjectVector objVector = new NORSANEX.StorageItem_ObjectVector ();
      if (storageItems.Count == 0) {
        Debugging.Obbevik.Error("storageItems is empty...");
        return null;
      }
      // Items are added in list order and duplicates are not filtered. A null element throws when
      // its NORSANEXStorageItem is read.
      foreach (StorageItem item in storageItems) {
        objVector.addObject (item.NORSANEXStorageItem);
      }
      return this._NORSANEXStorageManager.open (objVector, runType).Operation;
    }

    private NORSANEX.Operation _SaveLocalModification(StorageItem item, StorageItem targetItem, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.saveLocalModification (item.NORSANEXStorageItem, targetItem.NORSANEXStorageItem, runType).Operation;
    }

    private NORSANEX.Operation _CreateDirectoryWithDestinationStorageItem(StorageItem destinationStorageItem, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.createDirectory (destinationStorageItem.NORSANEXStorageItem, runType).Operation;;
    }

    /// <summary>
    /// This overload differs from the one above only in passing the raw destination URL string to
    /// createDirectory instead of an item.
    /// </summary>
    private NORSANEX.Operation _CreateDirectoryWithDestinationURL(string destinationURL, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.createDirectory (destinationURL, runType).Operation;;
    }

    private NORSANEX.Operation _CopyStorageItem(StorageItem storageItem, StorageItem destinationStorageItem, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.copy (storageItem.NORSANEXStorageItem, destinationStorageItem.NORSANEXStorageItem, runType).Operation;;
    }

    /// <summary>
    /// Same empty-list rule as _OpenStorageItems: it logs, returns null and never calls copy.
    /// destinationStorageItem is read only after the list check passes.
    /// </summary>
    private NORSANEX.Operation _CopyStorageItems(List<StorageItem> storageItems, StorageItem destinationStorageItem, NORSANEX.Operation.RunType runType) {
      NORSANEX.StorageItem_ObjectVector objVector = new NORSANEX.StorageItem_ObjectVector ();
      if (storageItems.Count == 0) {
        Debugging.Obbevik.Error("storageItems is empty...");
        return null;
      }
      foreach (StorageItem item in storageItems) {
        objVector.addObject (item.NORSANEXStorageItem);
      }
      return this._NORSANEXStorageManager.copy (objVector, destinationStorageItem.NORSANEXStorageItem, runType).Operation;;
    }

    private NORSANEX.Operation _CopyURL(string url, string destinationURL, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.copy (url, destinationURL, runType).Operation;;
    }

    private NORSANEX.Operation _CopyURLs(List<string> urls, string destinationURL, NORSANEX.Operation.RunType runType) {
      // The URL list is wrapped in a NORSANEX String_Vector and sent without any count check.
      return this._NORSANEXStorageManager.copy (new NORSANEX.String_Vector(urls), destinationURL, runType).Operation;;
    }

    private NORSANEX.Operation _MoveStorageItem(StorageItem storageItem, StorageItem destinationStorageItem, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.move (storageItem.NORSANEXStorageItem, destinationStorageItem.NORSANEXStorageItem, runType).Operation;;
    }

    /// <summary>
    /// Same empty-list rule as the other StorageItem batch helpers. The whole vector is moved in a
    /// single NORSANEX call.
    /// </summary>
    private NORSANEX.Operation _MoveStorageItems(List<StorageItem> storageItems, StorageItem destinationStorageItem, NORSANEX.Operation.RunType runType) {
      NORSANEX.StorageItem_ObjectVector objVector = new NORSANEX.StorageItem_ObjectVector ();
      if (storageItems.Count == 0) {
        Debugging.Obbevik.Error("storageItems is empty...");
        return null;
      }
      foreach (StorageItem item in storageItems) {
        objVector.addObject (item.NORSANEXStorageItem);
      }
      return this._NORSANEXStorageManager.move (objVector, destinationStorageItem.NORSANEXStorageItem, runType).Operation;;
    }

    private NORSANEX.Operation _MoveURL(string url, string destinationURL, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.move (url, destinationURL, runType).Operation;;
    }

    private NORSANEX.Operation _MoveURLs(List<string> urls, string destinationURL, NORSANEX.Operation.RunType runType) {
      // Like _CopyURLs, this sends every URL in one String_Vector, and an empty list goes through.
      return this._NORSANEXStorageManager.move (new NORSANEX.String_Vector(urls), destinationURL, runType).Operation;;
    }

    private NORSANEX.Operation _RenameStorageItem(StorageItem storageItem, string newName, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.rename (storageItem.NORSANEXStorageItem, newName, runType).Operation;;
    }

    private NORSANEX.Operation _RenameURL(string url, string newName, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.rename (url, newName, runType).Operation;;
    }

    private NORSANEX.Operation _RemoveStorageItem(StorageItem storageItem, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.remove (storageItem.NORSANEXStorageItem, runType).Operation;;
    }

    /// <summary>
    /// An empty list is logged and returns null, so nothing is removed and no Operation exists for
    /// the caller to track.
    /// </summary>
    private NORSANEX.Operation _RemoveStorageItems(List<StorageItem> storageItems, NORSANEX.Operation.RunType runType) {
      NORSANEX.StorageItem_ObjectVector objVector = new NORSANEX.StorageItem_ObjectVector ();
      if (storageItems.Count == 0) {
        Debugging.Obbevik.Error("storageItems is empty...");
        return null;
      }
      foreach (StorageItem item in storageItems) {
        objVector.addObject (item.NORSANEXStorageItem);
      }
      return this._NORSANEXStorageManager.remove (objVector, runType).Operation;;
    }

    private NORSANEX.Operation _RemoveURL(string url, NORSANEX.Operation.RunType runType) {
      return this._NORSANEXStorageManager.remove (url, runType).Operation;;
    }

    private NORSANEX.Operation _RemoveURLs(List<string> urls, NORSANEX.Operation.RunType runType) {
      // No emptiness check here, so an empty URL list is forwarded to NORSANEX remove.
      return this._NORSANEXStorageManager.remove (new NORSANEX.String_Vector(urls), runType).Operation;;
    }

    /// <summary>
    /// A null device only logs a warning and returns null. Otherwise a fresh root item is built on
    /// every call just to look up its URL. When a wrapper already exists for that URL, the existing
    /// one is returned and the fresh root item is dropped.
    /// </summary>
    public static StorageManager StorageManagerForDevice(NORSANEX.Device device) {
      if (device == null) {
        NORSANEX.Debugging.Obbevik.Log("Warning: device is null...");
        return null;
      }
      StorageItem rootItem = StorageItem.StorageItemWithNORSANEXStorageItem(device.storageManager().rootItem());
      if (!_ManagerByRootURLs.ContainsKey(rootItem.Url)) {
        // This wraps the device's general storage manager, even when the same URL would reach a
        // different manager through StorageManagerForRootItem. Whichever factory runs first for a
        // URL decides the wrapped manager.
        StorageManager _storageManager = new StorageManager(device.storageManager());
        _storageManager.RootItem = rootItem;
        _ManagerByRootURLs[rootItem.Url] = _storageManager;
      }
      // Every caller asking for the same root URL gets this same cached instance back.
      return _ManagerByRootURLs[rootItem.Url];
    }

    /// <summary>
    /// A null root item is logged as an error and yields null. A cached wrapper for the URL is
    /// returned before any scheme or manager checks run.
    /// </summary>
    public static StorageManager StorageManagerForRootItem(StorageItem rootItem) {
      if (rootItem == null) {
        Debugging.Obbevik.Error("rootItem cannot be nil...");
        return null;
      }
      if (!_ManagerByRootURLs.ContainsKey(rootItem.Url)) {
        // An uncached URL that starts with the iCloud scheme is routed to the iCloud singleton.
        // Because that singleton is not stored in the dictionary, every such call repeats this
        // check.
        if (rootItem.Url.StartsWith(NORSANEX.NORSANEXToolKit.SCHEME_ICLOUD)) {
          return StorageManagerForiCloud();
        } else {
          StorageManager _storageManager;
          NORSANEX.StorageManager sManager = rootItem.NORSANEXStorageItem.storageManager();
          // The item's own manager is compared with the device's photo library and camera roll
          // managers to decide which NORSANEX manager to wrap and whether an external cache is needed.
          if (sManager == rootItem.Device.storagePhotoLibraryManager()) {
            // when using the photo library => simulate a cache for directories/ items, cause the StorageAPI cannot refresh the photolibrary data automatically
            _storageManager = new StorageManager(rootItem.Device.storagePhotoLibraryManager());
            // Photo library roots are wrapped around the device's photo library manager and
            // flagged as having an external cache.
            _storageManager.HasExternalCache = true;
          } else if (rootItem.Device.type() == Device.Type.TypeiOS && sManager == rootItem.Device.convertToType<NORSANEX.iOSDevice>().storageCameraRollManager()) {
            // uses the internal cameraroll storage manager, caches the storageItems that are needed (thumbnails after performRequestOnStorageItemsSync, fileMetaData after performRequestOnStorageItemSync, )
            _storageManager = new StorageManager(sManager);
            // The && evaluates Device.type() first, so convertToType to iOSDevice runs only on iOS
            // devices. A match wraps the item's own camera roll manager.
            _storageManager.HasExternalCache = true;
          } else {
            // Any other root wraps the device's general storage manager rather than sManager, the
            // item's own manager.
            _storageManager = new StorageManager(rootItem.Device.storageManager());
          }
          // The caller's root item is stored as RootItem and cached under its URL, so later
          // lookups with the same URL return this wrapper.
          _storageManager.RootItem = rootItem;
          _ManagerByRootURLs[rootItem.Url] = _storageManager;
        }
      }
      return _ManagerByRootURLs[rootItem.Url];
    }

    /// <summary>
    /// Creates the iCloud wrapper on the first call and returns it on every call after that. No
    /// lock guards the null check, so the first-time creation runs without synchronization.
    /// </summary>
    public static StorageManager StorageManagerForiCloud() {
      if (_iCloudStorageManager == null) {
        _iCloudStorageManager = new StorageManager(NORSANEX.iCloudManager.getInstance().storageManager());
        // RootItem comes from the same iCloudManager instance whose storage manager was wrapped on
        // the line above.
        _iCloudStorageManager.RootItem = StorageItem.StorageItemWithNORSANEXStorageItem(NORSANEX.iCloudManager.getInstance().storageManager().rootItem());
      }
      return _iCloudStorageManager;
    }

    public static StorageManager StorageManagerForCameraRollOnDevice(NORSANEX.iOSDevice device) {
      // Builds a root item from the camera roll manager and sends it through
      // StorageManagerForRootItem, which picks the camera roll branch if this URL is not already
      // cached.
      StorageItem rootItem = StorageItem.StorageItemWithNORSANEXStorageItem(device.storageCameraRollManager().rootItem());
      return StorageManagerForRootItem(rootItem);
    }

    public static StorageManager StorageManagerForPhotoLibraryOnDevice(NORSANEX.Device device) {
      // Like the camera roll factory, this relies on StorageManagerForRootItem matching the item's
      // manager to the photo library manager so that HasExternalCache gets set.
      StorageItem rootItem = StorageItem.StorageItemWithNORSANEXStorageItem(device.storagePhotoLibraryManager().rootItem());
      return StorageManagerForRootItem(rootItem);
    }

    /// <summary>
    /// Private, so instances come only from the factory methods. The updater listens to the wrapped
    /// NORSANEX manager under the storage update notification name.
    /// </summary>
    private StorageManager(NORSANEX.StorageManager storageManager) {
      this._NORSANEXStorageManager = storageManager;
      // The updater is built around the wrapped NORSANEX manager before the notification name is
      // set, so both refer to the same manager.
      InitWithDatasetUpdater(new DatasetUpdater(storageManager, null));
      SetUpdateNotificationName(NORSANEX.StorageManager.NotificationStorageUpdate);
    }

    /// <summary>
    /// Updates cannot be requested on the whole manager. This method only logs an error under a
    /// lock on the instance and changes nothing.
    /// </summary>
    public void PerformUpdateRequest() {
      lock (this) {
        Debugging.Obbevik.Error("StorageManager cannot perform an update request. Only storageItem's can do that...");
      }
    }

    /// <summary>
    /// Like PerformUpdateRequest, this only logs an error and aborts nothing.
    /// </summary>
    public void AbortUpdateRequest() {
      lock (this) {
        Debugging.Obbevik.Error("StorageManager cannot perform an abortUpdateRequest...");
      }
    }

    /// <summary>
    /// Left empty, so this wrapper adds nothing dataset-specific to the toolkit user info.
    /// </summary>
    public override void ConvertDatasetSpecificToolKitUserInfo(Dictionary<string, object> userInfo) {
    }

    /// <summary>
    /// Left empty, so the end of an update request triggers no work in this wrapper.
    /// </summary>
    public override void UpdateRequestDidEnd(NORSANEX.Notification notification) {
    }
  }
}
