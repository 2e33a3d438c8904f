using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Externals.Datasets.BaseClasses;
using Externals.Datasets.Storage;
using DiskAid.Datasets.Files;
using Externals.UICustom.iTunesMenu;
using Externals.Datasets.CallLogsRelated;
using Externals.Datasets.CallLogsRelated.iPhone;
using iOS.Datasets.ContactsRelated.iPhone;
using DiskAid.Datasets.ContactsRelated;
using DiskAid.Datasets.CallLogsRelated;
using Externals.Datasets.ContactsRelated;
using Externals.Datasets.Voicemails;
using Externals.Datasets.Voicemails.iPhone;
using Externals.Datasets.BaseClasses.Toolbar;
using Externals.Datasets.Notes;
using Externals.Datasets.Photos;
using Externals.Datasets.Memos;
using Externals.Datasets.Memos.Ipod;
using DiskAid.MainWindow;
using NORSANEX;
using DiskAid.Externals.UICustom.iTunesMenu;
using DiskAid.Datasets.Files;

using Externals.Utils;
using System.Windows.Automation.Peers;
using Externals.Datasets.Files.PhysicalView;
using Externals.Datasets.Device;
using Externals.Datasets.Media.TV;
using DiskAid.Datasets.Media.TV;
using Externals.Datasets.Media.Music;
using DiskAid.Datasets.Media.Music;
using Externals.Datasets.Media.Movies;
using DiskAid.Datasets.Media.Movies;
using iOS.Datasets.Media.TV.iPhone;
using iOS.Datasets.Media.TV;
using iOS.Datasets.Media.Music;
using iOS.Datasets.Media.Music.iPhone;
using iOS.Datasets.Media.Movies;
using iOS.Datasets.Media.Movies.iPhone;
using iOS.Datasets.Media.Internal.Model;
using iOS.Datasets.Device;
using System.Windows.Media.Animation;
using DiskAid.Datasets.BaseClasses.Dragging;
using Externals.ObjectModels.DataStructures;
using Externals.Datasets.Backups;
using Externals.Controllers.UserActions.Device.Other;
using Externals.Controllers.UserActions.Device;
using Externals.Controllers.UserActions.Device.Contacts;
using Externals.Controllers.UserActions.Device.CallLogs;
using Externals.Controllers.UserActions.Device.Voicemails;
using Externals.Controllers.UserActions.Device.Memos;
using Externals.Controllers.UserActions.Device.Notes;
using Externals.Controllers.UserActions.Device.Photos;
using Externals.Controllers.UserActions.Device.Files;
using Externals.Helpers;
using Microsoft.Win32;
using Externals.Datasets.MusicLibrary.ConcreteAdapters;
using Externals.Datasets.MusicLibrary;
using iTunesLib;
using System.Xml.Serialization;
using System.Web;
using NATUPNPLib;
using Externals.MiscellaneousAppsImport;
using Externals.MiscellaneousAppsImport.WhatsApp.DataFormatCrypto;
using Externals.MiscellaneousAppsImport.WhatsApp;
using DiskAid.Base;
using Externals.Datasets.MusicLibrary.CommonAdapters.MusicProductDescriptions;
using DiskAid.Datasets.MusicLibrary.CommonAdapters.MusicProductDescriptions;
using Externals.Datasets.MusicLibrary.CommonAdapters.MusicProductDescriptions;
using Externals.Datasets.Backups.Restore;
using Externals.ApplicationLifecycle;
using Externals.Controllers.UserActions;
using Externals.Controllers;
using Externals.Datasets.Applications;
using DiskAid.Datasets.Applications;
using Externals.Datasets.Applications.Export;
using System.Windows.Documents;
using Externals.Controllers.UserActions.iOS;
using System.Windows.Threading;
using Externals.UICustom;
using DiskAid.Datasets.MusicLibrary.ConcreteAdapters;
using System.Web.Caching;
using System.Diagnostics.CodeAnalysis;
using DiskAid.Default;

namespace DiskAid.MainWindow
{
    /// <summary>
    /// Tag values stored on the copy-to-device menu items, so one handler can tell a file copy from
    /// a folder copy; Unknown covers an untagged item.
    /// </summary>
    internal enum MainWindowToolbarCopyToDeviceMenuItemTag
    {
        Unknown, CopyFile, CopyFolder
    }

    /// <summary>
    /// Tag values on the view menu items, one for each view style the toolbar can switch to.
    /// </summary>
    internal enum MainWindowToolbarViewMenuItemTag
    {
        Icons, LargeIcons, Tiles, List, Details
    }
}
