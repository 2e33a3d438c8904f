/*
 * Adds mouse behaviour to ListBox controls that implement ITraitListBoxMouseEvents: click
 * selection with Shift and Control, double-click callbacks, slow-click label editing, drag start
 * and rubber-band rectangle selection. Each control's state lives in a ListBoxMouseEventsTraitBag,
 * reached through the static trait descriptor. The public generic extension methods wrap the
 * control in a TraitProxy and forward to private proxy extensions, which read or write the bag.
 * Once the ListBox is loaded, the bag hooks the press, move and release events. The press handler
 * records the pressed item and decides what a later move and release will mean. The move handler
 * turns that into a drag or a rectangle selection past the system drag distance, and the release
 * handler carries out the pending effect and resets the gesture.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

using NORSANEX.CSharp.Windows.Documents;
using NORSANEX.Debugging;
using NORSANEX.Events;
using NORSANEX.Helpers;


using NORSANEX.Extensions;

namespace NORSANEX.Traits
{
    public static class TraitListBoxMouseEvents
    {

        #region the stuff directly related to the trait... :-)

        #region Variables

        /// <summary>
        /// _Generator is keyed on the ITraitListBoxMouseEvents interface type.
        /// _ListBoxMouseEventsTrait describes a get/set property of type ListBoxMouseEventsTraitBag
        /// under the given name, and every private proxy extension below passes it to GetTraitBag
        /// to reach a control's bag.
        /// </summary>
        private static TraitGenerator _Generator = TraitGenerator.Get(typeof(ITraitListBoxMouseEvents));
        private static Trait _ListBoxMouseEventsTrait = _Generator.MemberPropertyTrait(typeof(ListBoxMouseEventsTraitBag), "_TraitListBoxMouseEventsTraitBag", Trait.PropertyAccess.GETSET);

        #endregion

        #region TraitBag

        /// <summary>
        /// Holds the mouse state for one ListBox: the pressed item, the effects chosen for the next
        /// move and release, two delayers, the editing helper and the rectangle-selection objects.
        /// It is built from a TraitProxy whose target must be a ListBox. The handlers that drive it
        /// are attached by _InitializeElements.
        /// </summary>
        public class ListBoxMouseEventsTraitBag : TraitBag
        {

            #region Private Instance Variables

            /// <summary>
            /// Stays null, like _ScrollPresenter and _SelectionAdorner, until
            /// _InitializedRectangleSelection runs. The move and release handlers only use these
            /// objects after switching to ContinueSelect, and that switch requires
            /// AllowsRectangleSelection.
            /// </summary>
            ItemsControlSelector _ItemsControlSelector;
            /// <summary>
            /// Start corner of the rubber band, in ListBox coordinates, set when a move first
            /// starts a rectangle selection.
            /// </summary>
            Point _RectangleStartPoint;

            ScrollContentPresenter _ScrollPresenter;
            SelectionAdorner _SelectionAdorner;

            #region Delegates

            /// <summary>
            /// The handlers are kept in fields so that _RemoveDragHandlers can detach the same
            /// delegate instances that _AddDragHandlers attached; a newly built lambda would not
            /// match them.
            /// </summary>
            MouseButtonEventHandler _MouseLeftButtonDownHandler;
            MouseButtonEventHandler _MouseLeftButtonUpHandler;
            MouseEventHandler _MouseMoveHandler;

            #endregion

            #region EventDelayer

            // The _DoubleClickDelayer tells whether a second click is part of a double click,
            // the _EditingDelayer starts the editing once no double click has happened.

            EventDelayer _DoubleClickDelayer;
            /// <summary>
            /// Both delayers are created in _InitializeElements, so they stay null until the
            /// ListBox has loaded. The mouse handlers are attached later in that same method.
            /// </summary>
            EventDelayer _EditingDelayer;

            #endregion

            /// <summary>
            /// True only while CaptureMouse succeeded on a press. The release handler uses it to
            /// release the capture once and then clears it.
            /// </summary>
            bool _MouseCaptured;

            /// <summary>
            /// Null between gestures. The press handler sets it before choosing a move effect, and
            /// the move handler reads its Value only when that effect is not None.
            /// </summary>
            Point? _MouseDownPoint;
            ListBoxItem _MouseDownItem;
            /// <summary>
            /// Keeps the previously pressed container, so a second press on the same container
            /// within the double-click time counts as a double click.
            /// </summary>
            ListBoxItem _LastMouseDownItem;
            /// <summary>
            /// Decides what a move with the left button held does: None ignores moves, StartsDrag
            /// and StartsSelect wait for the drag threshold, and ContinueSelect grows the
            /// rectangle.
            /// </summary>
            _MouseMoveEffects _MouseMoveEffect;
            /// <summary>
            /// Decides what the release does: Neutral reapplies the plain click selection,
            /// AfterStartsDrag does nothing, AfterContinueSelect hides the rectangle, and
            /// EnterEditMode tries to open the editor.
            /// </summary>
            _MouseUpEffects _MouseUpEffect;

            /// <summary>
            /// Set on press when the pressed item was already selected. A plain click on a selected
            /// item then leaves the rest of a multi-selection intact, so it can be dragged. On a
            /// neutral release the flag is cleared and the click narrows the selection to that
            /// item.
            /// </summary>
            bool _RetainsPreviousSelection;

            /// <summary>
            /// Guards _InitializedRectangleSelection, so the selector and adorner are built only
            /// once.
            /// </summary>
            bool _RectangleSelectionInitialized;
            bool _AllowsRectangleSelection;

            #endregion

            #region Public Static & Auto-Generated Intance Variables

            /// <summary>
            /// Stored as a plain reference by the constructor; AllowsRectangleSelection uses it to
            /// check IsLoaded.
            /// </summary>
            public ListBox ListBox { get; private set; }

            #region Delegates-related

            /// <summary>
            /// Called once a press moves past the system drag distance. After a press on an already
            /// selected item, or on an item's text or image, it takes priority over rectangle
            /// selection. After a press on a blank part of an unselected item or on the background,
            /// it is used only when rectangle selection is off.
            /// </summary>
            public Action<ListBox> StartDragAction { get; set; }
            /// <summary>
            /// Receives the ListBox and the pressed container when the same item is pressed twice
            /// within the double-click time. While it is null, double clicks are not detected and
            /// the double-click delayer is never started.
            /// </summary>
            public Action<ListBox, ListBoxItem> DoubleClickAction { get; set; }

            /// <summary>
            /// When true, which is the constructor default, a press whose original source is the
            /// ScrollViewer unselects every item.
            /// </summary>
            public bool DeselectsAllOnBackgroundClick { get; set; }

            #endregion

            #region Drag & Drop Editing

            /// <summary>
            /// Owns the editing context (item, TextBlock, status) and the three callbacks below;
            /// the properties only pass values through to it.
            /// </summary>
            ItemsControlEditing<ListBox, ListBoxItem> _ListBoxItemsEditing = new ItemsControlEditing<ListBox, ListBoxItem>();

            public Func<ItemEditingContext<ListBox, ListBoxItem>, bool> CanEditAction
            {
                get { return this._ListBoxItemsEditing.CanEditAction; }
                set { this._ListBoxItemsEditing.CanEditAction = value; }
            }
            /// <summary>
            /// Slow-click editing is only armed on a press while this is non-null.
            /// </summary>
            public Func<ItemEditingContext<ListBox, ListBoxItem>, TextBox> StartEditingAction
            {
                get { return this._ListBoxItemsEditing.StartEditingAction; }
                set { this._ListBoxItemsEditing.StartEditingAction = value; }
            }
            public Action<ItemEditingContext<ListBox, ListBoxItem>> EndEditingAction
            {
                get { return this._ListBoxItemsEditing.EndEditingAction; }
                set { this._ListBoxItemsEditing.EndEditingAction = value; }
            }

            #endregion

            #region Rectangle Selection

            public bool AllowsRectangleSelection
            {
                get
                {
                    return this._AllowsRectangleSelection;
                }
                set
                {
                    // Initialized right away when the ListBox is already loaded,
                    // otherwise once it gets loaded.
                    if (value)
                    {
                        if ((this.ListBox != null) && this.ListBox.IsLoaded)
                        {
                            _InitializedRectangleSelection();
                        }
                        // When the ListBox is not loaded yet, _InitializeElements reads this flag
                        // on Loaded and builds the selection objects then.
                        this._AllowsRectangleSelection = true;
                    }
                    else
                    {
                        // Setting the value back to false after having set it to true is not supported.
                        if (!value && this._AllowsRectangleSelection)
                        {
                            Obbevik.Error("AllowsRectangleSelection cannot be det to false after having set it to true once...\nThis still has to be done...");
                        }
                    }
                }
            }

            #endregion

            #endregion

            #region Constructor

            /// <summary>
            /// Requires the trait target to be a ListBox. Setup runs now or on Loaded, because
            /// rectangle-selection setup searches the visual tree for the ScrollViewer and its
            /// presenters.
            /// </summary>
            public ListBoxMouseEventsTraitBag(TraitProxy traitProxy) : base(traitProxy)
            {
                var listBox = this.GetTraitTarget<ListBox>();

                // Keeping a regular reference on the ListBox... ;-)
                this.ListBox = listBox;

                this.DeselectsAllOnBackgroundClick = true;

                if (listBox.IsLoaded)
                {
                    // The Loaded event may already have been raised.
                    _InitializeElements(listBox);
                }
                else
                {
                    listBox.Loaded += _ListBox_Loaded;
                }
            }

            /// <summary>
            /// Unsubscribes itself after the first Loaded, so a ListBox that is unloaded and loaded
            /// again does not get a second set of handlers and delayers.
            /// </summary>
            void _ListBox_Loaded(object sender, RoutedEventArgs e)
            {
                var listBox = this.GetTraitTarget<ListBox>();
                _InitializeElements(listBox);
                listBox.Loaded -= _ListBox_Loaded;
            }

            #endregion

            #region Private Initialization

            /// <summary>
            /// Builds the rectangle-selection helpers from the loaded visual tree. The selector
            /// works over the ListBox, and the adorner sits on the ScrollContentPresenter and is
            /// clipped to the ItemsPresenter.
            /// </summary>
            void _InitializedRectangleSelection()
            {
                if (_RectangleSelectionInitialized)
                {
                    return;
                }

                _ItemsControlSelector = new ItemsControlSelector(this.ListBox);
                this._ScrollPresenter = this.ListBox.GetVisualChildOfType<ScrollContentPresenter>();

                this._SelectionAdorner = new SelectionAdorner(this._ScrollPresenter);

                // The ListBox has an scrollbar, the Clipping Container is the SelectionAdorner content
                this._SelectionAdorner.ClippingContainer = this.ListBox.GetVisualChildOfType<ScrollViewer>().Content as ItemsPresenter;

                // For a ListView, the top clip padding is set to the height of the first
                // GridViewRowPresenter found in the visual tree. When there is none, the padding
                // is left unchanged.
                if (this.ListBox is System.Windows.Controls.ListView)
                {
                    var row = this.ListBox.GetVisualChildOfType<GridViewRowPresenter>();
                    if (row != null)
                    {
                        this._SelectionAdorner.ClipPadding = new Thickness(0, row.ActualHeight, 0, 0);
                    }
                }
                _RectangleSelectionInitialized = true;
            }

            void _InitializeElements(ListBox listBox)
            {
                // Covers the case where AllowsRectangleSelection was set to true before the
                // ListBox loaded.
                if (this.AllowsRectangleSelection)
                {
                    _InitializedRectangleSelection();
                }

                // The same delay time is used for DoubleClick and SingleClick editing. ;-)

                this._DoubleClickDelayer = new EventDelayer(listBox,
                    delayer =>
                    {
                    },
                    System.Windows.Forms.SystemInformation.DoubleClickTime
                    );

                // The double-click delayer above has an empty callback, so only its IsRunning
                // state is used. This delayer acts when its delay runs out: it rereads the stored
                // press, and if that event's LeftButton reports Released, it enters edit mode on
                // the stored item and TextBlock. It clears the selection when editing starts.
                this._EditingDelayer = new EventDelayer(listBox,
                    delayer =>
                    {
                        MouseButtonEventArgs e = delayer.LastEventArgs as MouseButtonEventArgs;
                        if (e == null)
                        {
                            Obbevik.Warning("this._DoubleClickDelayer.DelayEvent() has not been call with a MouseButtonEventArgs.\nDiscarding event...");
                            return;
                        }
                        
                        // Only enters the edit mode once the left button has been released.
                        if ((e.LeftButton == MouseButtonState.Released) &&
                            _ListBoxItemsEditing.TryEnterEditMode(listBox, this._MouseDownItem, this._ListBoxItemsEditing.Context.TextBlock))
                        {
                            listBox.UnselectAll();
                        }
                    },
                    System.Windows.Forms.SystemInformation.DoubleClickTime
                    );

                // The delayers must exist before the handlers are attached, because the press
                // handler calls _EditingDelayer.Reset on every press. Resetting last leaves the
                // move effect at None, so moves before the first press are ignored.
                _AddDragHandlers();
                _ResetEventsState();
            }

            /// <summary>
            /// Returns the gesture to idle: no press point, moves ignored, release neutral,
            /// selection not retained. The delayers, the capture flag and the pressed-item fields
            /// are left as they are, so double-click detection still sees the last press.
            /// </summary>
            void _ResetEventsState()
            {
                this._MouseDownPoint = null;
                this._MouseMoveEffect = _MouseMoveEffects.None;
                this._MouseUpEffect = _MouseUpEffects.Neutral;

                this._RetainsPreviousSelection = false;
            }

            /// <summary>
            /// The press is taken in its tunnelling Preview form, so the trait sees it before the
            /// items' bubbling handlers and can mark it handled. Move and release use the bubbling
            /// events, which reach the ListBox while it holds the mouse capture.
            /// </summary>
            void _AddDragHandlers()
            {
                var listBox = this.GetTraitTarget<ListBox>();

                this._MouseLeftButtonDownHandler = (o, e) => _ListBox_OnPreviewMouseLeftButtonDown(listBox, e);
                this._MouseLeftButtonUpHandler = (o, e) => _ListBox_OnMouseLeftButtonUp(listBox, e);
                this._MouseMoveHandler = (o, e) => _ListBox_OnMouseMove(listBox, e);

                listBox.PreviewMouseLeftButtonDown += _MouseLeftButtonDownHandler;
                listBox.MouseLeftButtonUp += _MouseLeftButtonUpHandler;
                listBox.MouseMove += _MouseMoveHandler;
            }

            /// <summary>
            /// Mirror of _AddDragHandlers; it removes the exact delegates stored there.
            /// </summary>
            void _RemoveDragHandlers()
            {
                var listBox = this.GetTraitTarget<ListBox>();
                listBox.PreviewMouseLeftButtonDown -= _MouseLeftButtonDownHandler;
                listBox.MouseLeftButtonUp -= _MouseLeftButtonUpHandler;
                listBox.MouseMove -= _MouseMoveHandler;
            }

            #endregion

            #region DragDrop Handlers

            /// <summary>
            /// Decides what the press means and records it in _MouseDownItem, _MouseMoveEffect and
            /// _MouseUpEffect for the move and release handlers. While an edit is open, presses are
            /// passed through, except that a background press closes the edit. Otherwise it selects
            /// according to the modifiers, detects a double click, arms slow-click editing, picks
            /// drag or select for a later move, and captures the mouse whenever it handled the
            /// press.
            /// </summary>
            void _ListBox_OnPreviewMouseLeftButtonDown(ListBox listBox, MouseButtonEventArgs e)
            {
                var selectMouseDownItem = false;

                if (this._ListBoxItemsEditing.Context.Status == ItemEditingStatus.Editing)
                {
                    // A click on the background ends the current edit.
                    if (e.OriginalSource is ScrollViewer)
                    {
                        this._ListBoxItemsEditing.EndEditing( ItemEditingStatus.Ended);
                        this._ListBoxItemsEditing.ResetContext();
                        e.Handled = true;
                    }
                    // Presses that are not on the background are left unhandled, so they reach the
                    // open editor.
                    return;
                }

                // A new press cancels any slow-click edit still pending from an earlier press.
                this._EditingDelayer.Reset();

                _LastMouseDownItem = _MouseDownItem;
                _MouseDownPoint = e.GetPosition(listBox);
                // ContainerFromElement walks up from the element actually hit to its ListBoxItem;
                // a press on empty space gives null.
                _MouseDownItem = ItemsControl.ContainerFromElement(listBox, e.OriginalSource as DependencyObject) as ListBoxItem;

                _MouseMoveEffect = _MouseMoveEffects.None;
                _MouseUpEffect = _MouseUpEffects.Neutral;

                if (_MouseDownItem != null)
                {
                    // Read before _ListBox_SelectMouseDownItem changes IsSelected, so
                    // selectMouseDownItem holds whether the item was selected before this press.
                    selectMouseDownItem = _MouseDownItem.IsSelected;
                    this._RetainsPreviousSelection = selectMouseDownItem;
                }

                // Selection is applied on press. For a plain click on an already selected item,
                // the other items stay selected until the release handler narrows the selection.
                _ListBox_SelectMouseDownItem(listBox, e);

                if (_MouseDownItem != null)
                {
                    // A double click needs the same container as the previous press, a
                    // DoubleClickAction, and the previous press's delay still running. For
                    // example, with a double-click time of 500 ms, a second press on the same item
                    // 300 ms after the first fires the action. At 600 ms the delayer has stopped,
                    // and the press counts as a new single click.
                    if (_MouseDownItem == _LastMouseDownItem &&
                        this.DoubleClickAction != null &&
                        this._DoubleClickDelayer.IsRunning)
                    {
                        this._DoubleClickDelayer.Reset();
                        this._EditingDelayer.Reset();
                        // All pending effects are cleared, so a release that arrives while they
                        // are still cleared only reapplies the plain selection.
                        this._ResetEventsState();

                        this.DoubleClickAction.Invoke(listBox, this._MouseDownItem);

                        e.Handled = true;
                        return;
                    }
                    else if (this.StartEditingAction != null)
                    {
                        // A click on the label of an already selected item starts the editing,
                        // unless it belongs to a double click.
                        if (selectMouseDownItem &&
                            !this._DoubleClickDelayer.IsRunning &&
                            e.OriginalSource is TextBlock)
                        {
                            // The context stores the item and the TextBlock that was hit; both the
                            // delayer callback and the release handler read that TextBlock back
                            // from it.
                            this._ListBoxItemsEditing.SetContext(listBox, this._MouseDownItem, e.OriginalSource as TextBlock);

                            // Whichever comes last, the release or the end of the delay, enters
                            // edit mode. After a quick release, the delayer callback does it.
                            // After a long hold, the delay ends while the button is still down,
                            // and the release handler does it.
                            _MouseUpEffect = _MouseUpEffects.EnterEditMode;

                            this._EditingDelayer.DelayEvent(listBox, e);
                        }
                    }

                    // A press on an item's text or image always makes a later move start a drag.
                    // Elsewhere on the item, a move drags only if the item was already selected;
                    // otherwise it starts a selection.
                    if (!(e.OriginalSource is TextBlock) &&
                        !(e.OriginalSource is Image))
                    {
                        if (selectMouseDownItem)
                        {
                            _MouseMoveEffect = _MouseMoveEffects.StartsDrag;
                        }
                        else
                        {
                            _MouseMoveEffect = _MouseMoveEffects.StartsSelect;
                        }
                    }
                    else
                    {
                        _MouseMoveEffect = _MouseMoveEffects.StartsDrag;
                    }

                    // Restarted on every press on an item, so the next press on the same item
                    // within the double-click time is seen as a double click.
                    if (this.DoubleClickAction != null)
                    {
                        this._DoubleClickDelayer.Reset();
                        this._DoubleClickDelayer.DelayEvent(listBox, e);
                    }

                    // Marking the press handled keeps it from the item's own handlers, so they do
                    // not change the selection set above.
                    e.Handled = true;
                }
                else if (e.OriginalSource is ScrollViewer)
                {
                    // A press on the empty area can later start a selection or a drag, but never
                    // an edit. Deselection already happened in _ListBox_SelectMouseDownItem.
                    _MouseMoveEffect = _MouseMoveEffects.StartsSelect;
                    e.Handled = true;
                }

                if (e.Handled)
                {
                    // Capture keeps moves and the release coming to the ListBox even outside its
                    // bounds. If capture is refused, the press is unhandled again and
                    // _MouseCaptured stays false, so the release handler will not call
                    // ReleaseMouseCapture.
                    if (!(this._MouseCaptured = listBox.CaptureMouse()))
                    {
                        Obbevik.Warning("ListBox has been refused to capture the mouse...");
                        e.Handled = false;
                    }
                    else
                    {
                        listBox.Focus();
                    }
                }
            }

            /// <summary>
            /// Does nothing unless a press chose an effect and the left button is still down.
            /// Before the pointer passes the system minimum drag distance on either axis, the
            /// pending effects are kept. Once it passes, the release effect is replaced, and the
            /// delayers are stopped on the drag and select paths.
            /// </summary>
            void _ListBox_OnMouseMove(ListBox listBox, MouseEventArgs e)
            {
                if (_MouseMoveEffect == _MouseMoveEffects.None ||
                    e.LeftButton != MouseButtonState.Pressed)
                {
                    return;
                }

                if (_MouseMoveEffect == _MouseMoveEffects.ContinueSelect)
                {
                    _ListBox_UpdateRectangleSelection(listBox, e);
                }
                else
                {
                    var mousePos = e.GetPosition(listBox);
                    // The distances are strict: pressed at (10,10) with a minimum horizontal
                    // distance of 4, a pointer at (14,10) gives |diff.X| = 4, which does nothing,
                    // while (15,10) gives 5 and passes.
                    var diff = this._MouseDownPoint.Value - mousePos;

                    if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                        Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                    {
                        // Passing the threshold cancels a pending narrowing or edit-mode entry on
                        // release, unless a branch below sets another effect.
                        this._MouseUpEffect = _MouseUpEffects.Neutral;

                        // When neither StartDragAction nor rectangle selection is available, both
                        // effects stay, so later moves come back here and stop the delayers again.
                        if (this._MouseMoveEffect == _MouseMoveEffects.StartsDrag)
                        {
                            this._DoubleClickDelayer.Reset();
                            this._EditingDelayer.Reset();

                            if (StartDragAction != null)
                            {
                                this._ResetEventsState();
                                // The state is reset before the callback, which makes further
                                // moves be ignored. The release is then marked AfterStartsDrag, so
                                // the release that ends the drag leaves the selection as it is.
                                this._MouseUpEffect = _MouseUpEffects.AfterStartsDrag;
                                this.StartDragAction.Invoke(listBox);
                                return;
                            }
                            else if (this.AllowsRectangleSelection)
                            {
                                // From here on, moves update the rectangle and the release hides
                                // it.
                                this._MouseMoveEffect = _MouseMoveEffects.ContinueSelect;
                                this._MouseUpEffect = _MouseUpEffects.AfterContinueSelect;

                                _ListBox_StartRectangleSelection(listBox, e);
                            }
                        }
                        else if (this._MouseMoveEffect == _MouseMoveEffects.StartsSelect)
                        {
                            // After a press on a blank part of an unselected item or on the
                            // background, rectangle selection takes priority over a drag.
                            this._DoubleClickDelayer.Reset();
                            this._EditingDelayer.Reset();

                            if (this.AllowsRectangleSelection)
                            {
                                this._MouseMoveEffect = _MouseMoveEffects.ContinueSelect;
                                this._MouseUpEffect = _MouseUpEffects.AfterContinueSelect;

                                _ListBox_StartRectangleSelection(listBox, e);
                            }
                            else if (StartDragAction != null)
                            {
                                this._ResetEventsState();
                                this._MouseUpEffect = _MouseUpEffects.AfterStartsDrag;

                                this.StartDragAction(listBox);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Carries out the effect chosen by the press and the moves. It then always resets the
            /// gesture and releases the capture taken on press.
            /// </summary>
            void _ListBox_OnMouseLeftButtonUp(ListBox listBox, MouseButtonEventArgs e)
            {
                if (this._MouseUpEffect == _MouseUpEffects.Neutral)
                {
                    // Turning retention off makes the reselection below deselect the other items.
                    // With Shift or Control held, the selection made on press stays as it is.
                    this._RetainsPreviousSelection = false;

                    if (!Keyboard.Modifiers.HasFlag(ModifierKeys.Shift) && !Keyboard.Modifiers.HasFlag(ModifierKeys.Control))
                    {
                        _ListBox_SelectMouseDownItem(listBox, e);
                    }
                }
                else if (this._MouseUpEffect == _MouseUpEffects.AfterStartsDrag)
                {
                    // Nothing to do after a drag.
                }
                else if (this._MouseUpEffect == _MouseUpEffects.AfterContinueSelect)
                {
                    _ListBox_EndRectangleSelection(listBox, e);
                }
                else if (this._MouseUpEffect == _MouseUpEffects.EnterEditMode)
                {
                    // Enters edit mode only if the editing delay has already run out. While the
                    // delay is still running, its callback enters edit mode when it fires, because
                    // the button is up by then.
                    if (!this._EditingDelayer.IsRunning &&
                        TryEnterEditMode(listBox, this._MouseDownItem, this._ListBoxItemsEditing.Context.TextBlock)
                        )
                    {
                        listBox.UnselectAll();
                        e.Handled = true;
                    }
                }
                else
                {
                    Obbevik.Warning("Unmanaged _MouseMoveEffects: " + _MouseMoveEffect);
                }
                this._ResetEventsState();

                if (this._MouseCaptured)
                {
                    listBox.ReleaseMouseCapture();
                    this._MouseCaptured = false;
                }
            }

            #region Selection

            /// <summary>
            /// Applies click selection to _MouseDownItem according to the modifier keys at the time
            /// of the call, or clears the selection on a background press. It is called on press
            /// and again on a neutral release.
            /// </summary>
            void _ListBox_SelectMouseDownItem(ListBox listBox, MouseButtonEventArgs e)
            {
                if (this._MouseDownItem != null)
                {
                    // With the Shift key pressed, the items are selected from the first selected one to the clicked one.
                    if (Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Shift))
                    {
                        // With nothing selected, Shift-click selects only the clicked item.
                        // Otherwise the range runs from SelectedItems[0], the first entry of the
                        // selection list, to the clicked item's content.
                        if (listBox.SelectedItems.Count == 0)
                        {
                            _MouseDownItem.IsSelected = true;
                        }
                        else
                        {
                            // The project's own ListView type uses its own range selection; any
                            // other ListBox uses the SelectItemsFromTo extension.
                            var listView = listBox as NORSANEX.CSharp.Windows.Controls.ListView;
                            if (listView != null)
                            {
                                listView.SelectItemsFromTo(listBox.SelectedItems[0], this._MouseDownItem.Content);
                            }
                            else
                            {
                                listBox.SelectItemsFromTo(listBox.SelectedItems[0], this._MouseDownItem.Content);
                            }
                        }
                    }
                        // With the Control key pressed, the clicked item's selection is toggled.
                    else if (Keyboard.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Control))
                    {
                        // Control toggles the clicked item by its content in SelectedItems, and
                        // the other selected items are kept.
                        if (this._MouseDownItem.IsSelected)
                        {
                            listBox.SelectedItems.Remove(this._MouseDownItem.Content);
                        }
                        else
                        {
                            listBox.SelectedItems.Add(this._MouseDownItem.Content);
                        }
                    }
                    else
                    {
                        // The clicked item is selected and, unless the previous selection
                        // is retained, all other items are deselected.
                        this._MouseDownItem.IsSelected = true;

                        if (!this._RetainsPreviousSelection)
                        {
                            // The selected contents are copied into a list, the clicked item's
                            // content is removed from it, and the rest are deselected. Because the
                            // copy is iterated, SelectedItems is not changed while it is being
                            // read.
                            var mouseDownItemAsArray = listBox.SelectedItems.ToList<object>();
                            mouseDownItemAsArray.Remove(this._MouseDownItem.Content);
                            listBox.DeselectItems(mouseDownItemAsArray);
                        }
                    }
                }
                else if (this.DeselectsAllOnBackgroundClick && e.OriginalSource is ScrollViewer)
                {
                    // Only a press directly on the ScrollViewer clears the selection; other empty
                    // hits change nothing.
                    listBox.UnselectAll();
                }
            }

            #region RectangleSelection

            /// <summary>
            /// Converts the pointer from ScrollContentPresenter coordinates to ListBox coordinates
            /// and starts a zero-size rectangle there. Resetting the selector forgets the area of
            /// the previous gesture.
            /// </summary>
            void _ListBox_StartRectangleSelection(ListBox listBox, MouseEventArgs e)
            {
                this._RectangleStartPoint = this._ScrollPresenter.TranslatePoint(e.GetPosition(this._ScrollPresenter), listBox);

                this._ItemsControlSelector.Reset();

                this._SelectionAdorner.IsEnabled = true;
                this._SelectionAdorner.SelectionRect = new Rect(this._RectangleStartPoint, this._RectangleStartPoint);
            }

            void _ListBox_UpdateRectangleSelection(ListBox listBox, MouseEventArgs e)
            {
                var mousePoint = this._ScrollPresenter.TranslatePoint(e.GetPosition(this._ScrollPresenter), listBox);
                // A Rect built from two points is normalized, so dragging in any direction works.
                // For example, a start of (100,50) and a pointer at (40,80) give a Rect at (40,50)
                // that is 60 wide and 30 high.
                var area = new Rect(this._RectangleStartPoint, mousePoint);

                this._SelectionAdorner.SelectionRect = area;
                this._ItemsControlSelector.UpdateSelection(area);
            }

            void _ListBox_EndRectangleSelection(ListBox listBox, MouseEventArgs e)
            {
                // Only hides the adorner; the items selected during the drag stay selected.
                this._SelectionAdorner.IsEnabled = false;
            }

            void _OnOffsetChanged(object sender, OffsetChangedEventArgs e)
            {
                Obbevik.Log("Comme here and terminate the job... ;-)");
            }

            #endregion

            #endregion

            #endregion

            #region EditingStatus Management

            public bool TryEnterEditMode(ListBox listBox, ListBoxItem listBoxItem, TextBlock textBlock)
            {
                // The bool tells whether edit mode was entered; the press path clears the
                // selection when it is true.
                return _ListBoxItemsEditing.TryEnterEditMode(listBox, listBoxItem, textBlock);
            }

            public void EndEditing(ItemEditingStatus endStatus = ItemEditingStatus.Ended)
            {
                _ListBoxItemsEditing.EndEditing(endStatus);
            }

            #endregion

            #region Effects

            /// <summary>
            /// The code only compares these values for equality; their numbers are not used.
            /// </summary>
            enum _MouseMoveEffects
            {
                None = 0,
                StartsDrag = 1,
                StartsSelect = 2,
                ContinueSelect = 3,
            }

            enum _MouseUpEffects
            {
                Neutral = 0,
                AfterStartsDrag = 1,
                AfterContinueSelect = 2,
                EnterEditMode = 3,
            }

            #endregion
        }
        #endregion

        #region ItemsControlSelector

        // Selects the items intersecting a rectangular area.

        private sealed class ItemsControlSelector
        {
            /// <summary>
            /// Rectangle from the last update. Items that were inside it but are not in the new
            /// area get deselected, so a shrinking rectangle gives items back.
            /// </summary>
            private readonly ItemsControl itemsControl;
            private Rect previousArea;

            public ItemsControlSelector(ItemsControl itemsControl)
            {
                if (itemsControl == null) throw new ArgumentNullException("itemsControl");

                this.itemsControl = itemsControl;
            }

            public void Reset()
            {
                // Sets the remembered area to a zero-size rectangle at the origin before a new
                // gesture.
                this.previousArea = new Rect();
            }

            public void Scroll(double x, double y)
            {
                // Shifts the remembered area against a scroll of (x, y), so it stays over the same
                // items.
                this.previousArea.Offset(-x, -y);
            }

            /// <summary>
            /// Selects each generated container whose bounds, in ItemsControl coordinates,
            /// intersect the area. Containers that only touched the previous area are deselected,
            /// and all others keep their state. Indexes without a container are skipped. For
            /// example, an item spanning y 0–20 is deselected when the area goes from y 15–60 to y
            /// 25–60.
            /// </summary>
            public void UpdateSelection(Rect area)
            {
                for (int i = 0; i < this.itemsControl.Items.Count; i++)
                {
                    var item = this.itemsControl.ItemContainerGenerator.ContainerFromIndex(i) as FrameworkElement;
                    if (item == null) continue;

                    var current = item.TranslatePoint(new Point(), this.itemsControl);
                    var rect = new Rect(current.X, current.Y, item.ActualWidth, item.ActualHeight);

                    if (rect.IntersectsWith(area)) Selector.SetIsSelected(item, true);
                    else if (rect.IntersectsWith(this.previousArea)) Selector.SetIsSelected(item, false);
                }

                this.previousArea = area;
            }
        }

        #endregion

        #region AutoScroll

        /// <summary>
        /// Scrolls a ScrollViewer one line at a time while a point lies outside its content
        /// presenter, repeating on a DispatcherTimer. It adds up the scrolled distance into an
        /// offset, so points can be mapped back to where they were.
        /// </summary>
        private sealed class AutoScroller
        {
            private readonly ItemsControl itemsControl;
            private readonly ScrollViewer scrollViewer;
            private readonly ScrollContentPresenter scrollContent;
            private readonly DispatcherTimer autoScroll = new DispatcherTimer();

            private bool isEnabled;
            private Point offset;
            private Point mouse;

            /// <summary>
            /// Requires a ScrollViewer with a ScrollContentPresenter in the control's visual tree.
            /// It subscribes to ScrollChanged at once, and UnRegister removes that subscription.
            /// </summary>
            public AutoScroller(ItemsControl itemsControl)
            {
                if (itemsControl == null)
                    throw new ArgumentNullException("itemsControl");

                this.itemsControl = itemsControl;
                this.scrollViewer = itemsControl.GetVisualChildOfType<ScrollViewer>();
                this.scrollViewer.ScrollChanged += OnScrollChanged;
                this.scrollContent = this.scrollViewer.GetVisualChildOfType<ScrollContentPresenter>();

                this.autoScroll.Tick += (param0, param1) => PreformScroll();
                this.autoScroll.Interval = TimeSpan.FromMilliseconds(GetRepeatRate());
            }

            public event EventHandler<OffsetChangedEventArgs> OffsetChanged;

            public bool IsEnabled
            {
                get
                {
                    return this.isEnabled;
                }
                set
                {
                    // Any real change, on or off, stops the timer and zeroes the accumulated
                    // offset; setting the same value does nothing.
                    if (this.isEnabled != value)
                    {
                        this.isEnabled = value;

                        this.autoScroll.IsEnabled = false;
                        this.offset = new Point();
                    }
                }
            }

            public Point TranslatePoint(Point point)
            {
                // Subtracts the accumulated offset: after scrolling down 40 units, a point at y
                // 100 maps to y 60.
                return new Point(point.X - this.offset.X, point.Y - this.offset.Y);
            }

            public void UnRegister()
            {
                this.scrollViewer.ScrollChanged -= OnScrollChanged;
            }

            public void Update(Point mouse)
            {
                this.mouse = mouse;
                // When the timer is already repeating, only the stored point changes, and the next
                // tick uses it.
                if (!this.autoScroll.IsEnabled)
                {
                    PreformScroll();
                }
            }

            private static int GetRepeatRate()
            {
                // With KeyboardSpeed at 0 the interval is 400 ms, and it shortens as that setting
                // rises.
                return 400 - (int)(SystemParameters.KeyboardSpeed * 11.8387096774193550d);
            }

            /// <summary>
            /// Sums the height plus vertical margins of each generated container from startIndex up
            /// to, but not including, endIndex; missing containers add nothing. The loop stops only
            /// on equality, so startIndex must not exceed endIndex, and both callers keep that
            /// order.
            /// </summary>
            private double CalculateOffset(int startIndex, int endIndex)
            {
                double items = 0;
                for (int i = startIndex; i != endIndex; i++)
                {
                    var item = itemsControl.ItemContainerGenerator.ContainerFromIndex(i) as FrameworkElement;
                    if (item != null)
                    {
                        items += item.ActualHeight;
                        items += item.Margin.Top + item.Margin.Bottom;
                    }
                }

                return items;
            }

            private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
            {
                if (!IsEnabled) return;

                var h = e.HorizontalChange;
                var v = e.VerticalChange;

                // With CanContentScroll, the vertical change counts items, so it is converted by
                // summing the heights of the items scrolled past. For example, an offset going
                // from 3 to 5 gives start 3 and end 5, and v is the height of items 3 and 4.
                if (scrollViewer.CanContentScroll)
                {
                    if (e.VerticalChange < 0)
                    {
                        var start = (int)e.VerticalOffset;
                        var end = (int)(e.VerticalOffset - e.VerticalChange);
                        v = -CalculateOffset(start, end);
                    }
                    else
                    {
                        var start = (int)(e.VerticalOffset - e.VerticalChange);
                        var end = (int)e.VerticalOffset;
                        v = CalculateOffset(start, end);
                    }
                }

                this.offset.X += h;
                this.offset.Y += v;

                // Copies the handler into a local before the null check and the raise.
                var offsetChanged = this.OffsetChanged;
                if (offsetChanged != null) offsetChanged(this, new OffsetChangedEventArgs(h, v));
            }

            /// <summary>
            /// Scrolls one line horizontally and one vertically toward whichever side the point
            /// lies beyond, measured against the presenter's size. The timer stays on only while
            /// something scrolled, so the ticks stop once the point is back inside.
            /// </summary>
            private void PreformScroll()
            {
                bool scrolled = false;
                if (this.mouse.X > this.scrollContent.ActualWidth)
                {
                    scrollViewer.LineRight();
                    scrolled = true;
                }

                else if (this.mouse.X < 0)
                {
                    scrollViewer.LineLeft();
                    scrolled = true;
                }

                if (this.mouse.Y > this.scrollContent.ActualHeight)
                {
                    this.scrollViewer.LineDown();
                    scrolled = true;
                }
                else if (this.mouse.Y < 0)
                {
                    this.scrollViewer.LineUp();
                    scrolled = true;
                }

                this.autoScroll.IsEnabled = scrolled;
            }
        }

        /// <summary>
        /// Carries the horizontal and vertical change of one scroll; the vertical value is already
        /// converted when CanContentScroll applies.
        /// </summary>
        private sealed class OffsetChangedEventArgs : EventArgs
        {
            private readonly double horizontal;
            private readonly double vertical;

            internal OffsetChangedEventArgs(double horizontal, double vertical)
            {
                this.horizontal = horizontal;
                this.vertical = vertical;
            }

            public double HorizontalChange
            {
                get { return this.horizontal; }
            }

            public double VerticalChange
            {
                get { return this.vertical; }
            }
        }

        #endregion
        #endregion

        #region "Associated EXTENSIONS / Shortcuts for calling attach/detach" code...

        #region private delegate / lamba for Properties Management and Factorisations of code

        /// <summary>
        /// Each private helper fetches the control's bag through the trait descriptor and reads or
        /// writes one member; the public extensions below call these through a TraitProxy.
        /// </summary>
        private static Action<ListBox> _GetStartDragAction<T>(this TraitProxy<T> source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).StartDragAction;
        }
        private static void _SetStartDragAction<T>(this TraitProxy<T> source, Action<ListBox> action)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).StartDragAction = action;
        }

        private static Action<ListBox, ListBoxItem> _GetDoubleClickAction<T>(this TraitProxy<T> source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).DoubleClickAction;
        }
        private static void _SetDoubleClickAction<T>(this TraitProxy<T> source, Action<ListBox, ListBoxItem> action)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).DoubleClickAction = action;
        }

        private static Func<ItemEditingContext<ListBox, ListBoxItem>, bool> _GetCanEditAction<T>(this TraitProxy<T> source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).CanEditAction;
        }
        private static void _SetCanEditAction<T>(this TraitProxy<T> source, Func<ItemEditingContext<ListBox, ListBoxItem>, bool> action)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).CanEditAction = action;
        }

        private static Func<ItemEditingContext<ListBox, ListBoxItem>, TextBox> _GetStartEditingAction<T>(this TraitProxy<T> source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).StartEditingAction;
        }
        private static void _SetStartEditingAction<T>(this TraitProxy<T> source, Func<ItemEditingContext<ListBox, ListBoxItem>, TextBox> action)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).StartEditingAction = action;
        }

        private static Action<ItemEditingContext<ListBox, ListBoxItem>> _GetEndEditingAction<T>(this TraitProxy<T> source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).EndEditingAction;
        }
        private static void _SetEndEditingAction<T>(this TraitProxy<T> source, Action<ItemEditingContext<ListBox, ListBoxItem>> action)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).EndEditingAction = action;
        }

        private static bool _TryEnterEditMode<T>(this TraitProxy<T> source, ListBox listBox, ListBoxItem listBoxItem, TextBlock textBlock)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).TryEnterEditMode(listBox, listBoxItem, textBlock);
        }
        private static void _EndEditing<T>(this TraitProxy<T> source, ItemEditingStatus endStatus = ItemEditingStatus.Ended)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).EndEditing(endStatus);
        }

        private static bool _GetAllowsRectangleSelection<T>(this TraitProxy<T> source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).AllowsRectangleSelection;
        }
        private static void _SetAllowsRectangleSelection<T>(this TraitProxy<T> source, bool allow)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            source.GetTraitBag<ListBoxMouseEventsTraitBag>(_ListBoxMouseEventsTrait).AllowsRectangleSelection = allow;
        }

        #endregion

        // extensions...
        public static Action<ListBox> GetStartDragAction<T>(this T source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            // The constraint limits these extensions to ListBox types that implement
            // ITraitListBoxMouseEvents.
            return TraitProxy<T>.FromSource(source)._GetStartDragAction();
        }
        public static void SetStartDragAction<T>(this T source, Action<ListBox> action)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            TraitProxy<T>.FromSource(source)._SetStartDragAction(action);
        }

        public static Action<ListBox, ListBoxItem> GetDoubleClickAction<T>(this T source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return TraitProxy<T>.FromSource(source)._GetDoubleClickAction<T>();
        }
        public static void SetDoubleClickAction<T>(this T source, Action<ListBox, ListBoxItem> action)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            TraitProxy<T>.FromSource(source)._SetDoubleClickAction<T>(action);
        }

        public static Func<ItemEditingContext<ListBox, ListBoxItem>, bool> GetCanEditAction<T>(this T source)where T : ListBox, ITraitListBoxMouseEvents
        {
            return TraitProxy<T>.FromSource(source)._GetCanEditAction<T>();
        }
        public static void SetCanEditAction<T>(this T source, Func<ItemEditingContext<ListBox, ListBoxItem>, bool> action)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            TraitProxy<T>.FromSource(source)._SetCanEditAction(action);
        }

        public static Func<ItemEditingContext<ListBox, ListBoxItem>, TextBox> GetStartEditingAction<T>(this T source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return TraitProxy<T>.FromSource(source)._GetStartEditingAction<T>();
        }
        public static void SetStartEditingAction<T>(this T source, Func<ItemEditingContext<ListBox, ListBoxItem>, TextBox> action)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            TraitProxy<T>.FromSource(source)._SetStartEditingAction<T>(action);
        }

        public static Action<ItemEditingContext<ListBox, ListBoxItem>> GetEndEditingAction<T>(this T source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return TraitProxy<T>.FromSource(source)._GetEndEditingAction<T>();
        }
        public static void SetEndEditingAction<T>(this T source, Action<ItemEditingContext<ListBox, ListBoxItem>> action)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            TraitProxy<T>.FromSource(source)._SetEndEditingAction<T>(action);
        }

        public static void TryEnterEditMode<T>(this T source, ListBoxItem listBoxItem, TextBlock textBlock)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            // Passes source itself as the ListBox argument of the bag method.
            TraitProxy<T>.FromSource(source)._TryEnterEditMode(source, listBoxItem, textBlock);
        }
        public static void EndEditing<T>(this T source, ItemEditingStatus endStatus = ItemEditingStatus.Ended)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            TraitProxy<T>.FromSource(source)._EndEditing(endStatus);
        }

        public static bool GetAllowsRectangleSelection<T>(this T source)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            return TraitProxy<T>.FromSource(source)._GetAllowsRectangleSelection();
        }
        public static void SetAllowsRectangleSelection<T>(this T source, bool allow)
            where T : ListBox, ITraitListBoxMouseEvents
        {
            // Turning this on before the ListBox loads defers the setup to the Loaded handling
            // inside the bag.
            TraitProxy<T>.FromSource(source)._SetAllowsRectangleSelection(allow);
        }

        #endregion

    }
}
