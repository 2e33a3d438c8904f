/*
 * Wraps one NORSANEX.Message as a display item. It copies the message's direction and dates and
 * creates one MessageItemPiece per message piece, in source order, each pointing back to this
 * item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Externals.Helpers;
using NORSANEX.Helpers;

namespace DiskAid.Datasets.Messages {
	public class MessageItem {
		public NORSANEX.Message Message { get; private set; }
		public bool Received { get; private set; }
		public DateTime Date { get; private set; }
		public DateTime RealDate { get; private set; }
		public List<MessageItemPiece> Pieces = new List<MessageItemPiece>();
		public long Timestamp { get { return this.Message.Timestamp; } }

		public MessageItem(NORSANEX.Message message) {
			this.Message = message;
			this.Received = message.Received;
			this.Date = message.Date;
            this.RealDate = message.RealDate;

			// Pieces are built after Received is assigned because each MessageItemPiece copies
			// Received from this item in its constructor.
			foreach (NORSANEX.MessagePiece piece in this.Message.Pieces) {
				this.Pieces.Add(new MessageItemPiece(this, piece));
			}
			// With a single piece, both flags land on that one piece; with no pieces, neither flag
			// is set.
			if (this.Pieces.Count > 0) {
				this.Pieces.ElementAt(0).IsFirstMessagePiece = true;
				this.Pieces.ElementAt(this.Pieces.Count - 1).IsLastMessagePiece = true;
			}
		}
	}
}
