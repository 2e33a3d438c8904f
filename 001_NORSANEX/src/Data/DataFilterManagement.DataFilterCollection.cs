/*
 * Runs one filtering pass of UnfilteredData through an ordered list of DataFilter stages.
 * UpdateDataFilters fires the will-update callback and calls UpdateWillStart on every filter. It
 * then offers each object to every filter in list order, and finishes with UpdateDidEnd and the
 * did-update callback. A filter with a PreviousFilter only sees an object when that filter
 * accepted the same object earlier in the same inner loop. A previous filter must therefore come
 * before its follower in the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using NORSANEX.Debugging;

namespace NORSANEX.Data
{
	public class DataFilterCollection {
		private List<DataFilter>		_DataFilters;


		public IList					UnfilteredData						{ get; set; }

		public Action<DataFilterCollection>	DataFilterCollectionWillUpdateFilters { get; set; }
		public Action<DataFilterCollection>	DataFilterCollectionDidUpdateFilters  { get; set; }


		public DataFilterCollection() {
			_DataFilters			= new List<DataFilter>();
		}

		public DataFilterCollection(IList unfilteredData) : this() {
			// A null list is replaced by an empty list, so UpdateDataFilters runs over no objects
			// instead of returning early.
			UnfilteredData			= (unfilteredData != null ? unfilteredData : new List<DataFilter>());
		}

		public void AddDataFilter(DataFilter dataFilter) {
			_DataFilters.Add(dataFilter);
			dataFilter.Collection			= this;
		}

		/// <summary>
		/// Unlike AddDataFilter, this does not set the filter's Collection.
		/// </summary>
		public void InsertDataFilter(DataFilter dataFilter, uint index) {
			_DataFilters.Insert((int) index, dataFilter);
		}

		public DataFilter DataFilterWithIdentifier(string identifier) {
			foreach(DataFilter f in _DataFilters) {
				if(f.Identifier == identifier) {
					return f;
				}
			}
			Obbevik.Warning("Could not found a dataFilter with the identifier: " + identifier);
			return null;
		}

		public void RemoveDataFilterAtIndex(uint index) {
			DataFilter dataFilter				= _DataFilters.ElementAt((int) index);
			dataFilter.Collection				= null;
			_DataFilters.RemoveAt((int) index);
		}

		public void RemoveAllFilters() {
			_DataFilters.Clear();
		}


		public void UpdateDataFilters() {
			// Without data no callbacks fire, and the filters keep their previous contents.
			if(UnfilteredData == null) {
				return ;
			}

			// Notify Will Start
			if(DataFilterCollectionWillUpdateFilters != null) {
				DataFilterCollectionWillUpdateFilters(this);
			}

			// Prepare Filters
			foreach(DataFilter dataFilter in _DataFilters) {
				dataFilter.UpdateWillStart();
			}

			// Fill Filters
			foreach(object uf in UnfilteredData) {
				foreach(DataFilter dataFilter in _DataFilters) {
					DataFilter previousFilter		= dataFilter.PreviousFilter;
					// Skips the object when the chained filter did not take it.
					if(previousFilter != null && previousFilter.ObjectAdded == false) {
						continue;
					}

					// Criteria are read left to right with no precedence. An AND criterion that
					// fails, or an OR criterion that passes, ends the loop, and the last evaluated
					// result decides. Example: A(AND) passes, B(OR) fails, C passes gives true.
					// With no enabled criteria the object is added.
					bool			shouldAddObject	= true;
					if(dataFilter.FilterCriteriasEnabled == true) {
						foreach(DataFilterCriteria filterCriteria in dataFilter.FilterCriterias) {
							if(filterCriteria.Enabled == false) {
								continue;
							}
							shouldAddObject					= filterCriteria.ObjectMatches(uf);

							if(filterCriteria.LogicalOperator == DataFilterCriteriaCompoundOperator.LogicalAND) {
								if(shouldAddObject == true) {
									continue;
								}
								break;
							}
							else {
								if(shouldAddObject == true) {
									break;
								}
							}
						}
					}
					if(shouldAddObject == true) {
						dataFilter.AddObject(uf);
					}
				}

				// Resets the flag per object, so accepting one item does not let the next one
				// through a chained filter.
				foreach(DataFilter dataFilter in _DataFilters) {
					DataFilter previousFilter		= dataFilter.PreviousFilter;
					if(previousFilter != null) {
						previousFilter.ObjectAdded		= false;
					}
				}
			}

			// Notify Done
			foreach(DataFilter dataFilter in _DataFilters) {
				dataFilter.UpdateDidEnd();
			}
			if(DataFilterCollectionDidUpdateFilters != null) {
				DataFilterCollectionDidUpdateFilters(this);
			}
		}


	}
}
