/*
 * Generic filter stage that collects accepted objects of type T into FilteredData, optionally
 * keeping only the first object for each distinct key value. DataFilterCollection calls
 * UpdateWillStart, then AddObject for each passing object, then UpdateDidEnd. The reset clears
 * both the results and the duplicate cache and forwards the pass start to every criterion. The end
 * of the pass is forwarded the same way, and the callbacks fire around and during the pass.
 */
using NORSANEX.Debugging;
using System;
using System.Collections.Generic;

namespace NORSANEX.Data.Generic
{
	public class DataFilter<T> : DataFilter where T : class {
		public List<T>								FilteredData				{ get; protected set; }
		public Func<T, object>						NoDuplicateValueGetter		{ get; set; }
		public Action<DataFilter<T>, T>				DataFilterDidAddObject		{ get; set; }
		public Action<DataFilter<T>>				DataFilterWillUpdateFilteredData { get; set; }
		public Action<DataFilter<T>>				DataFilterDidUpdateFilteredData  { get; set; }

		public DataFilter() : base() {
			FilteredData			= new List<T>();
		}
		public DataFilter(DataFilter previousFilter) : this() {
			PreviousFilter			= previousFilter;
		}
		public DataFilter(string noDuplicateKeyPath) : this() {
			NoDuplicateKeyPath		= noDuplicateKeyPath;
		}

		public DataFilter(Func<T, object> noDuplicateVauleGetter) : this() {
			NoDuplicateValueGetter	= noDuplicateVauleGetter;
		}

		public DataFilter(DataFilter previousFilter, string noDuplicateKeyPath) : this() {
			PreviousFilter			= previousFilter;
			NoDuplicateKeyPath		= noDuplicateKeyPath;
		}
		public DataFilter(DataFilter previousFilter, Func<T, object> noDuplicateVauleGetter) : this() {
			PreviousFilter			= previousFilter;
			NoDuplicateValueGetter	= noDuplicateVauleGetter;
		}

		/// <summary>
		/// Objects of another type go to Obbevik.Warning and are dropped without setting
		/// ObjectAdded.
		/// </summary>
		public override void AddObject(object obj) {
			if(!(obj is T)) {
				Obbevik.Warning("Object is not of type: " + typeof(T) + "\nObject type          : " + (obj != null ? obj.GetType().ToString() : "null"));
				return ;
			}
			AddObject(obj as T);
		}

		public void AddObject(T obj) {
			// The getter takes priority over NoDuplicateKeyPath. Each new value is compared with
			// every stored one. Example: keys 3, 5, 3 keep only the first two objects.
			if(NoDuplicateValueGetter != null) {
				object fieldValue					= NoDuplicateValueGetter(obj);
				foreach(object fv in _NoDuplicateValuesCache) {
					if(fieldValue.CompareTo(fv) == 0) {
						return ;
					}
				}
				_NoDuplicateValuesCache.Add(fieldValue);
			}
			else if(NoDuplicateKeyPath != null) {
				object fieldValue					= obj.ValueForKeyPath(NoDuplicateKeyPath);
				foreach(object fv in _NoDuplicateValuesCache) {
					if(fieldValue.CompareTo(fv) == 0) {
						return ;
					}
				}
				_NoDuplicateValuesCache.Add(fieldValue);
			}

			// ObjectAdded is set only after the duplicate check, so a chained filter does not see
			// duplicates that were dropped.
			FilteredData.Add(obj);
			if(DataFilterDidAddObject != null) {
				DataFilterDidAddObject(this, obj);
			}
			ObjectAdded						= true;
		}

		/// <summary>
		/// Leaves the duplicate cache untouched; UpdateWillStart clears both.
		/// </summary>
		public override void RemoveAllObjects() {
			FilteredData.Clear();
		}


		public override void UpdateWillStart() {
			FilteredData.Clear();
			_NoDuplicateValuesCache.Clear();

			foreach(DataFilterCriteria criteria in FilterCriterias) {
				criteria.UpdateWillStart();
			}
			if(DataFilterWillUpdateFilteredData != null) {
				DataFilterWillUpdateFilteredData(this);
			}
		}

		public override void UpdateDidEnd() {
			foreach(DataFilterCriteria criteria in FilterCriterias) {
				criteria.UpdateDidEnd();
			}
			if(DataFilterDidUpdateFilteredData != null) {
				DataFilterDidUpdateFilteredData(this);
			}
		}

	}
}
