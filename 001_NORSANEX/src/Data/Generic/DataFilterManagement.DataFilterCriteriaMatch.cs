/*
 * Three criteria that compare a value read from each object against a target.
 * DataFilterCriteriaMatch gets a three-way result either from ValueComparer or by comparing the
 * getter or key-path value with ValueToTest. It reduces that result to -1, 0 or 1 and maps it
 * through Operator. DataFilterCriteriaMatchSelection reuses that test against selected objects:
 * UpdateWillStart reads their values into a cache, and ObjectMatches tries each cached value as
 * ValueToTest until one passes. DataFilterCriteriaMatchText applies the same operator mapping to
 * strings, using culture-aware options chosen through TextOptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;


using NORSANEX.Debugging;

namespace NORSANEX.Data.Generic
{
	public class DataFilterCriteriaMatch<T> : DataFilterCriteria<T> where T : class {
		/// <summary>
		/// The comparer returns 0 only for the same instance and -1 otherwise, so an Equal operator
		/// keeps exactly that object.
		/// </summary>
		public static DataFilterCriteriaMatch<T> CreateObjectMatch(T obj) {
			return new DataFilterCriteriaMatch<T>(
				o => ReferenceEquals(o, obj) ? 0 : -1);
		}

		/// <summary>
		/// Inverse of CreateObjectMatch: 0 for every other instance, 1 for the given one.
		/// </summary>
		public static DataFilterCriteriaMatch<T> CreateDoNotMatchObject(T obj) {
			return new DataFilterCriteriaMatch<T>(
				o => !ReferenceEquals(o, obj) ? 0 : 1);
		}

		public Func<T, int>							ValueComparer				{ get; set; }
		public DataFilterCriteriaMatchOperator		Operator					{ get; set; }

		public DataFilterCriteriaMatch(string keyPathToTest) : base(keyPathToTest) {
		}
		/// <summary>
		/// Passes an empty key path; the comparer takes priority in ObjectMatches, so the path is
		/// not read.
		/// </summary>
		public DataFilterCriteriaMatch(Func<T, int> valueComparer) : base("") {
			ValueComparer				= valueComparer;
		}
		public DataFilterCriteriaMatch(Func<T, object> valueGetter) : base(valueGetter) {
		}


		public override bool ObjectMatches(T obj) {
			int 	comparison;

			// ValueComparer wins over ValueGetter and KeyPathToTest when both are set.
			if(ValueComparer != null) {
				comparison					= ValueComparer(obj);
				// Clamps any magnitude so the switch can test exact values, e.g. 42 becomes 1 and
				// -7 becomes -1.
				comparison					= (comparison < 0 ? -1 : comparison > 0 ? 1 : 0);
			}
			else {
				object fieldValue;
				if(ValueGetter != null) {
					fieldValue					= ValueGetter(obj);
				}
				else {
					fieldValue					= obj.ValueForKeyPath(KeyPathToTest);
				}

				// A missing value skips the operator entirely, and AllowsNull decides.
				if(fieldValue == null) {
					return AllowsNull;
				}
				comparison							= fieldValue.CompareTo(ValueToTest);
			}

			switch(Operator) {
				case DataFilterCriteriaMatchOperator.Equal:			return comparison == 0;
				case DataFilterCriteriaMatchOperator.GreaterThan:	return comparison == -1;
				case DataFilterCriteriaMatchOperator.GreaterOrEqual:return comparison == -1 || comparison == 0;
				case DataFilterCriteriaMatchOperator.LowerThan:		return comparison == 1;
				case DataFilterCriteriaMatchOperator.LowerOrEqual:	return comparison == 1 || comparison == 0;
				case DataFilterCriteriaMatchOperator.NotEqual:		return comparison != 0;
			}
			// Reached for an Operator value not listed above.
			return false;
		}
	}

	/// <summary>
	/// Matches when the object passes the base test against the value of any one selected object.
	/// </summary>
	public class DataFilterCriteriaMatchSelection<T> : DataFilterCriteriaMatch<T> where T : class {
		public List<T>								SelectedObjectsToTest {
														get {
															return _SelectedObjectsToTest;
														}
														set {
															// A null assignment becomes an empty list, so the
															// count checks never see null.
															_SelectedObjectsToTest			= value != null ? value : new List<T>();
														}
													}
		public bool									EmptySelectionAlwaysMatches			{ get; set; }
		/// <summary>
		/// Setting a non-null value is rejected through Obbevik.Error. ObjectMatches sets
		/// base.ValueToTest itself for each cached value.
		/// </summary>
		public override object							ValueToTest					{
														get {
															return base.ValueToTest;
														}
														set {
															if(value != null) {
																Obbevik.Error("It makes no sens to set ValueToTest on a " + GetType() + "\nUse SelectedObjectsToTest.");
															}
														}
													}

		/// <summary>
		/// Values read from the selected objects at the start of a pass, filled in UpdateWillStart
		/// and read in ObjectMatches.
		/// </summary>
		private List<object>						_SelectedObjectValuesCache			= new List<object>();
		private List<T>								_SelectedObjectsToTest				= new List<T>();

		public DataFilterCriteriaMatchSelection(string keyPathToTest) : base(keyPathToTest) {
			EmptySelectionAlwaysMatches				= true;
		}
		/// <summary>
		/// Assigns ValueComparer after base(""), since the base constructor chosen takes a key
		/// path.
		/// </summary>
		public DataFilterCriteriaMatchSelection(Func<T, int> valueComparer) : base("") {
			ValueComparer							= valueComparer;
			EmptySelectionAlwaysMatches				= true;
		}
		public DataFilterCriteriaMatchSelection(Func<T, object> valueGetter) : base(valueGetter) {
			EmptySelectionAlwaysMatches				= true;
		}

		public void AddSelectedObject(T obj) {
			if(obj == null) {
				return ;
			}
			_SelectedObjectsToTest.Add(obj);
		}

		/// <summary>
		/// Nulls are skipped, as are objects found in exlusionList using default equality.
		/// </summary>
		public void AddSelectedObject(T[] objects, T[] exlusionList = null) {
			foreach(T obj in objects) {
				if(obj == null) {
					continue;
				}
				if(exlusionList != null && exlusionList.Contains(obj)) {
					continue;
				}

				_SelectedObjectsToTest.Add(obj);
			}
		}

		public void AddSelectedObject(IList list, IList exlusionList = null) {
			T tObj;
			foreach(object obj in list) {
				// The first item of the wrong type stops the whole loop, so items after it are not
				// added.
				if((tObj = obj as T) == null) {
					Obbevik.Warning("Item is not of type: " + typeof(T) + "\nItem: " + obj);
					return ;
				}
				if(exlusionList != null && exlusionList.Contains(tObj)) {
					continue;
				}
				AddSelectedObject(tObj);
			}
		}

		public void RemoveSelectedObject(T obj) {
			if(obj == null) {
				return ;
			}
			_SelectedObjectsToTest.Remove(obj);
		}

		public void RemoveSelectedObject(T[] objects) {
			foreach(T obj in objects) {
				if(obj == null) {
					continue;
				}
				_SelectedObjectsToTest.Remove(obj);
			}
		}

		public void RemoveSelectedObject(IList list) {
			T tObj;
			foreach(object obj in list) {
				// The first item of the wrong type stops the whole loop, so items after it are not
				// removed.
				if((tObj = obj as T) == null) {
					Obbevik.Warning("Item is not of type: " + typeof(T) + "\nItem: " + obj);
					return ;
				}
				RemoveSelectedObject(tObj);
			}
		}

		public override bool ObjectMatches(T obj) {
			// With the default true, an empty selection lets every object through. Set to false,
			// an empty selection matches nothing.
			if(EmptySelectionAlwaysMatches && _SelectedObjectsToTest.Count == 0) {
				return true;
			}

			bool	matches			= false;

			if(ValueComparer != null) {
				foreach(T objToTest in _SelectedObjectsToTest) {
					if(ValueComparer(obj) == 0) {
						matches				= true;
						break ;
					}
				}
				return matches;
			}

			// Each cached value is written into base.ValueToTest before the base test runs, so
			// afterwards ValueToTest holds the last value tried.
			foreach(object valueToTest in _SelectedObjectValuesCache) {
				base.ValueToTest				= valueToTest;
				if(base.ObjectMatches(obj) == true) {
					matches					= true;
					break ;
				}
			}
			return matches;
		}

		public override void UpdateWillStart() {
			// The cache is cleared first, so an emptied selection no longer matches the values of
			// the previous one.
			_SelectedObjectValuesCache.Clear();
			// No cache is built when a comparer is set, since that path never reads it.
			if(_SelectedObjectsToTest.Count == 0 || ValueComparer != null) {
				return ;
			}

			foreach(T obj in _SelectedObjectsToTest) {
				if(ValueGetter != null) {
					_SelectedObjectValuesCache.Add(ValueGetter(obj));
				}
				else {
					_SelectedObjectValuesCache.Add(obj.ValueForKeyPath(KeyPathToTest));
				}
			}
		}
	}

	public class DataFilterCriteriaMatchText<T> : DataFilterCriteriaMatch<T> where T : class {
		private CompareOptions		_CompareOptions;
		private DataFilterCriteriaMatchTextOption	_TextOptions;

		public bool					AllowsEmpty						{ get; set; }

		public DataFilterCriteriaMatchText(string keyPathToTest) : base(keyPathToTest) {
			AllowsEmpty					= true;
			TextOptions					= DataFilterCriteriaMatchTextOption.NaturalMatch;
		}

		public DataFilterCriteriaMatchText(Func<T, object> valueGetter) : base(valueGetter) {
			AllowsEmpty					= true;
			TextOptions					= DataFilterCriteriaMatchTextOption.NaturalMatch;
		}

		public DataFilterCriteriaMatchTextOption TextOptions
		{
			get
			{
				return _TextOptions;
			}
			set
			{
				_TextOptions		= value;
				// ExactMatch uses an ordinal comparison. Any other value starts from None and adds
				// IgnoreCase and IgnoreNonSpace for the flags that are set.
				_CompareOptions		= CompareOptions.Ordinal;
				if(value != DataFilterCriteriaMatchTextOption.ExactMatch) {
					_CompareOptions			= CompareOptions.None;
					if((value & DataFilterCriteriaMatchTextOption.CaseInsensitiveMatch) != 0) {
						_CompareOptions				|= CompareOptions.IgnoreCase;
					}
					if((value & DataFilterCriteriaMatchTextOption.DiacriticInsensitiveMatch) != 0) {
						_CompareOptions				|= CompareOptions.IgnoreNonSpace;
					}
				}
			}
		}


		public override bool ObjectMatches(T obj) {
			string fieldValue;
			if(ValueGetter != null) {
				fieldValue					= ValueGetter(obj) as string;
			}
			else {
				fieldValue					= obj.ValueForKeyPath(KeyPathToTest) as string;
			}

			if(fieldValue == null) {
				return AllowsNull;
			}
			// Empty text fails only when AllowsEmpty is false; the constructors set it true.
			if(fieldValue.Length == 0 && AllowsEmpty == false) {
				return false;
			}
			// With no target, any non-null text passes.
			if(ValueToTest == null) {
				return true;
			}
			int	comparison					= string.Compare(fieldValue, ValueToTest as string,
				CultureInfo.CurrentCulture, _CompareOptions);
			comparison						= (comparison < 0 ? -1 : comparison > 0 ? 1 : 0);

			switch(Operator) {
				case DataFilterCriteriaMatchOperator.Equal:			return comparison == 0;
				case DataFilterCriteriaMatchOperator.GreaterThan:	return comparison == -1;
				case DataFilterCriteriaMatchOperator.GreaterOrEqual:return comparison == -1 || comparison == 0;
				case DataFilterCriteriaMatchOperator.LowerThan:		return comparison == 1;
				case DataFilterCriteriaMatchOperator.LowerOrEqual:	return comparison == 1 || comparison == 0;
				case DataFilterCriteriaMatchOperator.NotEqual:		return comparison != 0;
			}
			return false;
		}
	}
}
