/*
 * Keeps a flat list of message pieces in step with a message filter. Each message is wrapped in a
 * MessageItem, and the two hooks set on the message filter tie them together: when that filter
 * rebuilds its results, the piece filter is emptied. Each message the filter then adds puts that
 * message's pieces into the piece filter. The view created over the piece filter's filtered data
 * shows the result.
 */
using System.Collections.Generic;

namespace DiskAid.Datasets.Messages
{
	using System.Windows.Data;
	using NORSANEX;
	using NORSANEX.Data.Generic;

	public class MessageItemsDataSource
	{
		private List<MessageItem> _UnfilteredMessageItems = new List<MessageItem>();
		private DataFilter<Message> _MessagesDataFilter;
		private DataFilter<MessageItemPiece> _MessagePiecesDataFilter = new DataFilter<MessageItemPiece>();

		public ListCollectionView MessagePiecesCollectionView { get; set; }

		public MessageItemsDataSource(DataFilter<Message> messageDatFilter, List<Message> unfilteredData)
		{
			SetUnfilteredData(unfilteredData);

			_MessagesDataFilter = messageDatFilter;
			_MessagesDataFilter.DataFilterWillUpdateFilteredData = MessagesDataFilterWillUpdateFilteredData;
			_MessagesDataFilter.DataFilterDidAddObject = MessagesDataFilterDidAddObject;

			this.MessagePiecesCollectionView = System.Windows.Data.CollectionViewSource.GetDefaultView(_MessagePiecesDataFilter.FilteredData) as ListCollectionView;
		}

		public void SetUnfilteredData(List<Message> unfilteredData)
		{
			_UnfilteredMessageItems.Clear();

			// A null list leaves the items empty, so later added messages contribute no pieces.
			if (unfilteredData == null)
				return;

			foreach (Message message in unfilteredData)
			{
				_UnfilteredMessageItems.Add(new MessageItem(message));
			}
		}

		public void MessagesDataFilterWillUpdateFilteredData(DataFilter<Message> dataFilter)
		{
			_MessagePiecesDataFilter.RemoveAllObjects();
		}

		public void MessagesDataFilterDidAddObject(DataFilter<Message> dataFilter, Message obj)
		{
			foreach (MessageItem item in _UnfilteredMessageItems)
			{
				// Matching is by reference, so a message not passed to SetUnfilteredData adds
				// nothing, and only the first matching item is used.
				if (item.Message == obj)
				{
					for (int i = 0;i < item.Pieces.Count;i++)
					{
						// Indexes restart per message, so a three-piece message numbers its pieces
						// 0, 1, 2.
						item.Pieces[i].PieceIndex = i;
						_MessagePiecesDataFilter.AddObject(item.Pieces[i]);
					}
					break;
				}
			}
		}
	}
}
