using System;
using System.Linq;
using System.Windows;
using System.Collections;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.Specialized;

using NORSANEX.Extensions;
using NORSANEX.Debugging;

namespace DiskAid.Helpers
{
	public class ListViewColumnOrdering
	{
		/// <summary>
		/// These are the separators written by _SaveToSettings: "|" between lists, ":" between a
		/// list identifier and its columns, "," between columns. An identifier containing one of
		/// them would split wrongly when read back.
		/// </summary>
		public static readonly string[] DeniedCharacters = { "|", ":", "," };

		// The master dictionary keeping each ListView's registered ListViewColumnOrdering
		private static Dictionary<string, ListViewColumnOrdering> _ListViewsColumnOrdering = new Dictionary<string, ListViewColumnOrdering>();

		// A dictionary keeping for each ListView (active with registered identifier) a function returning the identifier of the active version to use
		// Useful when Disk Aid has compatibility mode turned on and therefore have two ListView per page with different contents
		private static Dictionary<ListView, Func<ListView, string>> _ListViewsVersionSelector = new Dictionary<ListView, Func<ListView, string>>();



		// The static constructor initialize the user data dictionary

		static ListViewColumnOrdering()
		{
			// Runs once, before the first use of the class, so every instance starts from the
			// stored string. Later changes to that setting are not read again.
			_UserListViewsColumnOrdering = _RestoreFromSettings();
		}



		// Static method allowing to create a replacement for an existing ListViewColumnOrdering from the class..
		// This is useful when Disk Aid has compatibility mode turned on and therefore have two ListView per page with different contents...
		// One major difference is that it will remove the existing one features are reset.. It is subject to change as neededd..

		public static ListViewColumnOrdering CreateListViewColumnOrderingReplacement(ListView listView, string oldIdentifier, string newIdentifier, List<string> defaultColumnIdentifers = null)
		{
			if (String.IsNullOrEmpty(oldIdentifier)
			 || String.IsNullOrEmpty(newIdentifier)
			 || oldIdentifier == newIdentifier)
			{
				Obbevik.Error("oldIdentifier and newIdentifier must be a non-empty string and they cannot be the same...");
				return null;
			}

			// If the listview setting was read from settings but the listview doesn't exists because we'r on Disk Aid's Compatibility Mode,
			// remove the setting so the new ListViewColumnOrdering doens't get bight by the Restore() function.
			if (_UserListViewsColumnOrdering.ContainsKey(oldIdentifier))
			{
				// This only changes the in-memory dictionary. The stored string keeps
				// oldIdentifier until the next _SaveToSettings call rewrites it.
				_UserListViewsColumnOrdering.Remove(oldIdentifier);
				Obbevik.Log("ListViewColumnOrdering with identifier 'oldIdentifier' has been successfully removed from the settings...");
			}

			// Create the new ListViewColumnOrdering...
			return new ListViewColumnOrdering(listView, newIdentifier, defaultColumnIdentifers);
		}



		// Dictionary whose keys are the user ListViewColumnOrdering identifier and its value the user column identifiers list for this ListView...
		private static Dictionary<string, List<string>> _UserListViewsColumnOrdering;

		/// <summary>
		/// This is the live list held in the shared dictionary. Changing it changes what the next
		/// _SaveToSettings writes.
		/// </summary>
		private List<string> _CurrentColumnIdentifiers { get { return _UserListViewsColumnOrdering[_Identifier]; } }

		/// <summary>
		/// Returns a copy, so callers cannot reorder the stored list by editing the result.
		/// </summary>
		public List<string> CurrentColumnIdentifiers { get { return _CurrentColumnIdentifiers.ToList(); } }
		public List<string> DefaultColumnIdentifiers { get; private set; }
		/// <summary>
		/// Holds every column, including hidden ones, so a removed column can be added back later
		/// by its identifier.
		/// </summary>
		private GridViewColumnCollection _AllColumns = new GridViewColumnCollection();


		private string _Identifier;
		private ListView _ListView;
		private GridView _GridView;


		# region ListViewColumnOrdering public methods

