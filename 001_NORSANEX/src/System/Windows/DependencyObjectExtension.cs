/*
 * Searches the WPF visual tree via VisualTreeHelper for ancestors, descendants, the nearest
 * DataContext or the enclosing Window. Ancestor searches climb one parent at a time. Descendant
 * searches run depth-first in child-index order, and GetVisualChildrenOfType collects its results
 * through WalkThroughVisualChildrenOfType, whose callback result can end the walk early.
 */
using System;
using System.Windows.Media;
using System.Collections.Generic;
using NORSANEX.Debugging;

// ReSharper disable InconsistentNaming

namespace System.Windows
{
	public static class DependencyObjectExtension
	{
		public static T GetVisualAncestorOfType<T>(this DependencyObject source, uint level = 1)
			where T : DependencyObject
		{
			DependencyObject child = source;

			// Level counts T ancestors upward, with 0 acting as 1: for level 2, the first T above
			// is skipped and the second is returned, or null at the root.
			level = level < 1 ? 1 : level;

			while(child != null)
			{
				child = VisualTreeHelper.GetParent(child);
				if(child == null) return null;

				if(child as T != null)
					if((--level) == 0) return child as T;
			}

			return default(T);
		}

		public static T GetVisualAncestorOfType<T>(this DependencyObject source, Func<T, bool> predicate)
			where T : DependencyObject
		{
			DependencyObject child = source;

			// A null predicate is reported and gives null instead of matching any ancestor.
			if(predicate == null)
			{
				Obbevik.Error("predicate cannot be null!\nreturning null...");

				return default(T);
			}

			while(child != null)
			{
				child = VisualTreeHelper.GetParent(child);
				if(child == null) return null;

				if(child as T != null && predicate(child as T))
					return child as T;
			}

			return default(T);
		}
		
		public static T GetVisualChildOfType<T>(this DependencyObject source)
			where T : DependencyObject
		{
			return source.GetVisualChildOfType<T>(null);
		}

		public static T GetVisualChildOfType<T>(this DependencyObject source, Func<T, bool> predicate)
			where T : DependencyObject
		{
			if(source == null) return default(T);

			for(int i = 0; i < VisualTreeHelper.GetChildrenCount(source); i++)
			{
				DependencyObject child	= VisualTreeHelper.GetChild(source, i);

				// A T child that passes the predicate wins before its subtree; otherwise its
				// subtree is searched, so the first match in depth-first order is returned.
				T tChild =	child is T && (predicate == null || predicate(child as T))
							? (child as T)
							: child.GetVisualChildOfType(predicate);

				if(tChild != null) return tChild;
			}

			return default(T);
		}

		/// <summary>
		/// predicate == null or FilterPredicateResult.KeepEntry + FilterPredicateResult.Continue
		/// results in a complete list of T objects found in nifested VisualTree of the source DependencyObject.
		/// </summary>
		public static List<T> GetVisualChildrenOfType<T>(this DependencyObject source, Func<T, FilterPredicateResult> predicate)
			where T : DependencyObject
		{
			List<T> children = new List<T>();

			if(source == null) return null;

			source.WalkThroughVisualChildrenOfType<T>((child) =>
			{
				FilterPredicateResult result = FilterPredicateResult.SkipEntry;

				// SkipEntry is only the starting value for the Stop test; with no predicate, every
				// T is kept and the walk never stops.
				if(predicate == null || (result = predicate(child)).HasFlag(FilterPredicateResult.KeepEntry))
					children.Add(child);

				if(predicate != null && result.HasFlag(FilterPredicateResult.Stop))
					return ContinueCallbackResult.Stop;
				else
					return ContinueCallbackResult.Continue;
			});

			return children;
		}

		public static ContinueCallbackResult WalkThroughVisualChildrenOfType<T>(	this DependencyObject source,
																					Func<T, ContinueCallbackResult> callback)
			where T : DependencyObject
		{
			if(source == null) return ContinueCallbackResult.Error;
			if(callback == null)
			{
				Obbevik.Error("callback may not be null...");
				return ContinueCallbackResult.Error;
			}

			for(int i = 0; i < VisualTreeHelper.GetChildrenCount(source); i++)
			{
				DependencyObject child		= VisualTreeHelper.GetChild(source, i);
				ContinueCallbackResult res;

				// A T child goes to the callback and its descendants are skipped; other children
				// are searched recursively, and any result besides Continue is passed straight up,
				// ending the walk.
				if(child is T)
				{
					if((res = callback(child as T)) != ContinueCallbackResult.Continue) return res;
				} else
				{
					if((res = child.WalkThroughVisualChildrenOfType(callback)) != ContinueCallbackResult.Continue)
						return res;
				}
			}

			return ContinueCallbackResult.Continue;
		}

		public static T GetCurrentDataContext<T>(this DependencyObject source)
			where T : class
		{
			for(DependencyObject child = source; child != null; child = VisualTreeHelper.GetParent(child))
			{
				FrameworkElement element = child as FrameworkElement;

				// The search starts at source itself; the first non-null DataContext decides, and
				// a value that is not a T gives null without searching higher.
				if(element != null && element.DataContext != null)
					return element.DataContext as T;
			}

			return null;
		}

		public static System.Windows.Window Window(this DependencyObject source)
		{
			// The parent is taken before the test, so a Window given as source is not returned;
			// the nearest Window above it is.
			do { source = VisualTreeHelper.GetParent(source);
			} while(source != null && !(source is System.Windows.Window));

			return source as System.Windows.Window;
		}
	}
}
