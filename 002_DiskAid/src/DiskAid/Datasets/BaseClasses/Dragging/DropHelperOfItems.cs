using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace DiskAid.Datasets.BaseClasses.Dragging
{
    /// <summary>
    /// A DropHelper for an items control that also knows the item container under the pointer
    /// (DropTarget, null over empty space). The drag is validated through ValidateDragEnter on
    /// enter and again each time the pointer reaches another item; the valid callbacks then run
    /// only while that result is not NoDrop. A HighlightedDrop result highlights the target item
    /// until the pointer leaves it, leaves the control or drops.
    /// </summary>
    public class DropHelper<TControl, TItem> : DropHelper
        where TControl : ItemsControl
        where TItem : Control
    {
        private TItem _HighlightedItem;
        private object _HighlightedItemBackground;
        private object _HighlightedItemBorderBrush;

        /// <summary>
        /// The item container under the pointer, or null when the pointer is over no item.
        /// </summary>
        public TItem DropTarget { get; private set; }

        /// <summary>
        /// The answer of ValidateDragEnter for the current DropTarget (Drop when none is set).
        /// </summary>
        public DropValidationResult DragEnterValidationResult { get; private set; }

        public Func<DropHelper<TControl, TItem>, DragEventArgs, DropValidationResult> ValidateDragEnter { get; set; }
        public new Action<DropHelper<TControl, TItem>, DragEventArgs> ValidDragOverAction { get; set; }
        public new Action<DropHelper<TControl, TItem>, DragEventArgs> ValidDropAction { get; set; }

        public DropHelper(TControl control, string[] dataFormats = null, DragDropEffects effects = DragDropEffects.Copy)
            : base(control, dataFormats, effects)
        {
            // The base helper checks the data formats; these callbacks add the item tracking.
            base.ValidDragEnterAction = (helper, e) => _ValidateDropTarget(e);
            base.ValidDragOverAction = _DropHelper_ValidDragOver;
            base.DragLeaveAction = (helper, e) => _SetDropTarget(null);
            base.ValidDropAction = _DropHelper_ValidDrop;
        }

        private void _DropHelper_ValidDragOver(DropHelper helper, DragEventArgs e)
        {
            if (_ItemUnderPointer(e) != DropTarget)
                _ValidateDropTarget(e);

            if (DragEnterValidationResult == DropValidationResult.NoDrop)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            if (ValidDragOverAction != null)
                ValidDragOverAction(this, e);
        }

        private void _DropHelper_ValidDrop(DropHelper helper, DragEventArgs e)
        {
            if (DragEnterValidationResult != DropValidationResult.NoDrop && ValidDropAction != null)
                ValidDropAction(this, e);

            _SetDropTarget(null);
        }

        private void _ValidateDropTarget(DragEventArgs e)
        {
            _SetDropTarget(_ItemUnderPointer(e));

            DragEnterValidationResult = ValidateDragEnter != null ? ValidateDragEnter(this, e) : DropValidationResult.Drop;
            if (DragEnterValidationResult == DropValidationResult.NoDrop)
                e.Effects = DragDropEffects.None;

            _Highlight(DragEnterValidationResult == DropValidationResult.HighlightedDrop ? DropTarget : null);
        }

        private void _SetDropTarget(TItem item)
        {
            DropTarget = item;
            if (item == null)
                _Highlight(null);
        }

        /// <summary>
        /// The nearest item container above the element the event comes from. Text elements
        /// (a Run inside a TextBlock) are not visuals, so they give no item.
        /// </summary>
        private static TItem _ItemUnderPointer(DragEventArgs e)
        {
            DependencyObject source = e.OriginalSource as DependencyObject;

            if (source is TItem)
                return source as TItem;
            if (!(source is Visual) && !(source is Visual3D))
                return null;

            return source.GetVisualAncestorOfType<TItem>();
        }

        /// <summary>
        /// The highlighted item gets the selection colours; its own background and border brush
        /// (local values or bindings) are put back when the highlight moves.
        /// </summary>
        private void _Highlight(TItem item)
        {
            if (item == _HighlightedItem)
                return;

            if (_HighlightedItem != null)
            {
                _RestoreValue(_HighlightedItem, Control.BackgroundProperty, _HighlightedItemBackground);
                _RestoreValue(_HighlightedItem, Control.BorderBrushProperty, _HighlightedItemBorderBrush);
            }

            _HighlightedItem = item;

            if (item != null)
            {
                _HighlightedItemBackground = item.ReadLocalValue(Control.BackgroundProperty);
                _HighlightedItemBorderBrush = item.ReadLocalValue(Control.BorderBrushProperty);
                item.Background = item.TryFindResource("SelectedBackgroundColor") as Brush;
                item.BorderBrush = item.TryFindResource("SelectedBorderColor") as Brush;
            }
        }

        private static void _RestoreValue(TItem item, DependencyProperty property, object localValue)
        {
            BindingExpressionBase expression = localValue as BindingExpressionBase;

            if (localValue == DependencyProperty.UnsetValue)
                item.ClearValue(property);
            else if (expression != null)
                BindingOperations.SetBinding(item, property, expression.ParentBindingBase);
            else
                item.SetValue(property, localValue);
        }
    }
}
