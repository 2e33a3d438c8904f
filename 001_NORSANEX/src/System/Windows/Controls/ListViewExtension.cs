/*
 * Scrolls a ListView to its first item, its last item or its current selection; each method does
 * nothing when the list is empty.
 */
using System.Windows.Controls;
using System.Windows;
using NORSANEX.Debugging; // ReSharper disable InconsistentNaming

namespace System.Windows.Controls
{
	public static class ListViewExtension
	{
		public static void ScrollToTop(this ListView source)
		{
			if(source.Items.Count > 0) source.ScrollIntoView(source.Items[0]);
		}

		public static void ScrollToBottom(this ListView source)
		{
			if(source.Items.Count > 0) source.ScrollIntoView(source.Items[source.Items.Count - 1]);
		}

		public static void ScrollToSelection(this ListView source, ListViewScrollPolicy scrollPolicy = ListViewScrollPolicy.Top)
		{
			if(source.Items.Count > 0)
			{
				int count = source.SelectedItems.Count;

				if(count > 0)
				{
					// Two calls set the final position: the entry scrolled to last is the one left
					// in view, so Bottom reveals the last selected entry after the first, and Top
					// does the reverse.
					if(scrollPolicy == ListViewScrollPolicy.Bottom)
					{
						source.ScrollIntoView(source.SelectedItems[0]);
						source.ScrollIntoView(source.SelectedItems[count - 1]);
					}
					else
					{
						source.ScrollIntoView(source.SelectedItems[count - 1]);
						source.ScrollIntoView(source.SelectedItems[0]);
					}
				}
				else
				{
					// With no selection, the policy falls back to the list's own first or last
					// item.
					if(scrollPolicy == ListViewScrollPolicy.Bottom)
						source.ScrollIntoView(source.Items[source.Items.Count - 1]);
					else
						source.ScrollIntoView(source.Items[0]);
				}
			}
		}
	}
}
