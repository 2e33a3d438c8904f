/*
 * Base for a filter stage that receives objects one by one from a DataFilterCollection and holds
 * the criteria deciding whether each object is offered to it. A stage can be chained behind a
 * previous filter. Subclasses store the accepted objects and reset between passes through
 * UpdateWillStart and UpdateDidEnd.
 */
using NORSANEX.Debugging;
using System.Collections.Generic;
using System.Linq;

namespace NORSANEX.Data
{
	public abstract class DataFilter {
		public abstract void				AddObject(object obj);
		public abstract void				RemoveAllObjects();
		public abstract void				UpdateWillStart();
		public abstract void				UpdateDidEnd();
		/// <summary>
		/// Values already seen for the no-duplicate key during one pass; subclasses clear and fill
		/// it.
		/// </summary>
		protected List<object>				_NoDuplicateValuesCache  { get; set; }
		public DataFilterCollection			Collection { get; set; }
		public string						Identifier { get; set; }
		public DataFilter					PreviousFilter { get; set; }
		public List<DataFilterCriteria>		FilterCriterias { get; protected set; }
		public bool							FilterCriteriasEnabled { get; set; }
		public string						NoDuplicateKeyPath { get; set; }
		/// <summary>
		/// Set by a subclass when it accepts an object. The collection reads it for a following
		/// chained filter and resets it after each object.
		/// </summary>
		public bool							ObjectAdded { get; set; }

		public DataFilter() {
			_NoDuplicateValuesCache		= new List<object>();
			FilterCriterias				= new List<DataFilterCriteria>();
			FilterCriteriasEnabled		= true;
		}

		public void AddFilterCriteria(DataFilterCriteria filterCriteria) {
			if(filterCriteria == null) {
				Obbevik.Warning("Criteria is null...");
				return ;
			}
			FilterCriterias.Add(filterCriteria);
		}

		/// <summary>
		/// The operator is stored on the previous criterion, which pairs it with the one added
		/// here. Adding to an empty list sets no operator.
		/// </summary>
		public void AddFilterCriteriaCompoundANDWithLast(DataFilterCriteria filterCriteria) {
			if(filterCriteria == null) {
				Obbevik.Warning("Criteria is null...");
				return ;
			}
			if(FilterCriterias.Count > 0) {
				DataFilterCriteria c = FilterCriterias.Last();
				c.LogicalOperator = DataFilterCriteriaCompoundOperator.LogicalAND;
			}
			FilterCriterias.Add(filterCriteria);
		}

		public void AddFilterCriteriaCompoundORWithLast(DataFilterCriteria filterCriteria) {
			if(filterCriteria == null) {
				Obbevik.Warning("Criteria is null...");
				return ;
			}
			if(FilterCriterias.Count > 0) {
				DataFilterCriteria c = FilterCriterias.Last();
				c.LogicalOperator = DataFilterCriteriaCompoundOperator.LogicalOR;
			}
			FilterCriterias.Add(filterCriteria);
		}

		/// <summary>
		/// ElementAt throws for an index past the end.
		/// </summary>
		public DataFilterCriteria FilterCriteriaAtIndex(uint index) {
			return FilterCriterias.ElementAt((int) index);
		}
	}
}
