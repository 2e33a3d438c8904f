/*
 * Makes a UI element accept only drags whose data offers at least one listed format, and forwards
 * the drag events to optional callbacks. Enabling the helper subscribes its four handlers to the
 * element and disabling unsubscribes them; the constructor enables it. DragEnter checks the
 * formats and records the result. DragOver and Drop rely on that record instead of checking again,
 * so they depend on a DragEnter having run for the same drag. Sender holds whatever raised the
 * latest event, for the callbacks to read.
 */
using System;
using System.Windows;
using System.Linq;

namespace DiskAid.Datasets.BaseClasses.Dragging
{
    public class DropHelper
    {
        private UIElement _Element;

        /// <summary>
        /// Never null, because the setter maps null to an empty array. With an empty array, no drag
        /// passes the format check.
        /// </summary>
        private string[] _ValidDataFormats = new string[0];
        public string[] ValidDataFormats
        {
            get { return _ValidDataFormats; }
            set { _ValidDataFormats = value == null ? new string[0] : value; }
        }

        /// <summary>
        /// A mask of allowed effects that is ANDed with what the source offers. For example, a
        /// source offering Copy|Move with Effects set to Copy leaves Copy.
        /// </summary>
        public DragDropEffects Effects { get; set; }

        public Action<DropHelper, DragEventArgs> ValidDragEnterAction { get; set; }
        public Action<DropHelper, DragEventArgs> ValidDragOverAction { get; set; }
        public Action<DropHelper, DragEventArgs> DragLeaveAction { get; set; }
        public Action<DropHelper, DragEventArgs> ValidDropAction { get; set; }

        public object Sender { get; protected set; }

        public int DropActionUserFlags { get; set; }

        public DropHelper(UIElement element, string[] dataFormats = null, DragDropEffects effects = DragDropEffects.Copy)
        {
            _Element = element;
            _Element.AllowDrop = true;
            IsEnabled = true;
            ValidDataFormats = dataFormats == null ? new string[0] : dataFormats;
            Effects = effects;
        }

        ~DropHelper()
        {
            IsEnabled = false;
        }

        private bool _IsEnabled = false;
        public bool IsEnabled
        {
            get
            {
                return _IsEnabled;
            }
            set
            {
                // Returns early on an unchanged value, so the handlers are never subscribed twice
                // and no callback fires twice per event.
                if (value == _IsEnabled)
                    return;

                if (value)
                {
                    _Element.DragEnter += _DropHelper_DragEnter;
                    _Element.DragOver += _DropHelper_DragOver;
                    _Element.DragLeave += _DropHelper_DragLeave;
                    _Element.Drop += _DropHelper_Drop;
                }
                else
                {
                    _Element.DragEnter -= _DropHelper_DragEnter;
                    _Element.DragOver -= _DropHelper_DragOver;
                    _Element.DragLeave -= _DropHelper_DragLeave;
                    _Element.Drop -= _DropHelper_Drop;
                }

                _IsEnabled = value;
            }
        }

        /// <summary>
        /// Holds the result of the last DragEnter check. DragLeave does not reset it, so it stays
        /// set until the next DragEnter.
        /// </summary>
        bool _DragEnterDidValidateFormat = false;

        private void _DropHelper_DragEnter(object sender, DragEventArgs e)
        {
            // The drag is valid when any format offered by the data appears in ValidDataFormats,
            // compared as exact strings.
            if (e.Data.GetFormats().Any(dataFormat => ValidDataFormats.Contains(dataFormat)))
            {
                e.Effects = e.Effects & Effects;
                Sender = sender;

                _DragEnterDidValidateFormat = true;

                if (ValidDragEnterAction != null)
                    ValidDragEnterAction(this, e);

                // Only a valid drag is marked handled. An invalid drag reports None and leaves
                // Handled as it was.
                e.Handled = true;
            }
            else
            {
                e.Effects = DragDropEffects.None;
                _DragEnterDidValidateFormat = false;
            }
        }

        private void _DropHelper_DragOver(object sender, DragEventArgs e)
        {
            if (_DragEnterDidValidateFormat)
            {
                e.Effects = e.Effects & Effects;
                Sender = sender;

                if (ValidDragOverAction != null)
                    ValidDragOverAction(this, e);

                e.Handled = true;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Runs for every drag leaving the element, valid or not, and always reports no effect.
        /// </summary>
        private void _DropHelper_DragLeave(object sender, DragEventArgs e)
        {
            Sender = sender;

            if (DragLeaveAction != null)
                DragLeaveAction(this, e);

            e.Effects = DragDropEffects.None;
            e.Handled = true;
        }

        /// <summary>
        /// Invalid drops are left unhandled. For a valid drop, the reported effect is set to None
        /// after the callback runs.
        /// </summary>
        private void _DropHelper_Drop(object sender, DragEventArgs e)
        {
            if (_DragEnterDidValidateFormat)
            {
                Sender = sender;

                if (ValidDropAction != null)
                    ValidDropAction(this, e);

                e.Effects = DragDropEffects.None;
                e.Handled = true;
            }
        }
    }

}
