/*
 * Hands a placeholder folder path to drag-and-drop and to the clipboard, so that work passed in as
 * a callback can run later, once the destination location is known. The static constructor fixes a
 * drop path and a paste path under the configured temp folder and builds a drop DataObject that
 * lists the drop path. StartDrag creates the drop folder, stores the drop callback and starts the
 * drag. CopyToClipboard creates the paste folder, stores the paste callback and puts the paste
 * path on the clipboard. A receiver can recognise either path with the two FilePathIs methods and
 * then call DoDropAtLocation or DoPasteAtLocation with the target. Only one callback of each kind
 * is held at a time, and ClearClipboardCopyInfo drops both.
 */
using System;
using System.Windows;
using System.Collections.Specialized;
using System.IO;

using DiskAid.Datasets.BaseClasses.Dragging;
using System.Threading;
using System.Windows.Input;
using System.Windows.Threading;

namespace DiskAid.Datasets.BaseClasses
{
    public static class DatasetCopyHelper
    {
        public static object DataContext { get; set; }

        static string _DiskAidDropFolderName;
        static string _DiskAidDropFolderPath;
        static DataObject _DiskAidDropDataObject;

        static string _DiskAidPasteFolderName;
        static string _DiskAidPasteFolderPath;
        static DataObject _DiskAidPasteDataObject;

        static DraggedIcon _DraggedIcon;
        static Action<string> _DropAction;
        static Action<string> _PasteAction;

        /// <summary>
        /// Both paths come from the temp folder read on first use of the class, but the folders are
        /// only created later, on demand, by StartDrag and CopyToClipboard.
        /// </summary>
        static DatasetCopyHelper()
        {
            _DiskAidDropFolderName = "DiskAid.drop";
            _DiskAidPasteFolderName = "DiskAid.paste";

            _DiskAidDropFolderPath = Path.Combine(NORSANEX.Config.getInstance().tempFolder(), _DiskAidDropFolderName);
            _DiskAidPasteFolderPath = Path.Combine(NORSANEX.Config.getInstance().tempFolder(), _DiskAidPasteFolderName);

            _DiskAidDropDataObject = new DataObject();
            _DiskAidPasteDataObject = new DataObject();

            _DiskAidDropDataObject.SetFileDropList(new StringCollection { _DiskAidDropFolderPath });
            _DiskAidPasteDataObject.SetFileDropList(new StringCollection { _DiskAidPasteFolderPath });
        }

        /// <summary>
        /// Plain string equality, so a path that differs in letter case or has a trailing separator
        /// does not match.
        /// </summary>
        public static bool FilePathIsDiskAidDropFolder(string filePath)
        {
            return filePath == _DiskAidDropFolderPath;
        }

        public static bool FilePathIsDiskAidPasteFolder(string filePath)
        {
            return filePath == _DiskAidPasteFolderPath;
        }

        static GiveFeedbackEventHandler ge;

        /// <summary>
        /// DragDrop.DoDragDrop runs its own loop, so this call blocks until the drag ends. The drop
        /// folder is created first so the dragged path names an existing directory.
        /// </summary>
        public static void StartDrag(UIElement draggingSource, DraggedIcon draggedIcon, Action<string> dropAction, DragDropEffects dragDropEffects = DragDropEffects.Copy)
        {
            GiveFeedbackEventHandler giveFeedbakHandler = null;
            QueryContinueDragEventHandler continueDragHandler = null;

            if (!Directory.Exists(_DiskAidDropFolderPath))
                Directory.CreateDirectory(_DiskAidDropFolderPath);

            // Stored statically, so a new drag replaces the callback of the previous one.
            _DraggedIcon = draggedIcon;
            _DropAction = dropAction;

            _DraggedIcon.ResetCursors();

            // Picks the cursor from the effect the current target reports. None gives CursorNo,
            // and any effect containing Move gives CursorMove. Every other effect gives
            // CursorCopy. For example, Copy|Move shows the move cursor.
            giveFeedbakHandler = delegate (object sender, GiveFeedbackEventArgs e)
            {
                if (e.Effects == DragDropEffects.None)
                {
                    Mouse.OverrideCursor = _DraggedIcon.CursorNo;
                }
                else if (e.Effects.HasFlag(DragDropEffects.Move))
                {
                    Mouse.OverrideCursor = _DraggedIcon.CursorMove;
                }
                else
                {
                    Mouse.OverrideCursor = _DraggedIcon.CursorCopy;
                }

                e.UseDefaultCursors = false;
                e.Handled = true;
            };

            // When Escape is pressed or the left button is up, both handlers detach themselves and
            // the cursor override is cleared. They are declared as null locals first so that each
            // lambda can refer to them.
            continueDragHandler = delegate (object sender, QueryContinueDragEventArgs e)
            {
                if (e.EscapePressed || !e.KeyStates.HasFlag(DragDropKeyStates.LeftMouseButton))
                {
                    draggingSource.RemoveHandler(UIElement.QueryContinueDragEvent, continueDragHandler);
                    draggingSource.RemoveHandler(UIElement.GiveFeedbackEvent, giveFeedbakHandler);
                    Mouse.OverrideCursor = null;
                }
                e.Handled = true;
            };

            // Passing true for handledEventsToo makes these handlers run even if another handler
            // has already marked the event handled.
            draggingSource.AddHandler(UIElement.GiveFeedbackEvent, giveFeedbakHandler, true);
            draggingSource.AddHandler(UIElement.QueryContinueDragEvent, continueDragHandler, true);

            DragDrop.DoDragDrop(draggingSource, _DiskAidDropDataObject, dragDropEffects);
        }

