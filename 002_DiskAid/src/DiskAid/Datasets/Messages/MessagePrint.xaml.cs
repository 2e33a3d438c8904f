/*
 * Print layout control that keeps the given messages view for binding and fixes its list to the
 * page width.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DiskAid.Datasets.Messages
{
	/// <summary>
	/// Interaction logic for MessagePrint.xaml
	/// </summary>
	public partial class MessagePrint : UserControl
	{
		public ListCollectionView MessagesCollectionView { get; set; }

		public MessagePrint(ListCollectionView messagesCollectionView, double pageWidth)
		{
			this.MessagesCollectionView = messagesCollectionView;

			this.InitializeComponent();

			// Set after InitializeComponent, which creates _MessagesListView from the XAML.
			this._MessagesListView.Width = pageWidth;
		}
	}
}