		/// <summary>
		/// It is possible to create multiple instances of the same ListView but hof how many must have a different identifier and must be registered as so.
		/// Then, a "Version selector" can be registered via ListViewColumnOrdering.SetVersionSelector().
		/// The selector should returns the listIdentifier of the ListView to use depending on how your program work.
		/// 
		/// The identifier provided should also reflect the one used by your app there is actually only 2 version per
		/// ListView.. But in the future, that could maybe change...
		/// </summary>
		/// <param name="listView">The ListView whose columns will be re-orderable.</param>
		/// <param name="listIdentifier">The universal identifier of this listview when reordering columns.</param>
		/// <param name="defaultColumnIdentifers">Optional array of column identifiers to set the default ones (will be all columns by default)</param>
		public ListViewColumnOrdering(ListView listView, string listIdentifier, List<string> defaultColumnIdentifers = null)
		{
			// Validate argumments...

			if (listView == null || listIdentifier == null || listIdentifier == "" || _IdentifierContainsDeniedCharacters(listIdentifier))
			{
				// On any validation failure the object still exists but has no list view and never
				// subscribes to column changes.
				Obbevik.Error("listView connot be 'null'. It must be a non-empty string and connot contains the characters '" + DeniedCharacters.Join("")  + "'");
				return;
			}

			GridView gridView = listView.View as GridView;

			if (gridView == null)
			{
				Obbevik.Error("listView.View must be a GridView ('" + listIdentifier + "').");
				return;
			}

			_Identifier = listIdentifier;
			_ListView = listView;
			_GridView = gridView;

			// Validate all GridViewColumn's headers, fill the _AllColumns collection and check identifier's validity...
			// This allows for this listview's columns to be restored for future use depending on the identifier... (saved it the app's settings..)

			GridViewColumnHeader header;
			string tagString;

			foreach (GridViewColumn column in gridView.Columns)
			{
				header = column.Header as GridViewColumnHeader;

				if (header == null)
				{
					Obbevik.Error("Each column of the GridView must contain a GridViewColumnHeader ('" + listIdentifier + "').");
					return;
				}

				// Set this tagString before the next test
				if ((tagString = header.Tag as string) == null || tagString == "" || _IdentifierContainsDeniedCharacters(tagString))
				{
					Obbevik.Error("Each GridViewColumnHeader must have '.Tag' set to a non-empty string used as the column identifier and connot contains the characters '" + DeniedCharacters.Join("") + "' ('" + tagString + "').");
					return;
				}

				// Columns are keyed by their Tag. A second column with the same Tag replaces the
				// first here.
				_AllColumns.Add (column);
			}

			// Saving the ListView's default column identifiers...
			DefaultColumnIdentifiers = defaultColumnIdentifers == null ? _AllColumns.Identifers : defaultColumnIdentifers.ToList();

			// If the listview is not in the restored user settings, add it...
			if (!_UserListViewsColumnOrdering.ContainsKey(listIdentifier))
				_UserListViewsColumnOrdering[listIdentifier] = DefaultColumnIdentifiers.ToList();

			// If it already contains a version selector, show warning if the selector function is null..
			if (_ListViewsVersionSelector.ContainsKey(listView))
			{
				// Two instances on one ListView share this entry. While it is null, a column move
				// updates the stored order of both instances.
				if (_ListViewsVersionSelector[listView] == null)
					Obbevik.Warning("The list view with identifier '" + listIdentifier + "' is already registered with another identifier.\nAnd no 'sersion selector' has ben set...\nUse the static method 'SetVersionSelector()' if you don't want that column reordering updates both version...");
			}

			// Saving it's version selector if the list view isn't alreay registered...
			else
				_ListViewsVersionSelector[listView] = null;

			// Listen to CollectionChangled of it's columns (to save the column order in the users orderings)
			_GridView.Columns.CollectionChanged += _ListViewGridViewColumns_CollectionChanged;
		}


		/// <summary>
		/// This can be called before or after construction. The constructor never replaces an entry
		/// that already exists. A null listView is ignored.
		/// </summary>
		public static void SetVersionSelector(ListView listView, Func<ListView, string> versionSelector)
		{
			if (listView != null)
			{
				_ListViewsVersionSelector[listView] = versionSelector;
			}
		}



		// Using the current ListViewColumnOrdering instance identifier, re set the column to the saved ones. 

		public void RestoreFromSettings()
		{
			# region if <_ListView.IsLoaded> {<content of the action..>}, else {<same content within an anonymous event delegate...>}

			// If the list view is not loaded yet, the work waits for Loaded. The stored order is
			// then read at load time, not at call time.
			bool isLoaded = _ListView.IsLoaded;

			if (isLoaded)
			{
				SetColumnIdentifers(_CurrentColumnIdentifiers);
			}
			else
			{
				// The handler is declared as null first so the delegate can refer to itself and
				// unsubscribe after its first run.
				RoutedEventHandler onLoaded = null;

				onLoaded = delegate(object o, RoutedEventArgs e)
				{
					SetColumnIdentifers(_CurrentColumnIdentifiers);
					_ListView.Loaded -= onLoaded;
				};

				_ListView.Loaded += onLoaded;
			}

			# endregion
		}


