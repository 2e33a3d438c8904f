/*
 * Lazily creates and caches one view controller per dataset for a single Device, assigning the
 * main window controller to each. Getters for iOS-only datasets cast the device to iOSDevice on
 * every call and return null when the cast fails, most of them after logging an error. The other
 * getters accept any Device. Creating either the camera roll or the photo library controller also
 * creates the other, so the pair always exists together. Shortcut controllers are cached
 * separately, keyed by shortcut URL.
 */
using System;
using System.Collections.Generic;
using NORSANEX;
using NORSANEX.Debugging;
using DiskAid.Base;
using DiskAid.Datasets.Books;
using DiskAid.Datasets.Calls;
using DiskAid.Datasets.Contacts;
using DiskAid.Datasets.DeviceInfo;
using DiskAid.Datasets.iOSApps;
using DiskAid.Datasets.Medias;
using DiskAid.Datasets.Messages;
using DiskAid.Datasets.Notes;
using DiskAid.Datasets.Photos;
using DiskAid.Datasets.Shortcuts;
using DiskAid.Datasets.Storage;
using DiskAid.Datasets.Tones;
using DiskAid.Datasets.VoiceMails;
using DiskAid.Datasets.VoiceMemos;

namespace DiskAid.MainWindow
{
    public class DeviceViewControllersProvider
    {
        /// <summary>
        /// The device every controller is built for, fixed at construction.
        /// </summary>
        Device _Device;
        MainWindowController _MainWindowController;

        /// <summary>
        /// Each cache field stays null until its getter first runs, then holds that controller for
        /// the provider's lifetime.
        /// </summary>
        BookViewController _BookViewController;
        CallViewController _CallViewController;
        CameraRollViewController _CameraRollViewController;
        PhotoLibraryViewController _PhotoLibraryViewController;
        ContactViewController _ContactViewController;
        DeviceInfoViewController _DeviceInfoViewController;
        MediaViewController _MediaViewController;
        MediaPlaylistViewController _PlaylistViewController;
        MessageViewController _MessageViewController;
        NoteViewController _NoteViewController;
        StorageViewController _StorageViewController;
        StorageAppsViewController _StorageAppsViewController;
        StorageFileAppViewController _StorageFileAppViewController;
        ToneViewController _ToneViewController;
        VoiceMailViewController _VoiceMailViewController;
        VoiceMemoViewController _VoiceMemoViewController;

        /// <summary>
        /// Keyed by Shortcut.Url, so there is one controller per distinct URL.
        /// </summary>
        Dictionary<String, ShortcutViewController> _ShortcutViewControllers = new Dictionary<String,ShortcutViewController>();

        public DeviceViewControllersProvider(Device device, MainWindowController mainWindowController)
        {
            _Device = device;
            _MainWindowController = mainWindowController;
        }

        /// <summary>
        /// The iOS check runs before the cache lookup. A non-iOS device therefore gets null, plus a
        /// logged error, on every read rather than only the first.
        /// </summary>
        public BookViewController BookViewController
        {
            get
            {
                var device = _Device as iOSDevice;
                if (device == null)
                {
                    // The log message includes the device's type() string to show what was passed
                    // instead.
                    Obbevik.Error("Device is not an iOSDevice!\n" +
                               "Current device type: '" + _Device.type() + "'");
                    return null;
                }

                if (_BookViewController == null)
                {
                    _BookViewController = new BookViewController(device);
                    _BookViewController.MainWindowController = _MainWindowController;
                }

                return _BookViewController;
            }
        }

        public CallViewController CallViewController
        {
            get
            {
                var device = _Device as iOSDevice;
                if (device == null)
                {
                    Obbevik.Error("Device is not an iOSDevice!\n" +
                               "Current device type: '" + _Device.type() + "'");
                    return null;
                }

                if (_CallViewController == null)
                {
                    _CallViewController = new CallViewController(device);
                    _CallViewController.MainWindowController = _MainWindowController;
                }

                return _CallViewController;
            }
        }

