using System.Windows;
using System.Windows.Controls;
using NORSANEX.iOSLogic;
using DiskAid.Base;
using Externals.Datasets.BaseClasses;
using Externals.Datasets.Storage;
using Externals.Helpers;
using Externals.ObjectModels.General;
using NORSANEX;
using Externals.UICustom;
using Externals.Utils;

namespace DiskAid.Datasets.Backups
{
    /// <summary>
    /// Selects whether the restore window runs a restore or a clone.
    /// </summary>
    public enum RestoreWindowDisplayMode { Restore, Clone }
}
