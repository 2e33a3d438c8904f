using System.Windows;
using System.Windows.Controls.Primitives;
using Externals.Datasets.BaseClasses;
using Externals.Datasets.Files;
using DiskAid.Datasets.Files;
using Externals.Datasets.Management;
using System.Windows.Controls;
using Externals.Datasets.ContactsRelated;
using DiskAid.Datasets.ContactsRelated;
using DiskAid.Datasets.CallLogsRelated;
using Externals.Datasets.CallLogsRelated;
using NORSANEX;
using Externals.Datasets.Backups;
using DiskAid.Datasets.Backups.Model;

namespace DiskAid.Datasets.BaseClasses.Dragging
{
    /// <summary>
    /// Tells a drag target whether to refuse the drop, accept it, or accept it with highlighting.
    /// </summary>
    public enum DropValidationResult { NoDrop, Drop, HighlightedDrop }
}
