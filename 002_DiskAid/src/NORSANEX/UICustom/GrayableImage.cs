/*
 * Image control that shows a gray-scale copy of its picture while disabled and the color picture
 * again when enabled. The enable handler builds the gray bitmap and a mask on first disable,
 * caches them, and swaps Source between the cached images. Any new picture from outside clears the
 * gray cache and is recorded as the color picture.
 */
namespace NORSANEX.UICustom
{
    using System;

    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Controls;

    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// An Image Control that when disabled converts itself to gray scale
    /// </summary>
    public class GrayableImage : System.Windows.Controls.Image
    {
        #region DATA

        /// <summary>
        /// Built at most once per color picture and cleared when a new picture arrives, so repeated
        /// disabling reuses it.
        /// </summary>
        ImageSource _GrayRepresentation;
        ImageSource _OriginalRepresentation;
        ImageBrush _GrayMask;

        #endregion

        #region INITIALIZATION

        /// <summary>
        /// Constructor
        /// </summary>
        public GrayableImage()
        {
            this.IsEnabledChanged += new DependencyPropertyChangedEventHandler(this._OnIsEnabledChanged);
            this.SourceUpdated += new EventHandler<DataTransferEventArgs>(this._OnSourceChanged);
        }

        #endregion

        #region EVENT HANDLERS

        void _OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(e.NewValue is bool)) return;
            if (this.Source == null) return;
            // Captured only on first use, before any swap, while Source still holds the color
            // picture.
            if (_OriginalRepresentation == null) _OriginalRepresentation = this.Source;

            // Ignore SourceUpdated events in between
            this.SourceUpdated -= new EventHandler<DataTransferEventArgs>(this._OnSourceChanged);

            if ((bool)e.NewValue)
            {
                this.Source = _OriginalRepresentation;
                this.OpacityMask = null;
            }
            else
            {
                // Null only before the first disable or after a source change cleared it.
                if (this._GrayRepresentation == null)
                {
                    this._GrayMask = new ImageBrush(this.Source);
                    this._GrayRepresentation = new FormatConvertedBitmap(this.Source as BitmapSource, PixelFormats.Gray32Float, null, 0);
                }

                this.Source = _GrayRepresentation;
                // Gray32Float carries no alpha channel, so a brush of the color picture is used as
                // the mask to keep its transparent areas transparent.
                this.OpacityMask = this._GrayMask;
            }

            // Stop ignoring
            this.SourceUpdated += new EventHandler<DataTransferEventArgs>(this._OnSourceChanged);
        }

        private void _OnSourceChanged(object sender, EventArgs e)
        {
            this._GrayRepresentation = null;
            this._OriginalRepresentation = this.Source;
        }

        /// <summary>
        /// Any new picture assigned from outside resets the gray cache, not only binding updates.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Source set to either cached image is the control's own swap and must not reset the
            // caches.
            if (e.Property == SourceProperty && e.NewValue != this._GrayRepresentation && e.NewValue != this._OriginalRepresentation)
                this._OnSourceChanged(this, EventArgs.Empty);
        }

        #endregion

    }
}
