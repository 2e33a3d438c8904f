/*
 * Declares the two modes a restore window can be displayed in: restore or clone.
 */
using System.Windows;
using System.Windows.Controls;
using DiskAid.Base;
using Externals.Datasets.BaseClasses;
using Externals.Datasets.Storage;
using Externals.Helpers;
using NORSANEX;
using Externals.UICustom;

namespace DiskAid.Datasets.Backups
{
    public enum RestoreWindowDisplayMode { Restore, Clone }
}
