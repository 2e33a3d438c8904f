/*
 * Declares three outcomes for validating a drop: no drop, drop, or highlighted drop.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using Externals.Datasets.BaseClasses;
using System.Windows.Controls;
using NORSANEX;

namespace DiskAid.Datasets.BaseClasses.Dragging
{
    public enum DropValidationResult { NoDrop, Drop, HighlightedDrop }
}
