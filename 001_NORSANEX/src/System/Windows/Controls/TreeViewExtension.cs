using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using System.Collections.Generic;
using System.Reflection;
using NORSANEX;
using System.Windows.Controls.Primitives; // ReSharper disable InconsistentNaming

namespace System.Windows.Controls
{
	/// <summary>
	/// Searches, expands and selects TreeView items, both by data item and by generated container.
	/// </summary>
	public static class TreeViewExtension
	{
		/// <summary>
		/// Expands the element(s) donwstream in the TreeView(s) to the point where item is located.
		/// </summary>
		/// <param name="item">The item to be found and selected in the tree view.</param>
		public static void SelectItem(this TreeView source, object item)
		{
			SelectItem(source, item, null, null);
		}

        /// <summary>
        /// Expands the element(s) donwstream in the TreeView(s) to the point where item is located.
        /// In case the item is not found, itemsPredicate will be used on each TreeViewItem as a predicate (bool); (x => x.Header == item)
        /// </summary>
		/// <param name="item">The item to be found and selected in the tree view.</param>
		/// <param name="itemsPredicate">The predicate to use if the item is not found.</param>
		public static void SelectItem(this TreeView source, object item, Func<object, bool> itemsPredicate)
		{
			SelectItem(source, item, itemsPredicate, null);
		}

		/// <summary>
		/// Expands the element(s) donwstream in the TreeView(s) to the point where item is located.
		/// </summary>
		/// <param name="item">The item to be found and selected in the tree view.</param>
		/// <param name="onSelect">Action triggered on the parent of item once the item has been selected.</param>
		public static void SelectItem(this TreeView source, object item, Action<ItemsControl> onSelect)
		{
			ExpandAndSelectItem(source, item, null, onSelect);
		}

		/// <summary>
		/// Expands the element(s) donwstream in the TreeView(s) to the point where item is located.
		/// </summary>
		/// <param name="item">The item to be found and selected in the tree view.</param>
		/// <param name="itemsPredicate">The predicate to use if the item is not found.</param>
		/// <param name="onSelect">Action triggered on the parent of item once the item has been selected.
		/// In case the item is not found, itemsPredicate will be used on each TreeViewItem as a predicate (bool); (x => x.Header == item)
		/// </param>
		public static void SelectItem(this TreeView source, object item, Func<object, bool> itemsPredicate, Action<ItemsControl> onSelect)
		{
			ExpandAndSelectItem(source, item, itemsPredicate, onSelect);
		}

		/// <summary>
		/// EX:
		///		source.TreeViewItemMatchingHeader("header");
		///		source.TreeViewItemMatchingHeader(new TreeViewHeader(...));
		/// </summary>
		public static TreeViewItem TreeViewItemMatchingHeader<T>(this TreeView source, T header) where T : class
		{
			// Finds the first TreeViewItem in visual order whose header is the same reference as
			// header; only realized containers are visible to this search.
			return source.GetVisualChildOfType<TreeViewItem>(t => t != null && t.Header as T == header);
		}

		public static TreeViewItem SelectedTreeViewItem(this TreeView source)
		{
			// Covers trees filled directly with TreeViewItem objects as well as data-bound trees.
			if(source.SelectedItem is TreeViewItem) return source.SelectedItem as TreeViewItem;
			else return source.GetVisualChildOfType<TreeViewItem>(t => t != null && t.Header == source.SelectedItem);
		}

		#region UNTESTED!

		public static void SelectItemMatchingHeaderPath<T>(this TreeView source, List<T> headerPath) where T : class
		{
			// Each header is searched across the whole tree, not below the previous match. A
			// missing first header is skipped; a later miss ends the walk.
			for(int i = 0; i < headerPath.Count; i++)
			{
				TreeViewItem item;

				if( (item = source.TreeViewItemMatchingHeader(headerPath[i])) != null)
				{
					item.IsExpanded = true;

					if(i == headerPath.Count - 1) item.IsSelected = true;

				} else if(i != 0) break;
			}
		}

		public static void UnselectAll(this TreeView source)
		{
			object item = source.SelectedItem;

			if(item != null)
			{
				TreeViewItem treeViewItem;
				// Only finds the container when the selected item is also the header object.
				if((treeViewItem = source.TreeViewItemMatchingHeader(item)) != null)
					treeViewItem.IsSelected = false;
			}
		}

		private static bool ExpandAndSelectItem(ItemsControl parentContainer, object item)
		{
			return ExpandAndSelectItem(parentContainer, item, null, null);
		}

		private static bool ExpandAndSelectItem(ItemsControl parentContainer, object item, Func<object, bool> itemsPredicate)
		{
			return ExpandAndSelectItem(parentContainer, item, itemsPredicate, null);
		}

		private static bool ExpandAndSelectItem(ItemsControl parentContainer, object item, Action<ItemsControl> onSelect)
		{
			return ExpandAndSelectItem(parentContainer, item, null, onSelect);
		}

		/// <summary>
		/// Breadth first per level: every direct child is tested before any is expanded. Returns
		/// true when a match was selected synchronously.
		/// </summary>
		private static bool ExpandAndSelectItem(ItemsControl parent, object item, Func<object, bool> itemsPredicate, Action<ItemsControl> onSelect)
		{
			foreach(object obj in parent.Items)
			{
				var container = parent.ItemContainerGenerator.ContainerFromItem(obj) as TreeViewItem;

				if(container != null)
				{
					// With a predicate the predicate alone decides; without one the item must be
					// the same object reference.
					if(itemsPredicate == null || itemsPredicate(obj))
						if(itemsPredicate != null || item == obj)
						{
							try
							{
								// The non-public Select(true) is tried first; when reflection
								// fails, selection, scroll and focus are set by hand.
								MethodInfo selectedMethod = typeof(TreeViewItem).GetMethod("Select", BindingFlags.Instance | BindingFlags.NonPublic);
								selectedMethod.Invoke(container, new object[] { true });
							} catch
							{
								container.IsSelected = true;
								container.BringIntoView();
								container.Focus();
							}

							if(onSelect != null) onSelect(container);

							return true;
						}
				}
			}

			foreach(object obj in parent.Items)
			{
				EventHandler handler = null;

				TreeViewItem container = parent.ItemContainerGenerator.ContainerFromItem(obj) as TreeViewItem;

				// Only items with children are expanded to look inside.
				if(container != null && container.Items.Count > 0)
				{
					bool wasExpanded = container.IsExpanded;
					container.IsExpanded = true;

					// Children of a freshly expanded item may not have containers yet, so the
					// search resumes when generation finishes. That branch cannot report success,
					// so the loop goes on to the next sibling.
					if(container.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated)
					{
						handler = (o, e) =>
						{
							if(container.ItemContainerGenerator.Status == GeneratorStatus.ContainersGenerated)
							{
								// A deferred search that finds nothing collapses the item, even if
								// it was expanded before.
								if(!ExpandAndSelectItem(container, item, itemsPredicate, onSelect))
									container.IsExpanded = false;

								// The handler removes itself so it runs the search only once.
								container.ItemContainerGenerator.StatusChanged -= handler;
							}
						};

						container.ItemContainerGenerator.StatusChanged += handler;

					} else if(!ExpandAndSelectItem(container, item, itemsPredicate, onSelect))
						container.IsExpanded = wasExpanded;
					else
						return true;
				}
			}

			return false;
		}
		#endregion
	}
}
