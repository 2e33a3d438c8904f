/*
 * Chains named SortDescriptor objects into one IComparer. Descriptors are kept both in a
 * name-keyed dictionary for lookup and in a list whose order sets their priority. Compare asks
 * each descriptor in list order and returns the first non-zero result, so later descriptors only
 * break ties. The add, remove and move methods keep the dictionary and the list holding the same
 * descriptors. SelectDescriptor promotes a descriptor that is not first; selecting the first one
 * again flips its direction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using NORSANEX.Debugging;

namespace NORSANEX.Data
{
	public abstract class MultiSortDescriptor : IComparer {
		/// <summary>
		/// Name lookup with unique keys; AddDescriptor refuses a second descriptor with the same
		/// name.
		/// </summary>
		private Dictionary<string, SortDescriptor>	_DescriptorsByNames		= new Dictionary<string, SortDescriptor>();
		/// <summary>
		/// Priority order: index 0 is consulted first by Compare.
		/// </summary>
		private List<SortDescriptor>				_DescriptorsList		= new List<SortDescriptor>();

		public int DescriptorsCount {
			get {
				return _DescriptorsList.Count;
			}
		}

		/// <summary>
		/// An unknown name yields null instead of throwing.
		/// </summary>
		public SortDescriptor this[string descriptorName] {
			get {
				if(!_DescriptorsByNames.ContainsKey(descriptorName)) {
					return null;
				}
				return _DescriptorsByNames[descriptorName];
			}
		}

		/// <summary>
		/// An index at or past DescriptorsCount yields null.
		/// </summary>
		public SortDescriptor this[int descriptorIndex] {
			get {
				if(descriptorIndex < _DescriptorsList.Count) {
					return _DescriptorsList[descriptorIndex];
				}
				return null;
			}
		}

		/// <summary>
		/// Example: with descriptors A then B, if A returns 0 for two rows and B returns -1, the
		/// result is -1. With no descriptors, 0 is returned and all objects compare equal.
		/// </summary>
		public int Compare(object obj1, object obj2) {
			int	comparison				= 0;
			foreach(SortDescriptor descriptor in _DescriptorsList) {
				if((comparison = descriptor.Compare(obj1, obj2)) != 0) {
					return comparison;
				}
			}
			return comparison;
		}

		#region Managing Sort Descriptors
		/// <summary>
		/// A duplicate name is passed to Obbevik.Error and ignored, so the first descriptor with
		/// that name stays in place.
		/// </summary>
		public void AddDescriptor(SortDescriptor comparisonDescriptor) {
			string	descriptorName					= comparisonDescriptor.Name;
			if(_DescriptorsByNames.ContainsKey(descriptorName)) {
				Obbevik.Error("Descriptor '" + descriptorName + "' already exists.");
				return ;
			}
			_DescriptorsByNames[descriptorName]		= comparisonDescriptor;
			_DescriptorsList.Add(comparisonDescriptor);
		}

		public void AddDescriptor(SortDescriptor[] comparisonDescriptors) {
			foreach(SortDescriptor descriptor in comparisonDescriptors) {
				AddDescriptor(descriptor);
			}
		}
		public void RemoveDescriptor(SortDescriptor comparisonDescriptor) {
			if(comparisonDescriptor == null) {
				Obbevik.Warning("Descriptor is null...");
				return ;
			}
			RemoveDescriptor(comparisonDescriptor.Name);
		}

		public void RemoveDescriptor(string name) {
			if(!_DescriptorsByNames.ContainsKey(name)) {
				Obbevik.Warning("Descriptor '" + name + "' does not exist.");
				return ;
			}
			// Removes the instance stored under the name, so this works even when the caller's
			// descriptor is a different object with the same name.
			_DescriptorsList.Remove(_DescriptorsByNames[name]);
			_DescriptorsByNames.Remove(name);
		}

		public void MoveDescriptorFront(SortDescriptor comparisonDescriptor) {
			if(comparisonDescriptor == null) {
				Obbevik.Warning("Descriptor is null...");
				return ;
			}
			MoveDescriptorFront(comparisonDescriptor.Name);
		}

		public void MoveDescriptorFront(string name) {
			if(name == null) {
				Obbevik.Warning("Descriptor name is null...");
				return ;
			}
			if(!_DescriptorsByNames.ContainsKey(name)) {
				Obbevik.Warning("Descriptor '" + name + "' does not exist.");
				return ;
			}

			// Removing before inserting at 0 keeps a single entry for the descriptor, and the
			// others keep their relative order. Example: A,B,C with C moved gives C,A,B.
			_DescriptorsList.Remove(_DescriptorsByNames[name]);
			_DescriptorsList.Insert(0, _DescriptorsByNames[name]);
		}

		public void SelectDescriptor(SortDescriptor comparisonDescriptor) {
			if(comparisonDescriptor == null) {
				Obbevik.Warning("Descriptor is null...");
				return ;
			}
			SelectDescriptor(comparisonDescriptor.Name);
		}

		public void SelectDescriptor(string name) {
			if(name == null) {
				Obbevik.Warning("Descriptor name is null...");
				return ;
			}
			if(!_DescriptorsByNames.ContainsKey(name)) {
				Obbevik.Warning("Descriptor '" + name + "' does not exist.");
				return ;
			}

			// Only a descriptor already at index 0 has its direction inverted. Otherwise the first
			// call just promotes it, and a second call is needed to flip it.
			if(_DescriptorsList.IndexOf(_DescriptorsByNames[name]) != 0) {
				MoveDescriptorFront(name);
				return ;
			}

			_DescriptorsByNames[name].InvertDirection();
		}
		#endregion
	}
}
