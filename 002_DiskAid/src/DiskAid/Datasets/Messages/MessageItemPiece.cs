/*
 * Presents one piece of a message to the UI by forwarding to the underlying NORSANEX.MessagePiece
 * or to its owning MessageItem. Received is copied once at construction. Kind, timestamp, sort ID
 * and dates are read from the owner on every access, and DateText and ImageNamed recompute their
 * strings on each read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Externals.Helpers;
using NORSANEX.Helpers;

namespace DiskAid.Datasets.Messages {
	public class MessageItemPiece {
		public MessageItem OwnerMessageItem { get; private set; }
		public NORSANEX.MessagePiece MessagePiece { get; private set; }
		public bool Received { get; private set; }
		public bool IsFirstMessagePiece { get; set; }
		public bool IsLastMessagePiece { get; set; }
		public int PieceIndex { get; set; }

		public MessageItemPiece(MessageItem messageItem, NORSANEX.MessagePiece messagePiece) {
			this.OwnerMessageItem = messageItem;
			this.MessagePiece = messagePiece;
			this.Received = messageItem.Received;
		}

		public NORSANEX.Message.Kind MessageKind {
			get{ return this.OwnerMessageItem.Message.MessageKind; }
		}
		
		public Int64 MessageTimestamp {
			get{ return this.OwnerMessageItem.Timestamp; }
		}
		
		public Int64 MessageSortID {
			get{ return this.OwnerMessageItem.Message.SortID; }
		}

		public NORSANEX.MessagePiece.Kind MessagePieceKind {
			get{ return this.MessagePiece.MessagePieceKind; }
		}
		
		public string Text {
			get{ return this.MessagePiece.Text; }
		}

		public bool IsTextMessagePiece {
			get { return this.MessagePiece.MessagePieceKind == NORSANEX.MessagePiece.Kind.KindText; }
		}

		public string DateText {
			get {
				// Converts RealDate to local time and formats it as abbreviated month, day and
				// year followed by the current culture's short time pattern. The result goes to
				// L10N.Localize as "messagedatetime". Received pieces use the "MessageDetailsFrom"
				// key with the sender name; sent pieces use "MessageDetailsTo" with the group
				// name.
				DateTime realDateLocal = this.OwnerMessageItem.RealDate.ToLocalTime();
				DateTimeFormatInfo dateInfo = Thread.CurrentThread.CurrentCulture.DateTimeFormat;
				string dateText = realDateLocal.ToString("MMM dd, yyy ", Thread.CurrentThread.CurrentCulture) + realDateLocal.ToString(dateInfo.ShortTimePattern, Thread.CurrentThread.CurrentCulture);
				if (this.Received) {
				    return L10N.Localize ("MessageDetailsFrom", new Dictionary<string, string> () {
				                                                 { "messagedatetime", dateText },
				                                                 { "sender", this.OwnerMessageItem.Message.SenderName }
				                                             });
				} else {
				    return L10N.Localize ("MessageDetailsTo", new Dictionary<string, string> () {
				                                               { "messagedatetime", dateText },
				                                               { "recipients", this.OwnerMessageItem.Message.Group.Name }
				                                           });
				}
			}
		}
		
		public string ImageNamed {
			get {
				// An image or video with a non-empty ThumbnailPath returns that path. An image or
				// video without one falls through to MissingImageIcon, as does any kind not
				// listed. Audio, vCard and VLocation map to fixed icon names.
				NORSANEX.MessagePiece.Kind messagePieceKind = this.MessagePiece.MessagePieceKind;
				if (messagePieceKind == NORSANEX.MessagePiece.Kind.KindImage || messagePieceKind == NORSANEX.MessagePiece.Kind.KindVideo) {
					if (this.MessagePiece.ThumbnailPath != null && this.MessagePiece.ThumbnailPath.Length > 0) {
						return this.MessagePiece.ThumbnailPath;
					}
				}
				if (messagePieceKind == NORSANEX.MessagePiece.Kind.KindAudio) {
					return "ClippingSoundIcon";
				}
				if (messagePieceKind == NORSANEX.MessagePiece.Kind.KindVCard) {
					return "VCardIcon";
				}
				if (messagePieceKind == NORSANEX.MessagePiece.Kind.KindVLocation) {
					return "GenericURLIcon";
				}
				return "MissingImageIcon";
			}
		}

		public bool ThumbnailNeedsFilp {
			get { return this.MessagePiece.ThumbnailNeedsFilp; }
		}
	}
}
