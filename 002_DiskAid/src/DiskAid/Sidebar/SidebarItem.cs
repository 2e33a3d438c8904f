/*
 * Models the nodes of the sidebar tree. Each item carries display data, an action and a context
 * menu, while Status and Label are dependency properties so they can be bound and observed. Parent
 * and child links come from the trait node bag, and OwnerDevice climbs those links until it meets
 * a SidebarDeviceItem. Subclasses attach a Device or a shortcut.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NORSANEX;
using NORSANEX.Debugging;
using NORSANEX.Extensions;
using NORSANEX.Traits;
using DiskAid.Datasets.BaseClasses;
using Externals.Datasets.Shortcuts;

namespace DiskAid.Sidebar{
  public class SidebarItem : DependencyObject, ITraitNode {
    private string _IconPathAlt;
    /// <summary>
    /// Root through Subsection take 0 to 3; the explicit ICloud = 5 leaves 4 unused and makes
    /// Shortcuts 6.
    /// </summary>
    public enum ItemLevel { Root, Device, Section, Subsection, ICloud = 5, Shortcuts }
    public ItemLevel Level { get; set; }

    public string IconPath { get; set; }
    public string IconPathAlt {
      // Falls back to IconPath when the alternate is null or empty, so IconPathAlt equals IconPath
      // until a non-empty alternate is assigned.
      get { return string.IsNullOrEmpty(_IconPathAlt) ? IconPath : _IconPathAlt; }
      set { _IconPathAlt = value; }
    }

    public Action<object> Action { get; set; }
    public string DatasetName { get; set; }
    public string LocationScheme { get; set; }
    public ContextMenu ContextMenu { get; set; }

    /// <summary>
    /// Defaults are ReachabilityStatusNone and an empty string, so a new item reports those before
    /// anything is set.
    /// </summary>
    public static readonly DependencyProperty StatusProperty = DependencyProperty.Register("Status", typeof(Device.ReachabilityStatus), typeof(SidebarItem), new PropertyMetadata(Device.ReachabilityStatus.ReachabilityStatusNone));
    public static readonly DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(SidebarItem), new PropertyMetadata(String.Empty));

    public Device.ReachabilityStatus Status {
      get { return (Device.ReachabilityStatus)GetValue(StatusProperty); }
      set { SetValue(StatusProperty, value); }
    }

    public string Label {
      get { return (string)GetValue(LabelProperty); }
      set { SetValue(LabelProperty, value); }
    }

    // **** ITraitNode Members ****

    protected TraitNode.NodeTraitBag _TraitNode_NodeTraitBag { get; set; }

    private TraitProxy<SidebarItem> _TraitProxy;
    public object GetTraitProxy() { return _TraitProxy; }

    public List<SidebarItem> Children {
      // Returns null when no trait bag is attached; otherwise the bag's ITraitNode children are
      // converted into a SidebarItem list.
      get { return _TraitNode_NodeTraitBag == null ? null : (_TraitNode_NodeTraitBag.Children).ConvertList<ITraitNode, SidebarItem>(); }
      private set { _TraitNode_NodeTraitBag.Children = (List<ITraitNode>)(object)value; }
    }

    //------------------------------------------------------------------------------------------
    #region Init
    //------------------------------------------------------------------------------------------

    public SidebarItem() {
      // Created in the constructor, so GetTraitProxy returns a proxy for every instance from the
      // start.
      _TraitProxy = new TraitProxy<SidebarItem>(this);
    }

    #endregion
    //------------------------------------------------------------------------------------------

    public Device OwnerDevice {
      get {
        // The walk starts at this item itself, so a SidebarDeviceItem returns its own Device.
        SidebarItem parent = this;
        while (parent != null) {
          if (parent is SidebarDeviceItem) {
            return (parent as SidebarDeviceItem).Device;
          }

          parent = TraitNode.GetNodeParent<SidebarItem>(parent);
        }

        // Reached when the walk runs out of parents before finding a device item, for example from
        // a root-level item; the caller then gets null.
        Obbevik.Error("Could not get the parent sidebar device item");
        return null;
      }
    }
  } //EOC


  public class SidebarDeviceItem : SidebarItem {
    public Device Device { get; private set; }
    public SidebarDeviceItem(Device device) {
      // The setter is private, so the device is fixed once the item is constructed.
      Device = device;
    }
  }

  public partial class SidebarDeviceItemMenuController : ContextMenuController {
    public SidebarDeviceItemMenuController() {
      InitializeComponent();
    }
  }

  public class SidebarShortcutItem : SidebarItem {
    public Externals.Datasets.Shortcuts.Shortcut Shortcut { get; set; }
  }
}
