/*
 * Adds shortcuts for building SortDescriptor<T> instances by name. A descriptor can be built with
 * a custom comparer and starting direction, or as a default built from a property name.
 */
using System;
using System.ComponentModel;

using NORSANEX.Debugging;

namespace NORSANEX.Data.Generic
{
	public class MultiSortDescriptor<T> : MultiSortDescriptor {
		public void AddDescriptor(string name, Func<T, T, SortDescriptor, int> comparer,
			ListSortDirection initialDirection = ListSortDirection.Ascending) {
			AddDescriptor(new SortDescriptor<T>(name, comparer) { Direction = initialDirection });
		}

		public void AddDefaultDescriptor(string descriptorName, string propertyName = null) {
			AddDescriptor(new SortDescriptor<T>(descriptorName, propertyName));
		}

		/// <summary>
		/// Property names pair with descriptor names by index, and missing entries pass null.
		/// Example: names A,B,C with properties x,y gives A/x, B/y, C/null.
		/// </summary>
		public void AddDefaultDescriptor(string[] descriptorNames, string[] propertyNames = null) {
			for(int i = 0; i < descriptorNames.Length; ++i) {
				if(propertyNames != null && i < propertyNames.Length) {
					AddDefaultDescriptor(descriptorNames[i], propertyNames[i]);
				}
				else {
					AddDefaultDescriptor(descriptorNames[i]);
				}
			}
		}
	}
}
