/*
 * Always throws InvalidOperationException whatever path is passed, so no path is ever returned.
 */
using System;


namespace NORSANEX.Development
{
#pragma warning disable 1591
#pragma warning disable 0168

	public static class	DesignPaths
	{
		public static string		CreatePathRelativeToThisFile (string pathToAdd = "")
		{
			throw new InvalidOperationException ("This method is unsafe for 'RELEASE' mode and it should not have been called...");
		}
	}
}