        /// <summary>
        /// Same iOS-only rule as the other getters, but it returns null without logging.
        /// </summary>
        public CameraRollViewController CameraRollViewController
        {
            get
            {
                var device = _Device as iOSDevice;
                if (device == null)
                {
                    return null;
                }

                if (_CameraRollViewController == null)
                {
                    _CameraRollViewController = new CameraRollViewController(device);
                    _CameraRollViewController.MainWindowController = _MainWindowController;
                    // Reading the photo library property creates that controller too. Recursion
                    // stops only because _CameraRollViewController is assigned before this read:
                    // the photo library getter calls back here, finds the field set, and returns.
                    // Moving the assignment below this line would make the two getters call each
                    // other without end.
                    var photoLibraryViewController = this.PhotoLibraryViewController;
                }

                return _CameraRollViewController;
            }
        }

        public PhotoLibraryViewController PhotoLibraryViewController
        {
            get
            {
                // This getter checks only that _Device is not null and passes the base Device, so
                // unlike the camera roll getter it accepts non-iOS devices.
                if (_Device == null)
                {
                    Obbevik.Error("Device is not an iOSDevice!\n" +
                             "Current device type: '" + _Device.type() + "'");
                    return null;
                }

                if (_PhotoLibraryViewController == null)
                {
                    _PhotoLibraryViewController = new PhotoLibraryViewController(_Device);
                    _PhotoLibraryViewController.MainWindowController = _MainWindowController;
                    // The first creation also creates the camera roll controller. For a non-iOS
                    // device that read returns null and nothing more happens.
                    var cameraRollViewController = this.CameraRollViewController;
                }

                return _PhotoLibraryViewController;
            }
        }

        public ContactViewController ContactViewController
        {
            get
            {
                var device = _Device as iOSDevice;
                if (device == null)
                {
                    Obbevik.Error("Device is not an iOSDevice!\n" +
                               "Current device type: '" + _Device.type() + "'");
                    return null;
                }

                if (_ContactViewController == null)
                {
                    _ContactViewController = new ContactViewController(device);
                    _ContactViewController.MainWindowController = _MainWindowController;
                }

                return _ContactViewController;
            }
        }

        /// <summary>
        /// No device-type check: device info is built for any Device.
        /// </summary>
        public DeviceInfoViewController DeviceInfoViewController
        {
            get
            {
                if (_DeviceInfoViewController == null)
                {
                    _DeviceInfoViewController = new DeviceInfoViewController(_Device);
                    _DeviceInfoViewController.MainWindowController = _MainWindowController;
                }

                return _DeviceInfoViewController;
            }
        }

        /// <summary>
        /// Accepts any Device and builds the controller from the base type.
        /// </summary>
        public MediaViewController MediaViewController
        {
            get
            {
                if (_MediaViewController == null)
                {
                    _MediaViewController = new MediaViewController(_Device);
                    _MediaViewController.MainWindowController = _MainWindowController;
                }

                return _MediaViewController;
            }
        }

        /// <summary>
        /// Accepts any Device, like the media getter.
        /// </summary>
        public MediaPlaylistViewController PlaylistViewController
        {
            get
            {
                if (_PlaylistViewController == null)
                {
                    _PlaylistViewController = new MediaPlaylistViewController(_Device);
                    _PlaylistViewController.MainWindowController = _MainWindowController;
                }

                return _PlaylistViewController;
            }
        }

        public MessageViewController MessageViewController
        {
            get
            {
                var device = _Device as iOSDevice;
                if (device == null)
                {
                    Obbevik.Error("Device is not an iOSDevice!\n" +
                               "Current device type: '" + _Device.type() + "'");
                    return null;
                }

                if (_MessageViewController == null)
                {
                    _MessageViewController = new MessageViewController(device);
                    _MessageViewController.MainWindowController = _MainWindowController;
                }

                return _MessageViewController;
            }
        }

