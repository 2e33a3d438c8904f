using System.Collections;
using System.Windows.Forms;


/// <summary>
/// This class is an implementation of the 'IComparer' interface.
/// </summary>
public partial class ListViewColumnSorter : IComparer
{
	/// <summary>
	/// Specifies the column to be sorted
	/// </summary>
	public int ColumnToSort;
	/// <summary>
	/// Specifies the order in which to sort (i.e. 'Ascending').
	/// </summary>
	public SortOrder OrderOfSort;
	/// <summary>
	/// Case insensitive comparer object
	/// </summary>
	private CaseInsensitiveComparer ObjectCompare;

	/// <summary>
	/// Class constructor.  Initializes various elements
	/// </summary>
	public ListViewColumnSorter()
	{
		// Initialize the column to '0'
		ColumnToSort = 0;

		// Initialize the sort order to 'none'
		OrderOfSort = SortOrder.None;

		// Initialize the CaseInsensitiveComparer object
		ObjectCompare = new CaseInsensitiveComparer();
	}

	/// <summary>
	/// Compares two ListViewItems by the text of the sorted column, reversed when descending, 0 when unsorted.
	/// </summary>
	public int Compare(object x, object y)
	{
		// Cells are compared as text, so "10" sorts before "9". Items other than ListViewItem
		// throw InvalidCastException, and a column past the last subitem throws
		// ArgumentOutOfRangeException.
		int compareResult = ObjectCompare.Compare(((ListViewItem)x).SubItems[ColumnToSort].Text, ((ListViewItem)y).SubItems[ColumnToSort].Text);
		// With SortOrder.None every pair compares equal.
		return OrderOfSort == SortOrder.Ascending ? compareResult : OrderOfSort == SortOrder.Descending ? -compareResult : 0;
	}
}
