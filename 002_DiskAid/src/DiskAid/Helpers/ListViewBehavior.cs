/*
 * Adds sorting, selection keeping and proportional column sizing to a WPF ListView whose View is a
 * GridView. The constructor registers the instance in a static map keyed by the ListView. It then
 * hooks header-thumb drags, size changes, selection changes and the first Loaded event, sizes the
 * columns, and builds a sort adorner for each header whose Tag names a descriptor in the
 * MultiSortDescriptor. Header clicks pick a descriptor, flag the active header, move the adorner
 * and refresh the collection view; RefreshDisplay does the same and also resizes and reselects.
 * The _SelectionDidNotReallyChanged flag keeps the selection handler out of selection changes the
 * class makes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;

using NORSANEX;
using NORSANEX.Data;
using NORSANEX.Debugging;
using NORSANEX.CSharp.Windows.Controls;
using NORSANEX.CSharp.Windows.Documents;

using ListView = System.Windows.Controls.ListView;
using GridViewColumnHeader = NORSANEX.CSharp.Windows.Controls.GridViewColumnHeader;

namespace DiskAid.Helpers
{
	public class ListViewBehavior : DependencyObject
	{
		/// <summary>
		/// Attached bool that defaults to false and is read from each GridViewColumn. Columns set
		/// to true share the width that the other columns leave free.
		/// </summary>
		public static readonly DependencyProperty AutoSizeColumnProperty = DependencyProperty.RegisterAttached("AutoSizeColumn", typeof(bool), typeof(ListViewBehavior), new UIPropertyMetadata(false));

		public static bool GetAutoSizeColumn (DependencyObject obj) {
			return (bool) obj.GetValue(AutoSizeColumnProperty);
		}

		public static void SetAutoSizeColumn (DependencyObject obj, bool value) {
			obj.SetValue(AutoSizeColumnProperty, value);
		}

		/// <summary>
		/// Lets the static drag handler find the instance for the ListView that raised the event. A
		/// second instance for a ListView that is already registered is rejected before it hooks
		/// anything.
		/// </summary>
		private static Dictionary<ListView, ListViewBehavior> _ListViewBehaviors = new Dictionary<ListView, ListViewBehavior>();

		public ListViewBehavior (ListView listView, ListCollectionView collectionView, MultiSortDescriptor collectionSorter = null)
		{
			// The assignment inside the condition stores the GridView, so OwnerGridView is set
			// before any later step uses it.
			if (listView == null || (OwnerGridView = listView.View as GridView) == null) {
				Obbevik.Error("Argument 'listView' cannot be null and its 'listView.View' property must be a 'GridView'");
				return;
			}
			if (_ListViewBehaviors.ContainsKey(listView)) {
				Obbevik.Error("Already registered ListView: " + listView);
				return;
			}
			// Registration happens before the drag handler is attached, so the static handler's
			// dictionary lookup finds this instance.
			_ListViewBehaviors[listView] = this;
			OwnerListView = listView;
			// Passing true for handledEventsToo lets drag deltas arrive even after the header
			// thumb marks them handled.
			OwnerListView.AddHandler(Thumb.DragDeltaEvent, _ListViewGridViewHeaderResizingHandler, true);
			OwnerListView.SizeChanged += _ListView_OnSizeChanged;
			CollectionView = collectionView;
			CollectionSorter = collectionSorter;
			CollectionView.CustomSort = collectionSorter;
			AllowsEmptySelection = false;
			UpdateColumnWidths();
			// The handler is attached with handledEventsToo, so it still sees selection changes
			// that were already handled on the way up.
			listView.AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(_HandleSelectionChanged), true);
			_InitializeSortAdorners();
			// Adorner layers exist only once the control is in a loaded visual tree, so adorners
			// are first shown from this handler, which unhooks itself after one run.
			OwnerListView.Loaded += _OwnerListView_OnLoaded;
		}

		private void _InitializeSortAdorners () {
			if (CollectionSorter == null) { return; }
			foreach (GridViewColumn gridViewColumn in (OwnerListView.View as GridView).Columns) {
				GridViewColumnHeader columnHeader = gridViewColumn.Header as GridViewColumnHeader;
				if (columnHeader == null) {
					// Every column header must be the NORSANEX header type, even for columns that are
					// not sortable, or construction throws.
					string errorStr = "ListView's using ListViewBehavior.AutoSizeColumn and/or SortAdorners\nmust have each GridView.Columns header of type NORSANEX.CSharp.Windows.Controls.GridViewColumnHeader...";
					Obbevik.Error(errorStr);
					throw new ArgumentException(errorStr);
				}
				// Headers without a Tag are skipped entirely: they get no adorner, no ID entry and
				// no click handler, so they are not sortable.
				if (columnHeader.Tag != null) {
					string columnID = columnHeader.Tag as string;
					if (columnID == null) {
						string errorStr = "columnHeader.Tag must be a string (the column identifier...)\nFound: " + columnHeader.Tag;
						Obbevik.Error(errorStr);
						throw new ArgumentException(errorStr);
					}
					// A Tag missing from the sorter is only logged, and the column then behaves
					// like an untagged one.
					if (CollectionSorter[columnID] == null) {
						Obbevik.Log("NOTICE: columnHeader.Tag '" + columnID + "' could not be found in the 'collectionSorter'\nSorting won't work on this column...");
						continue;
					}
					SortAdorner sortAdorner = new SortAdorner(columnHeader, ListSortDirection.Ascending);
					// The constructor's Ascending is replaced at once by the descriptor's current
					// direction, so the arrow matches the existing sort.
					sortAdorner.Direction = CollectionSorter[columnID].Direction;
					sortAdorner.AscendingGeomerty = sortAdorner.FindResource("SortAdornerGeometryAscending") as System.Windows.Media.Geometry;
					sortAdorner.DescendingGeomerty = sortAdorner.FindResource("SortAdornerGeometryDescending") as System.Windows.Media.Geometry;
					sortAdorner.FillBrush = sortAdorner.FindResource("SortAdornerGradientFillBrush") as System.Windows.Media.Brush;
					_SortAdorner[columnID] = sortAdorner;
					_OwnerListViewColumnsByID[columnID] = columnHeader;
					columnHeader.Click += _ListView_OnColumnHeaderClick;
				}
			}
		}

		public ListView OwnerListView { get; private set; }
		public GridView OwnerGridView { get; private set; }
		/// <summary>
		/// Set true by the first Loaded event; RefreshDisplay touches adorners only after this.
		/// </summary>
		private bool _OwnerListViewLoaded;
		public ListCollectionView CollectionView { get; private set; }
		public MultiSortDescriptor CollectionSorter { get; private set; }
		private Dictionary<string, GridViewColumnHeader> _OwnerListViewColumnsByID = new Dictionary<string, GridViewColumnHeader>();
		private Dictionary<string, SortAdorner> _SortAdorner = new Dictionary<string, SortAdorner>();
		public bool AllowsEmptySelection { get; set; }
		public Action<ListView, SelectionChangedEventArgs> SelectionChanged { get; set; }

		private void _OwnerListView_OnLoaded (object sender, RoutedEventArgs e) {
			_OwnerListViewLoaded = true;
			_UpdateAdornersDisplay();
			OwnerListView.Loaded -= _OwnerListView_OnLoaded;
		}

		/// <summary>
		/// Re-entrancy guard. While true, _HandleSelectionChanged ignores the selection changes
		/// this class makes itself.
		/// </summary>
		private bool _SelectionDidNotReallyChanged;
		
		/// <summary>
		/// Every known adorner is removed and only the one for the primary descriptor,
		/// CollectionSorter[0], is added back, so exactly one header shows an arrow. Removing first
		/// stops the active adorner from being added twice. Headers with no adorner layer are
		/// skipped.
		/// </summary>
		private void _UpdateAdornersDisplay () {
			if (CollectionSorter == null) { return; }
			foreach (KeyValuePair<string, GridViewColumnHeader> columnByID in _OwnerListViewColumnsByID) {
				GridViewColumnHeader columnHeader = columnByID.Value;
				string columnID = columnByID.Key;
				if (_SortAdorner.ContainsKey(columnID)) {
					AdornerLayer layer = AdornerLayer.GetAdornerLayer(columnHeader);
					if (layer != null) {
						layer.Remove(_SortAdorner[columnID]);
						if (columnID == CollectionSorter[0].Name) {
							layer.Add(_SortAdorner[columnID]);
						}
					}
				}
			 }
		}

		private void _HandleSelectionChanged (object sender, SelectionChangedEventArgs e) {
			if (_SelectionDidNotReallyChanged) { return; }
			// An empty selection is refused when AllowsEmptySelection is false and items exist.
			// Example: the user deselects item B, so RemovedItems[0] is B and B is selected again;
			// if nothing was removed, the first item is used. The guard stops the resulting
			// SelectionChanged from recursing or reaching the callback.
			if (OwnerListView.SelectedIndex < 0 && !AllowsEmptySelection && CollectionView.Count > 0) {
				_SelectionDidNotReallyChanged = true;
				OwnerListView.SelectedItem = (e.RemovedItems.Count > 0 ? e.RemovedItems[0] : CollectionView.GetItemAt(0));
				_SelectionDidNotReallyChanged = false;
				return;
			}
			if (SelectionChanged != null) {
				NORSANEX.CSharp.Windows.Controls.ListView listView = OwnerListView as NORSANEX.CSharp.Windows.Controls.ListView;
				// Callbacks are held back while the NORSANEX ListView reports a selection change in
				// progress.
				if (listView != null && listView.SelectionIsChanging) { return; }
				SelectionChanged(OwnerListView, e);
			}
		}

		/// <summary>
		/// When true, RefreshDisplay returns at once, which lets callers batch several changes
		/// before one refresh.
		/// </summary>
		public bool FreezedRefresh { get; set; }

		/// <summary>
		/// The guard keeps the handler from reselecting an item and from invoking the callback, so
		/// the list stays empty even when AllowsEmptySelection is false.
		/// </summary>
		public void ResetSelection () {
			_SelectionDidNotReallyChanged = true;
			OwnerListView.SelectedItem = null;
			_SelectionDidNotReallyChanged = false;
		}

		public void SelectAll () {
			_SelectionDidNotReallyChanged = true;
			OwnerListView.SelectAll();
			_SelectionDidNotReallyChanged = false;
		}

		/// <summary>
		/// The order is: flag the active header, move adorners (only once loaded), re-sort and
		/// filter through Refresh, resize columns, then select the first item if nothing is
		/// selected and empty selection is not allowed.
		/// </summary>
		public void RefreshDisplay () {
			if (FreezedRefresh) { return; }
			_UpdateActiveColumn();
			if (_OwnerListViewLoaded) {
				_UpdateAdornersDisplay();
			}
			CollectionView.Refresh();
			UpdateColumnWidths();
			if (OwnerListView.SelectedIndex < 0 && !AllowsEmptySelection && CollectionView.Count > 0) {
				OwnerListView.SelectedItem = CollectionView.GetItemAt(0);
			}
		}

		private ScrollContentPresenter _ScrollContentPresenter;
		/// <summary>
		/// Found by template part name on first use and cached. It yields 0 while the presenter is
		/// not yet in the visual tree, and the search is retried on later reads.
		/// </summary>
		private double _ScrollContentWidth {
			get {
				if (_ScrollContentPresenter == null) {
					if ((_ScrollContentPresenter = OwnerListView.GetVisualChildOfType<ScrollContentPresenter>(o => o.Name == "PART_ScrollContentPresenter")) == null) {
						return 0.0f;
					}
				}
				return _ScrollContentPresenter.ActualWidth;
			}
		}
		private Thumb _HeaderGripper;
		/// <summary>
		/// Same lazy lookup for a header gripper thumb. Its width is used as the per-column
		/// allowance in the width calculation.
		/// </summary>
		private double _HeaderGripperWidth {
			get {
				if (_HeaderGripper == null) {
					if ((_HeaderGripper = OwnerListView.GetVisualChildOfType<Thumb>(o => o.Name == "PART_HeaderGripper")) == null) {
						return 0.0f;
					}
				}
				return _HeaderGripper.ActualWidth;
			}
		}

		private void _ListView_OnSizeChanged (object sender, SizeChangedEventArgs e) {
			if (!e.WidthChanged) { return; }
			_DistributeListWidthToColumns();
		}

		/// <summary>
		/// UpdateLayout makes the ActualWidth values current. The width left after grippers
		/// (gripper width times the column count, or twice it for a single column) and fixed
		/// columns is split among auto columns in proportion to their current widths. Example:
		/// content 500, gripper 5, three columns gives 485; fixed 100 leaves 385; auto columns at
		/// 100 and 50 become 256.67 and 128.33, then each is clamped to its header's MinWidth and
		/// MaxWidth.
		/// </summary>
		private void _DistributeListWidthToColumns () {
			OwnerListView.UpdateLayout();
			List<GridViewColumn> autoSizedColumns = new List<GridViewColumn>();
			GridViewColumnHeader gridViewCH;
			double autoXW = 0.0f;
			double fixedW = 0.0f;
			foreach (GridViewColumn gridViewCol in OwnerGridView.Columns) {
				if ((bool)gridViewCol.GetValue(AutoSizeColumnProperty)) {
					autoSizedColumns.Add(gridViewCol);
					autoXW += gridViewCol.ActualWidth;
				}
				else {
					fixedW += gridViewCol.ActualWidth;
				}
			}
			double availableScrollContentW = _ScrollContentWidth;
			availableScrollContentW -= _HeaderGripperWidth * (OwnerGridView.Columns.Count == 1 ? 2 : OwnerGridView.Columns.Count);
			double restantAvailableW = availableScrollContentW - fixedW;
			foreach (GridViewColumn gridViewCol in autoSizedColumns) {
				gridViewCH = gridViewCol.Header as GridViewColumnHeader;
				// The limits are read from the header, not from the GridViewColumn, and an
				// infinite MaxWidth means no upper clamp.
				if (!(double.IsInfinity(gridViewCH.MaxWidth))) {
					Obbevik.Warning("Property MaxWidth on an AutoSized column is not managed properly... (does it make sens ?)");
				}
				double newColWidth = restantAvailableW * (gridViewCol.ActualWidth / autoXW);
				if (newColWidth < gridViewCH.MinWidth) {
					newColWidth = gridViewCH.MinWidth;
				}
				else if (newColWidth > gridViewCH.MaxWidth && !double.IsPositiveInfinity(gridViewCH.MaxWidth)) {
					newColWidth = gridViewCH.MaxWidth;
				}
				gridViewCol.Width = newColWidth;
			}
		}

		public void UpdateColumnWidths () {
			_DistributeListWidthToColumns();
		}

		/// <summary>
		/// Older variant that gives each auto column an equal share. Example: 485 available minus
		/// 100 fixed over two auto columns gives 192.5 each. Nothing is set while the share is
		/// negative.
		/// </summary>
		public void UpdateColumnWidthsOLD (SizeChangedEventArgs e = null) {
			if (e != null && !(e.WidthChanged)) { return; }
			ListView listView = OwnerListView;
			GridView gridView = OwnerGridView;
			listView.UpdateLayout();
			// calculate the column width automatically.
			List<GridViewColumn> autoSizedColumns = new List<GridViewColumn>();
			GridViewColumnHeader gridViewCH;
			double fixedW = 0.0f;

			foreach (GridViewColumn gridViewCol in gridView.Columns) {
				if ((bool)gridViewCol.GetValue(AutoSizeColumnProperty)) {
					autoSizedColumns.Add(gridViewCol);
				}
				else {
					fixedW += gridViewCol.ActualWidth;
				}
			}
			double availableScrollContentW = _ScrollContentWidth;
			availableScrollContentW -= _HeaderGripperWidth * (OwnerGridView.Columns.Count == 1 ? 2 : OwnerGridView.Columns.Count);
			if (autoSizedColumns.Count > 1) {
				Obbevik.Log("More than 1 auto-sized column has not been tested fully and should likely cause troubles...");
			}
			double autoColWidth = (availableScrollContentW - fixedW) / autoSizedColumns.Count;
			foreach (GridViewColumn gridViewCol in autoSizedColumns) {
				if (autoColWidth >= 0) {
					gridViewCH = gridViewCol.Header as GridViewColumnHeader;
					if (autoColWidth < gridViewCH.MinWidth) {
						autoColWidth = gridViewCH.MinWidth;
					}
					else if (autoColWidth > gridViewCH.MaxWidth && !double.IsPositiveInfinity(gridViewCH.MaxWidth)) {
						autoColWidth = gridViewCH.MaxWidth;
					}
					gridViewCol.Width = autoColWidth;
				}
			}
		}

		/// <summary>
		/// The Padding role is the filler header past the last column and is ignored. After the
		/// sorter selects the descriptor, its direction is copied to that column's adorner before
		/// the view is re-sorted.
		/// </summary>
		void _ListView_OnColumnHeaderClick (object sender, RoutedEventArgs e) {
			GridViewColumnHeader columnHeader = sender as GridViewColumnHeader;
			if (CollectionSorter == null) { return; }
			if (columnHeader != null && columnHeader.Role != GridViewColumnHeaderRole.Padding) {
				string columnID = columnHeader.Tag as string;
				CollectionSorter.SelectDescriptor(columnID);
				_SortAdorner[columnID].Direction = CollectionSorter[columnID].Direction;
				_UpdateActiveColumn();
				_UpdateAdornersDisplay();
				CollectionView.Refresh();
			}
		}

		/// <summary>
		/// Static handler shared by every instance and attached to each ListView, so sender is that
		/// ListView. It clamps the dragged column to its header's limits, then lets the owning
		/// instance redistribute the free width.
		/// </summary>
		private static readonly DragDeltaEventHandler _ListViewGridViewHeaderResizingHandler = (sender, e) => {
			Thumb originalThumb = e.OriginalSource as Thumb;
			if (originalThumb == null) { return; }
			GridViewColumnHeader gridViewCH = originalThumb.TemplatedParent as GridViewColumnHeader;
			if (gridViewCH == null) { return; }
			if (gridViewCH.Column.ActualWidth < gridViewCH.MinWidth) {
				gridViewCH.Column.Width = gridViewCH.MinWidth;
			}
			else if (gridViewCH.Column.ActualWidth > gridViewCH.MaxWidth) {
				gridViewCH.Column.Width = gridViewCH.MaxWidth;
			}
			ListView listView = sender as ListView;
			_ListViewBehaviors[listView]._DistributeListWidthToColumns();
		};

		/// <summary>
		/// Sets IsActive true only on the header whose ID equals the primary descriptor's Name, and
		/// false on all others.
		/// </summary>
		private void _UpdateActiveColumn () {
			if (CollectionSorter == null) { return; }
			if(CollectionSorter.DescriptorsCount < 1) {
				Obbevik.Warning("CollectionSorter has no sort descriptor in his list...");
				return;
			}
			string activeColumnName = CollectionSorter[0].Name;
			foreach (KeyValuePair<string, GridViewColumnHeader> columnByID in _OwnerListViewColumnsByID) {
				columnByID.Value.IsActive = (columnByID.Key == activeColumnName);
			}
		}
	}
}