        public NoteViewController NoteViewController
        {
            get
            {
                var device = _Device as iOSDevice;
                if (device == null)
                {
                    Obbevik.Error("Device is not an iOSDevice!\n" +
                               "Current device type: '" + _Device.type() + "'");
                    return null;
                }

                if (_NoteViewController == null)
                {
                    _NoteViewController = new NoteViewController(device);
                    _NoteViewController.MainWindowController = _MainWindowController;
                }

                return _NoteViewController;
            }
        }

        /// <summary>
        /// Accepts any Device. The two getters below also expose this base type.
        /// </summary>
        public StorageViewController StorageViewController
        {
            get
            {
                if (_StorageViewController == null)
                {
                    _StorageViewController = new StorageViewController(_Device);
                    _StorageViewController.MainWindowController = _MainWindowController;
                }

                return _StorageViewController;
            }
        }

        /// <summary>
        /// Declared as StorageViewController but caches a StorageAppsViewController, so callers
        /// receive it through the base type. This compiles only because StorageAppsViewController
        /// converts to StorageViewController.
        /// </summary>
        public StorageViewController StorageAppsViewController
        {
            get
            {
                if (_StorageAppsViewController == null)
                {
                    _StorageAppsViewController = new StorageAppsViewController(_Device);
                    _StorageAppsViewController.MainWindowController = _MainWindowController;
                }

                return _StorageAppsViewController;
            }
        }

        /// <summary>
        /// Same base-typed exposure as the apps getter, backed by a StorageFileAppViewController.
        /// </summary>
        public StorageViewController StorageFileAppViewController
        {
            get
            {
                if (_StorageFileAppViewController == null)
                {
                    _StorageFileAppViewController = new StorageFileAppViewController(_Device);
                    _StorageFileAppViewController.MainWindowController = _MainWindowController;
                }

                return _StorageFileAppViewController;
            }
        }

        public ToneViewController ToneViewController
        {
            get
            {
                var device = _Device as iOSDevice;
                if (device == null)
                {
                    Obbevik.Error("Device is not an iOSDevice!\n" +
                               "Current device type: '" + _Device.type() + "'");
                    return null;
                }

                if (_ToneViewController == null)
                {
                    _ToneViewController = new ToneViewController(device);
                    _ToneViewController.MainWindowController = _MainWindowController;
                }

                return _ToneViewController;
            }
        }

        public VoiceMailViewController VoiceMailViewController
        {
            get
            {
                var device = _Device as iOSDevice;
                if (device == null)
                {
                    Obbevik.Error("Device is not an iOSDevice!\n" +
                               "Current device type: '" + _Device.type() + "'");
                    return null;
                }

                if (_VoiceMailViewController == null)
                {
                    _VoiceMailViewController = new VoiceMailViewController(device);
                    _VoiceMailViewController.MainWindowController = _MainWindowController;
                }

                return _VoiceMailViewController;
            }
        }

        public VoiceMemoViewController VoiceMemoViewController
        {
            get
            {
                var device = _Device as iOSDevice;
                if (device == null)
                {
                    Obbevik.Error("Device is not an iOSDevice!\n" +
                               "Current device type: '" + _Device.type() + "'");
                    return null;
                }

                if (_VoiceMemoViewController == null)
                {
                    _VoiceMemoViewController = new VoiceMemoViewController(device);
                    _VoiceMemoViewController.MainWindowController = _MainWindowController;
                }

                return _VoiceMemoViewController;
            }
        }

        /// <summary>
        /// The controller is built from the StorageItemNode of whichever shortcut first uses a URL.
        /// Later shortcuts with the same URL get that controller, whatever their own node is. A
        /// null Url makes the dictionary throw ArgumentNullException.
        /// </summary>
        public ShortcutViewController ShortcutViewControllerForShortcut(Externals.Datasets.Shortcuts.Shortcut shortcut)
        {
            if (!_ShortcutViewControllers.ContainsKey(shortcut.Url))
            {
                var shortcutViewController = new ShortcutViewController(shortcut.StorageItemNode);
                shortcutViewController.MainWindowController = _MainWindowController;
                _ShortcutViewControllers[shortcut.Url] = shortcutViewController;
            }

            return _ShortcutViewControllers[shortcut.Url];
        }
    }
}
