/*
 * Always reports its message through Obbevik.Error and then throws NotSupportedException, so every
 * call fails; the element is never read.
 */
using System;
using System.Windows;

namespace System.Windows
{
	public static class FrameworkElementExtension
	{
		public static T GetDataContext<T>(this FrameworkElement element) where T : class
		{
			string msg = "This method is DEPRECTATED.\nYou should use GetCurrentDataContext() in stead...\n(it is declared in DependencyObjectExtension.cs)";

			NORSANEX.Debugging.Obbevik.Error(msg);

			throw new NotSupportedException(msg);
		}
	}
}
