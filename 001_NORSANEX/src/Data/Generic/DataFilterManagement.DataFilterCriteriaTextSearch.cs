/*
 * Criterion that passes when ValueToTest occurs as a substring of the text read from each object.
 * The comparison uses the current culture and the options selected by TextOptions.
 */
using System;
using System.Globalization;


using NORSANEX.Debugging;

namespace NORSANEX.Data.Generic
{
	public class DataFilterCriteriaTextSearch<T> : DataFilterCriteria<T> where T : class {

		/// <summary>
		/// Bit flags: NaturalMatch is 7, which includes both insensitivity bits, and ExactMatch 0
		/// selects ordinal comparison.
		/// </summary>
		public enum Option {
			ExactMatch					= 0,
			CaseInsensitive				= (1 << 1),
			DiacriticInsensitive		= (1 << 2),
			NaturalMatch				= 7
		}

		private CompareOptions			_CompareOptions;
		private Option					_TextOptions;

		/// <summary>
		/// Not set by the constructors, so it starts false and empty text fails.
		/// </summary>
		public bool						AllowsEmpty						{ get; set; }

		public DataFilterCriteriaTextSearch(string keyPathToTest) : base(keyPathToTest) {
			TextOptions						= Option.NaturalMatch;
		}
		public DataFilterCriteriaTextSearch(Func<T, object> valueGetter) : base(valueGetter) {
			TextOptions						= Option.NaturalMatch;
		}


		public Option TextOptions
		{
			get
			{
				return _TextOptions;
			}
			set
			{
				_TextOptions		= value;
				_CompareOptions		= CompareOptions.Ordinal;
				if(value != Option.ExactMatch) {
					_CompareOptions			= CompareOptions.None;
					if((value & Option.CaseInsensitive) != 0) {
						_CompareOptions				|= CompareOptions.IgnoreCase;
					}
					if((value & Option.DiacriticInsensitive) != 0) {
						_CompareOptions				|= CompareOptions.IgnoreNonSpace;
					}
				}
			}
		}

		public override bool ObjectMatches(T obj) {
			string searchIn;
			if(ValueGetter != null) {
				searchIn					= ValueGetter(obj) as string;
			}
			else {
				searchIn					= obj.ValueForKeyPath(KeyPathToTest) as string;
			}

			if(searchIn == null) {
				return AllowsNull;
			}
			if(searchIn.Length == 0 && AllowsEmpty == false) {
				return false;
			}
			string searchFor;
			// A missing or non-string target is a non-match, not a pass.
			if((searchFor = ValueToTest as string) == null) {
				Obbevik.Warning("ValueToTest has not been set or it is not a string...");
				return false;
			}
			int	comparison;
			// Tries each start position in searchIn. Example: searching "an" in "banana" succeeds
			// at index 1.
			for(int i = 0; i < searchIn.Length; ++i) {
				comparison						= string.Compare(searchFor, 0,
					searchIn, i, searchFor.Length,
					CultureInfo.CurrentCulture, _CompareOptions);
				if(comparison == 0) {
					return true;
				}
			}
			return false;
		}
	}
}
