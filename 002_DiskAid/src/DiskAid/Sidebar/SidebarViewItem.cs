using System;
using System.Windows;
using System.Windows.Controls;
using NORSANEX.Debugging;

namespace DiskAid.Sidebar
{
    public class SidebarViewItem : TreeViewItem
    {
        #region Constructors

        /// <summary>
        /// Children are wrapped in this type too, so ParentItem and ancestor lookups for
        /// SidebarViewItem work at every depth.
        /// </summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new SidebarViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is SidebarViewItem;
        }
        #endregion

        #region Properties
        public bool IsActive
        {
            get { return (bool)GetValue(IsActiveProperty); }
            set { SetValue(IsActiveProperty, value); }
        }
        /// <summary>
        /// Retrieves the logical parent item of this item
        /// </summary>
        public SidebarViewItem ParentItem
        {
            get
            {
                // Null for top-level items, whose container is the tree view itself.
                return ItemsControl.ItemsControlFromItemContainer(this) as SidebarViewItem;
            }
        }
        #endregion

        #region Public Methods
        //////////////////////////////////////////////////
        /// <summary>
        /// Selects or unselects this item
        /// </summary>
        /// <param name="select">True to select, false to
        /// unselect</param>
        public void SetSelected(bool select)
        {
            // Normally you cannot set IsSelected to false
            // on TreeViewItems, so the internal Select
            // method is invoked through reflection
            try
            {
                System.Reflection.MethodInfo mi = typeof(TreeViewItem)
                    .GetMethod("Select", 
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic);

                // On any failure here, including a missing method, the error is logged and the
                // active path is left unchanged.
                mi.Invoke(this, new object[] { select });
            }
            catch (Exception ex)
            {
                Obbevik.Error("Exception: " + ex);
                return;
            }

            // Make sure this item is active
            SidebarView    sidebarView = this.GetVisualAncestorOfType<SidebarView>();
            sidebarView.SetActiveForPathToItem(this);
        }
        #endregion

        #region Dependency Properties
        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register("IsActive", typeof(bool),
                                        typeof(SidebarViewItem), new PropertyMetadata(false));
        #endregion
    }
}
