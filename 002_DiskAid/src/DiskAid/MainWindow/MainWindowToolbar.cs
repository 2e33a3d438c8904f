/*
 * Declares two internal enums that tag toolbar menu items. One covers the copy-to-device choices
 * and the other covers the view layout choices. Each item's tag value can then be compared with an
 * enum member.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Externals.Datasets.BaseClasses;
using Externals.Datasets.Storage;
using DiskAid.MainWindow;
using NORSANEX;

using System.Windows.Automation.Peers;
using System.Windows.Media.Animation;
using DiskAid.Datasets.BaseClasses.Dragging;
using Externals.Helpers;
using Microsoft.Win32;
using iTunesLib;
using System.Xml.Serialization;
using System.Web;
using DiskAid.Base;
using System.Windows.Documents;
using System.Windows.Threading;
using Externals.UICustom;
using System.Web.Caching;
using System.Diagnostics.CodeAnalysis;

namespace DiskAid.MainWindow
{
    /// <summary>
    /// Unknown is the first member, so it is the default value (0) of this enum.
    /// </summary>
    internal enum MainWindowToolbarCopyToDeviceMenuItemTag
    {
        Unknown, CopyFile, CopyFolder
    }

    /// <summary>
    /// Lists five view layouts, ordered from icons through to details.
    /// </summary>
    internal enum MainWindowToolbarViewMenuItemTag
    {
        Icons, LargeIcons, Tiles, List, Details
    }
}
