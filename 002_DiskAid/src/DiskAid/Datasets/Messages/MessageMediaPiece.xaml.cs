/*
 * Shows one media piece of a message as an image whose size depends on the piece kind. For images
 * and videos, ImageWidth and ImageHeight load the bitmap named by ImageNamed on first need and
 * report its size. Other kinds, an empty name or a null load result report 64 by 64. Both size
 * getters share the bitmap cached in _CustomImage.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Externals.Helpers;

namespace DiskAid.Datasets.Messages {
	/// <summary>
	/// Interaction logic for MessageMediaPiece.xaml
	/// </summary>
	public partial class MessageMediaPiece : UserControl {

		public MessageMediaPiece() {
			this.InitializeComponent();
		}

		public NORSANEX.MessagePiece.Kind PieceKind {
			get { return (NORSANEX.MessagePiece.Kind)GetValue(PieceKindProperty); }
			set { SetValue(PieceKindProperty, value); }
		}
		public static readonly DependencyProperty PieceKindProperty =
			DependencyProperty.Register("PieceKind", typeof(NORSANEX.MessagePiece.Kind), typeof(MessageMediaPiece), new PropertyMetadata(NORSANEX.MessagePiece.Kind.KindUnknown));

		public string ImageNamed {
			get { return (string)GetValue(ImageNamedProperty); }
			set { SetValue(ImageNamedProperty, value); }
		}
		public static readonly DependencyProperty ImageNamedProperty =
			DependencyProperty.Register("ImageNamed", typeof(string), typeof(MessageMediaPiece), new PropertyMetadata(null));

		/// <summary>
		/// Set at most once, by whichever size getter first finds a name. After that, both getters
		/// keep returning its size even if ImageNamed changes later.
		/// </summary>
		BitmapImage _CustomImage = null;

		public double ImageWidth {
			get {
                if (this.PieceKind == NORSANEX.MessagePiece.Kind.KindImage || this.PieceKind == NORSANEX.MessagePiece.Kind.KindVideo) {
                    if (this._CustomImage == null) {
                        if (this.ImageNamed != null && this.ImageNamed.Length > 0) {
                            this._CustomImage = Externals.Helpers.Image.BitmapImageNamed(this.ImageNamed);
                        }
                    }
                    // Example: a 320 by 240 thumbnail reports 320 here and 240 from ImageHeight; a
                    // null load reports 64.
                    return this._CustomImage != null ? this._CustomImage.Width : 64;
                } else {
                    // Audio, vCard, location and unknown kinds always report 64, whatever
                    // ImageNamed holds.
                    return 64;
                }
            }
		}

		public double ImageHeight {
			get {
                if (this.PieceKind == NORSANEX.MessagePiece.Kind.KindImage || this.PieceKind == NORSANEX.MessagePiece.Kind.KindVideo) {
                    if (this._CustomImage == null) {
                        if (this.ImageNamed != null && this.ImageNamed.Length > 0) {
                            this._CustomImage = Externals.Helpers.Image.BitmapImageNamed(this.ImageNamed);
                        }
                    }
                    return this._CustomImage != null ? this._CustomImage.Height : 64;
                } else {
                    return 64;
                }
			}
		}

		public bool Received {
			get { return (bool)GetValue(ReceivedProperty); }
			set { SetValue(ReceivedProperty, value); }
		}
		public static readonly DependencyProperty ReceivedProperty =
			DependencyProperty.Register("Received", typeof(bool), typeof(MessageMediaPiece), new PropertyMetadata(false));

		public bool ThumbnailNeedsFilp {
            get { return (bool)GetValue(ThumbnailNeedsFilpProperty); }
            set { SetValue(ThumbnailNeedsFilpProperty, value); }
        }
		public static readonly DependencyProperty ThumbnailNeedsFilpProperty =
			DependencyProperty.Register("ThumbnailNeedsFilp", typeof(bool), typeof(MessageMediaPiece), new PropertyMetadata(false));
	}
}