		// Using the current ListViewColumnOrdering instance identifier, re set the column to the default ones. 

		public void RestoreDefaultSettings()
		{
			# region if <_ListView.IsLoaded> {<content of the action..>}, else {<same content within an anonymous event delegate...>}

			// Same deferral as RestoreFromSettings, applied to the default order.
			bool isLoaded = _ListView.IsLoaded;

			if (isLoaded)
			{
				SetColumnIdentifers(DefaultColumnIdentifiers);
			}
			else
			{
				RoutedEventHandler onLoaded = null;

				onLoaded = delegate(object o, RoutedEventArgs e)
				{
					SetColumnIdentifers(DefaultColumnIdentifiers);
					_ListView.Loaded -= onLoaded;
				};

				_ListView.Loaded += onLoaded;
			}

			# endregion
		}


		// Set the current ListViewColumnOrdering instance identifier to given column identifiers

		public void SetColumnIdentifers(List<string> columnIdentifiers)
		{
			// Validation..

			if (columnIdentifiers == null || columnIdentifiers.Count == 0)
				return;

			// Removing all columns and adding them in the desired order...

			int i = _GridView.Columns.Count;

			// Removing each columns one by one..
			while (i-- > 0)
				_GridView.Columns.RemoveAt(0);

			// Rebuilding fires Remove and Add notifications, never Move, so
			// _ListViewGridViewColumns_CollectionChanged does not record these changes.
			// Identifiers with no matching column are skipped here.
			GridViewColumn columnItem;

			// Adding all columns in the given order
			foreach (string identifier in columnIdentifiers)
			{
				// List view cannot contain two columns with the same identifier...

				if ((columnItem = _AllColumns.GetColumnWithIdentifier(identifier)) != null)
					_GridView.Columns.Add(columnItem);
			}

			// <columnIdentifiers> might be the current list itself, so work on a copy...
			columnIdentifiers = columnIdentifiers.ToList();

			// Update the memory object...
			_CurrentColumnIdentifiers.Clear();
			// The list is stored exactly as given, including identifiers that matched no column.
			_CurrentColumnIdentifiers.AddRange(columnIdentifiers);

			// Saves the new columns order in the user settings.
			_SaveToSettings();
		}


		// Adds a column back to this instance using the column's identfier 

		public void AddColumnWithIdentifier(string identifier)
		{
			// Test that the columns exists in _AllColumns and doenst exists in _CurrentColumnIdentifiers...
			if (_AllColumns.Identifers.Contains(identifier) && !_CurrentColumnIdentifiers.Contains(identifier))
			{
				// Add this columns identifier at the end of _CurrentColumnIdentifiers
				List<string> newColumnsIdentifer = _CurrentColumnIdentifiers.ToList();
				// A column shown again always goes last, whatever its position in the default
				// order.
				newColumnsIdentifer.Add(identifier);

				// Set all columns with the new columns identifiers...
				SetColumnIdentifers(newColumnsIdentifer);
			}
		}


		// Removes a column from this instance using the column's identfier 

		public void RemoveColumnWithIdentifier(string identifier)
		{
			// Test that the columns exists in _AllColumns and exists in _CurrentColumnIdentifiers...
			if (_AllColumns.Identifers.Contains(identifier) && _CurrentColumnIdentifiers.Contains(identifier))
			{
				// Remove this columns identifier from a copy of _CurrentColumnIdentifiers
				List<string> newColumnsIdentifer = _CurrentColumnIdentifiers.ToList();
				// Removing the only visible column leaves an empty list. SetColumnIdentifers
				// ignores an empty list, so that column stays.
				newColumnsIdentifer.Remove(identifier);

				// Set all columns with the new columns identifiers...
				SetColumnIdentifers(newColumnsIdentifer);
			}
		}

		#endregion



