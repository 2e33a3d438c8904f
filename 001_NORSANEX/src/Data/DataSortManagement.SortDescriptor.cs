/*
 * Base for a single named comparison whose direction can be flipped; MultiSortDescriptor calls
 * Compare and InvertDirection. Applying Direction to the result is left to each subclass's
 * Compare.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using NORSANEX.Debugging;

namespace NORSANEX.Data
{
	public abstract class SortDescriptor : IComparer {
		public string						Name							{ get; protected set; }
		public ListSortDirection			Direction						{ get; set; }

		public abstract int Compare(object obj1, object obj2);

		public virtual bool IsAscending() {
			return Direction == ListSortDirection.Ascending;
		}

		public virtual void InvertDirection() {
			Direction							= (Direction == ListSortDirection.Ascending
				? ListSortDirection.Descending
				: ListSortDirection.Ascending);
		}
	}
}
