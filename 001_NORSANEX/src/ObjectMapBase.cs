/*
 * Gives generated map wrappers key lookup and dictionary export through reflection, calling the
 * subclass's non-public _objectForKey and public allKeys by name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace NORSANEX
{
	public abstract class ObjectMapBase<TK,TV> where TV : class
	{
		public virtual TV ObjectForKey (TK key)
		{
			var method = GetType().GetMethod("_objectForKey", BindingFlags.NonPublic | BindingFlags.Instance);
			return method.Invoke(this, new Object[] { key }) as TV;
		}
		
		public Dictionary<TK,TV> ToDictionary ()
		{
			var dict = new Dictionary<TK,TV>();
			var method = GetType().GetMethod("allKeys");
			var keys = method.Invoke(this, null) as System.Collections.IEnumerable;
			foreach (TK key in keys)
			{
				// A repeated key overwrites the earlier entry, and a value that fails the cast to
				// TV is stored as null.
				dict[key] = ObjectForKey(key);
			}
			return dict;
		}
	}
}