        public static void CopyToClipboard(DeviceViewController deviceViewController, Action<string> pasteAction)
        {
            // Sets the wait cursor, then pushes a dispatcher frame that ends when a
            // Background-priority callback runs. Work queued at higher priority, such as
            // rendering, is processed first, so the cursor change can show before the clipboard
            // work.
            App.DiskAidWindowController.Cursor = System.Windows.Input.Cursors.Wait;
            DispatcherFrame frame = new DispatcherFrame();
            App.DiskAidWindowController.Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(delegate (object parameter) { frame.Continue = false; return null; }), null);
            System.Windows.Threading.Dispatcher.PushFrame(frame);

            if (!Directory.Exists(_DiskAidPasteFolderPath))
                Directory.CreateDirectory(_DiskAidPasteFolderPath);

            _PasteAction = pasteAction;

            // Clipboard calls can throw while another process holds the clipboard. A failure is
            // caught, followed by a 100 ms pause, and the method returns normally with the cursor
            // restored.
            try
            {
                Clipboard.Clear();
                Clipboard.SetFileDropList(new StringCollection { _DiskAidPasteFolderPath });
            }
            catch
            {
                Thread.Sleep(100);
            }
            App.DiskAidWindowController.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// Uses the same wait-cursor and clipboard handling as CopyToClipboard, but places plain
        /// text and stores no paste callback.
        /// </summary>
        public static void CopyTextToClipboard(DeviceViewController deviceViewController, string text)
        {
            App.DiskAidWindowController.Cursor = System.Windows.Input.Cursors.Wait;
            DispatcherFrame frame = new DispatcherFrame();
            App.DiskAidWindowController.Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(delegate (object parameter) { frame.Continue = false; return null; }), null);
            System.Windows.Threading.Dispatcher.PushFrame(frame);


            try
            {
                Clipboard.Clear();
                Clipboard.SetText(text);
            }
            catch
            {
                Thread.Sleep(100);
            }

            App.DiskAidWindowController.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        /// <summary>
        /// With both callbacks cleared, DoDropAtLocation and DoPasteAtLocation do nothing until a
        /// new drag or copy stores one.
        /// </summary>
        public static void ClearClipboardCopyInfo()
        {
            Clipboard.Clear();
            _DropAction = null;
            _PasteAction = null;
        }

        /// <summary>
        /// Runs the callback from the latest StartDrag with the given location. If no callback is
        /// stored, it does nothing.
        /// </summary>
        public static void DoDropAtLocation(string dropLocation)
        {
            if (_DropAction != null)
            {
                _DropAction(dropLocation);
            }
        }

        /// <summary>
        /// Runs the callback from the latest CopyToClipboard. After ClearClipboardCopyInfo this
        /// does nothing.
        /// </summary>
        public static void DoPasteAtLocation(string pasteLocation)
        {
            if (_PasteAction != null)
            {
                _PasteAction(pasteLocation);
            }
        }
    }

}
