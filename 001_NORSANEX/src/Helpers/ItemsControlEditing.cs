/*
 * Runs in-place text editing of one item in a WPF ItemsControl through three caller-supplied
 * callbacks. CanEditAction may veto, StartEditingAction must show and return the TextBox to edit
 * in, and EndEditingAction receives the context when editing finishes. TryEnterEditMode fills a
 * reused context, runs the callbacks, marks it Editing and hooks KeyDown and LostFocus on that
 * TextBox. Return or Tab ends the edit, Escape cancels it and losing focus ends it; each path
 * unhooks the handlers and calls EndEditingAction with the status already set. While Editing,
 * SetContext, ResetContext and a second TryEnterEditMode are refused.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;



namespace NORSANEX.Helpers
{
    /// <summary>
    /// Untyped state of one editing session; ItemsControlEditing reads Status to tell whether a
    /// session is active.
    /// </summary>
    public abstract class ItemEditingContext
    {
        public ItemsControl     ItemsControl        { get; set; }
        public Control          Item                { get; set; }

        public TextBlock        TextBlock;
        public TextBox          TextBox;

        public ItemEditingStatus    Status;
    }



    public class ItemEditingContext<TItemsControl, TItem> : ItemEditingContext where TItemsControl : ItemsControl where TItem : Control
    {
        /// <summary>
        /// Hides the base property with a typed view; the getter casts with as, so a base value of
        /// another type reads as null.
        /// </summary>
        public new TItemsControl    ItemsControl
        {
            get { return base.ItemsControl as TItemsControl; }
            set { base.ItemsControl = value; }
        }

        public new TItem            Item
        {
            get { return base.Item as TItem; }
            set { base.Item = value; }
        }

        public ItemEditingContext()
        {
        }

        public ItemEditingContext(TItemsControl itemsControl, TItem item, TextBlock textBlock)
        {
            SetContext(itemsControl, item, textBlock);
        }

        public void SetContext(TItemsControl itemsControl, TItem item, TextBlock textBlock, TextBox textBox = null)
        {
            ItemsControl    = itemsControl;
            Item            = item;
            TextBlock       = textBlock;
            TextBox         = textBox;
            // A freshly set context starts as Canceled, not Editing, so it never blocks a new
            // session by itself.
            Status          = ItemEditingStatus.Canceled;
        }

        public void Reset()
        {
            ItemsControl    = null;
            Item            = null;
            TextBlock       = null;
            TextBox         = null;
            Status          = ItemEditingStatus.Canceled;
        }
    }



    public class ItemsControlEditing
    {

    }

    public class ItemsControlEditing<TItemsControl, TItem> : ItemsControlEditing where TItemsControl : ItemsControl where TItem : Control
    {
        
        /// <summary>
        /// CanEditAction may be left null, which allows every edit.
        /// </summary>
        public Func<ItemEditingContext<TItemsControl, TItem>, bool>     CanEditAction                       { get; set; }
        public Func<ItemEditingContext<TItemsControl, TItem>, TextBox>  StartEditingAction                  { get; set; }
        public Action<ItemEditingContext<TItemsControl, TItem>>         EndEditingAction                    { get; set; }
        public ItemEditingContext<TItemsControl, TItem>                 Context                             { get; private set; }

        public ItemsControlEditing()
        {
            Context    = new ItemEditingContext<TItemsControl, TItem>();
        }


        void _TextBoxInEditMode_KeyDown(object sender, KeyEventArgs e)
        {
            // Return and Tab keep the text, Escape discards it; other keys pass through untouched.
            if(e.Key == Key.Return || e.Key == Key.Tab)
            {
                _EditingDidEnd(ItemEditingStatus.Ended);
            }
            else if(e.Key == Key.Escape)
            {
                _EditingDidEnd(ItemEditingStatus.Canceled);
            }
        }

        void _TextBoxInEditMode_LostFocus(object sender, RoutedEventArgs e)
        {
            _EditingDidEnd(ItemEditingStatus.Ended);
        }

        void _EditingDidEnd(ItemEditingStatus status)
        {
            // Status is set before the callback so EndEditingAction can tell an ended edit from a
            // canceled one.
            Context.Status  = status;

            // Handlers come off before the callback, so a focus change the callback causes cannot
            // run this method a second time.
            _RemoveHandlers();
            EndEditingAction(Context);
        }

        void _AddHandlers()
        {
            if(Context.TextBox != null)
            {
                Context.TextBox.KeyDown                 += _TextBoxInEditMode_KeyDown;
                Context.TextBox.LostFocus               += _TextBoxInEditMode_LostFocus;
            }
        }

        void _RemoveHandlers()
        {
            if(Context.TextBox != null)
            {
                Context.TextBox.KeyDown                 -= _TextBoxInEditMode_KeyDown;
                Context.TextBox.LostFocus               -= _TextBoxInEditMode_LostFocus;
            }
        }

        public void SetContext(TItemsControl itemsControl, TItem item, TextBlock textBlock)
        {
            if(Context.Status == ItemEditingStatus.Editing)
            {
                Debugging.Obbevik.Warning("Cannot set the context while editing...");
                return;
            }

            Context.SetContext(itemsControl, item, textBlock);
        }

		public void ResetContext()
		{
            if(Context.Status == ItemEditingStatus.Editing)
            {
                Debugging.Obbevik.Error("Cannot reset the context while editing...");
                return;
            }

			// Unhooking is harmless when no handlers were attached.
			_RemoveHandlers();
			Context.Reset();
		}

        public bool TryEnterEditMode(TItemsControl itemsControl, TItem item, TextBlock textBlock)
        {
            if(Context.Status == ItemEditingStatus.Editing)
            {
                return false;
            }

            // The context is overwritten before the veto check, so a refused attempt still leaves
            // the new item in it with Status Canceled.
            Context.SetContext(itemsControl, item, textBlock);

            if(CanEditAction != null && CanEditAction(Context) == false)
            {
                return false;
            }

            if(StartEditingAction == null)
            {
                Debugging.Obbevik.Error("NO StartEditingAction has been set!...");
                return false;
            }

            var textBox = StartEditingAction(Context);

            // These checks run after StartEditingAction; returning false here leaves Status
            // Canceled and no handlers attached.
            if(EndEditingAction == null)
            {
                Debugging.Obbevik.Error("A StartEditingAction has been set but NO EndEditingAction!...");
                return false;
            }

            if(textBox == null)
            {
                Debugging.Obbevik.Error("StartEditingAction must return the TextBox used for edition...");
                return false;
            }

            // Only now does the session become active, with handlers attached to the returned
            // TextBox.
            Context.TextBox         = textBox;
            Context.Status          = ItemEditingStatus.Editing;

            _AddHandlers();

            return true;
        }

        /// <summary>
        /// Ends a session from code, e.g. passing Canceled to discard the text; outside Editing it
        /// only logs a warning.
        /// </summary>
        public void EndEditing(ItemEditingStatus endStatus = ItemEditingStatus.Ended)
        {
            if(Context.Status != ItemEditingStatus.Editing)
            {
                Debugging.Obbevik.Warning("Cannot end editing while not in edit mode...");
                return;
            }

            _EditingDidEnd(endStatus);
        }
    }
}