		// Listening to GridView's Columns' CollectionChanged event
		private void _ListViewGridViewColumns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// The only action that changes the column's order is "Move" contrary to what you would'nt expect when reordering columns..
			if (e.Action == NotifyCollectionChangedAction.Move)
			{
				// Do nothing if selected ListViewColumnOrdering is null
				IList selectedColumnIdentifiers;
				if ((selectedColumnIdentifiers = _CurrentColumnIdentifiers) == null)
					return;

				// If this version was the only one triggering the event.. leave right now..
				if (e.OldStartingIndex == e.NewStartingIndex)
					return;


				// If <_ListView> is a compatibility mode, check witch version of the listview has actually been modified
				// if its not the modified one, return
				var versionSelector = _ListViewsVersionSelector[_ListView];
				// With a selector set, only the instance whose identifier it returns records the
				// move. The entry always exists because the constructor adds it.
				if(versionSelector != null && versionSelector(_ListView) != _Identifier)
					return;


				// Moving the column in the identifiers array
				string _id = (string)selectedColumnIdentifiers[e.OldStartingIndex];
				// The event indices are positions in the visible columns, so the stored list must
				// mirror them one to one. Example: [Name,Size,Date] with Date dragged to the front
				// gives Old=2, New=0 and the result [Date,Name,Size].
				selectedColumnIdentifiers.RemoveAt(e.OldStartingIndex);
				selectedColumnIdentifiers.Insert(e.NewStartingIndex, _id);

				// Saving the new column order
				_SaveToSettings();
			}
		}


		// Test if identifier contains any denied character
		private static bool _IdentifierContainsDeniedCharacters(string identifier)
		{
			// Each separator is matched as a substring anywhere in the identifier.
			foreach (string c in DeniedCharacters)
			if (identifier.Contains(c))
				return true;

			return false;
		}


#pragma warning disable 0169

		// Serializing the dictionary to the user settings...
		static void _SaveToSettings()
		{
			// Serializing the dictionary
			int i = 0;
			// i counts the written entries so "|" goes between lists but not after the last one.
			// Example: A→[x,y] and B→[z] gives "A:x,y|B:z".
			int listCount = _UserListViewsColumnOrdering.Count;

			// This only assigns the setting. Nothing here calls Save on the settings.
			string serialized = "";

			foreach (var kvPair in _UserListViewsColumnOrdering)
				serialized += kvPair.Key + ":" + kvPair.Value.Join(",") + ((i = i + 1) < listCount ? "|" : "");

			// Setting the settings value...
			Properties.Settings.Default.listViewColumnsOrdering = serialized;
		}


		// Restoring the dictionary from user settings...
		static Dictionary<string, List<string>> _RestoreFromSettings()
		{
			Dictionary<string, List<string>> restoredDictionary = new Dictionary<string, List<string>>();

			var serialized = Properties.Settings.Default.listViewColumnsOrdering as string;

			// If the setting as not been defined yet.. retaurn an empty dictionary.
			// If this string is empty,  it will lead to itnvalid casts below.. so we handle now..
			if (serialized == null || serialized == "")
				return restoredDictionary;

			// Any exception discards every stored ordering, not just the bad entry.
			try
			{
				// Removing white spaces to make deserilization easier..
				string[] listsString = serialized.Replace(" ", "").Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

				string[] keyValue;
				string[] columns;

				foreach (var dicString in listsString)
				{
					// An entry with no key or no columns yields fewer than two parts and is
					// skipped. Any parts after the second are ignored.
					keyValue = dicString.Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);

					if (keyValue == null || keyValue.Length < 2)
						continue;

					columns = keyValue[1].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

					if (columns == null || columns.Length < 1)
						continue;

					// If a key appears twice, the later entry wins.
					restoredDictionary[keyValue[0]] = columns.ToList();
				}
			}

			// If anything goes wrong with the deserilization, return an empty dictionary..
			catch
			{
				return new Dictionary<string, List<string>>();
			}

			return restoredDictionary;
		}


		// Private class used as a dictionary to organize GridViewColumns by DiskAid custom identifier...

		private class GridViewColumnCollection
		{
			Dictionary<string, GridViewColumn> ColumnByIdentifier = new Dictionary<string, GridViewColumn>();

			public void Add(GridViewColumn column)
			{
				ColumnByIdentifier[(column.Header as GridViewColumnHeader).Tag as string] = column;
			}

			/// <summary>
			/// Returns a new list on each call, so callers can change it freely.
			/// </summary>
			public List<string> Identifers { get { return new List<string>(ColumnByIdentifier.Keys); } }

			public GridViewColumn GetColumnWithIdentifier(string identifier)
			{
				// Returns null for an unknown identifier. Callers use that to skip it.
				return ColumnByIdentifier.ContainsKey(identifier) ? ColumnByIdentifier[identifier] : null;
			}
		}
	}
}
