/*
 * Defines one test a DataFilter applies to each object. The generic base checks the object's type
 * and holds either a key path or a getter for the tested value.
 */
using NORSANEX.Debugging;
using System;

namespace NORSANEX.Data
{
	public abstract class DataFilterCriteria {
		public string												KeyPathToTest			{ get; set; }
		public virtual object										ValueToTest				{ get; set; }
		public DataFilterCriteriaCompoundOperator					LogicalOperator			{ get; set; }
		public bool													AllowsNull				{ get; set; }
		public bool													Enabled					{ get; set; }

		public DataFilterCriteria() {
			Enabled						= true;
		}

		public abstract bool ObjectMatches(object obj);
		public abstract void UpdateWillStart();
		public abstract void UpdateDidEnd();
	}

	namespace Generic {
		public abstract class DataFilterCriteria<T> : DataFilterCriteria where T : class {
			public Func<T, object>		ValueGetter								{ get; set; }

			public DataFilterCriteria(string keyPathToTest) {
				KeyPathToTest			= keyPathToTest;
			}

			public DataFilterCriteria(Func<T, object> valueGetter) {
				ValueGetter				= valueGetter;
			}

			public override bool ObjectMatches(object obj) {
				// An object of another type, or null, goes to Obbevik.Warning and counts as a
				// non-match.
				if(!(obj is T)) {
					Obbevik.Warning("Object is not of type: " + typeof(T) + "\nObject type          : " + (obj != null ? obj.GetType().ToString() : "null"));
					return false;
				}
				return ObjectMatches(obj as T);
			}

			public abstract bool ObjectMatches(T obj) ;

			/// <summary>
			/// No per-pass state here; subclasses that cache values override these.
			/// </summary>
			public override void UpdateWillStart() {
			}

			public override void UpdateDidEnd() {
			}
	
		}
	}
}
