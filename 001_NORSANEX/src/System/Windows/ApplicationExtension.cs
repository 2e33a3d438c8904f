namespace System.Windows { 
    using NORSANEX.Debugging;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class ApplicationExtension
    {
        /// <summary>
        /// Evaluate if a windows of a specific type is open
        /// </summary>
        /// <typeparam name="T">Window type to lookup in the application's windows collection</typeparam>
        /// <param name="source">The Application object</param>
        /// <returns>Return true if the windows collection contains a window of the type T</returns>
        public static bool IsWindowOpen<T>(this Application source, string name = null) where T : Window
        {
            // A null Application is logged and treated as "no window open" instead of throwing.
            if (source == null)
            {
                Obbevik.Error("source is null...");
                return false;
            }

            if (!string.IsNullOrEmpty(name))
            {
                // The name comparison uses string.Equals, so it is ordinal and case sensitive. A
                // window whose Name is empty never matches a non-empty name.
                return source.Windows.OfType<T>().Any(w => w.Name.Equals(name));
            }

            // An empty or null name matches any open window of type T, including subclasses,
            // because OfType<T> is used.
            return source.Windows.OfType<T>().Any();
        }
    }
}
namespace System.Windows.Controls {
    using NORSANEX.Debugging;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using NORSANEX.Extensions;

    public static class ListBoxExtension
    {
        /// <summary>
        /// With items null, every selected item is deselected. Otherwise only the given items are
        /// removed, and items that are not selected are ignored.
        /// </summary>
        public static void DeselectItems(this ListBox source, IList items = null)
        {
            // A snapshot is taken first, because removing entries from SelectedItems while
            // enumerating that same collection would throw for modifying it during enumeration.
            List<Object> removeItems = (items ?? source.SelectedItems).ToList<object>();
            foreach (object item in removeItems)
			{
                source.SelectedItems.Remove(item);
			}
        }

        /// <summary>
        /// IndexOf returns the first match, so when an item appears more than once the range is
        /// anchored at its earliest position.
        /// </summary>
        public static void SelectItemsFromTo<T>(this ListBox source, T startItem, T endItem)
        {
            int startIndex = source.Items.IndexOf(startItem);
            int endIndex = source.Items.IndexOf(endItem);

            // Returning before SelectItemsInRange leaves the current selection untouched when
            // either item is missing.
            if (startIndex < 0)
            {
                Obbevik.Warning("The list does not contain the 'startItem': " + startItem);
                return;
            }

            if (endIndex < 0)
            {
                Obbevik.Warning("The list does not contain the 'endItem': " + endItem);
                return;
            }

            SelectItemsInRange(source, startIndex, endIndex);
        }

        /// <summary>
        /// Selects the inclusive range between the two indexes in either direction. For example,
        /// start 2 and end 5 adds items 2, 3, 4 and 5, while start 5 and end 2 adds 5, 4, 3 and 2
        /// in that order.
        /// </summary>
        public static void SelectItemsInRange(this ListBox source, int startIndex, int endIndex)
        {
            int max = source.Items.Count;
            // The selection is cleared before validation, so an out-of-range request leaves
            // nothing selected rather than the previous selection.
            source.UnselectAll();

            if (startIndex < 0 || startIndex >= max || endIndex < 0 || endIndex >= max)
            {
                // On an empty list, max - 1 is -1, so the message shows the range as (0--1).
                Obbevik.Warning("startIndex and endIndex must both be in the range of the items in the list: (0-" + (max - 1) + ")");
                return;
            }

            // Equal indexes select that single item.
            if (startIndex == endIndex)
            {
                source.SelectedItems.Add(source.Items[startIndex]);
                return;
            }
            else if (startIndex < endIndex)
            {
                // Selecting items upwards (from low index to high index)

                for (int i = startIndex; i <= endIndex; i++)
                {
                    // Items are added one at a time to SelectedItems, so each addition raises its
                    // own change notification.
                    source.SelectedItems.Add(source.Items[i]);
                }
            }
            else // (startIndex > endIndex)
            {
                // "Selecting items downwards (from high index to low index)"
                for (int i = startIndex; i >= endIndex; i--)
                {
                    source.SelectedItems.Add(source.Items[i]);
                }
            }
        }
    }
}
