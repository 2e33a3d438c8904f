using NORSANEX; // ReSharper disable InconsistentNaming

namespace System.Windows
{
	/// <summary>
	/// Window helpers.
	/// </summary>
	public static class WindowsExtension
	{
		public static NORSANEX.CSharp.Windows.Screen Screen(this Window source)
		{
			return NORSANEX.CSharp.Windows.Screen.FromWindow(source);
		}

		/// <summary>
		/// Returns true when the window is open.
		/// </summary>
		public static bool IsOpened(this Window source)
		{
			// Checks the application's open window list; must be called on the thread owning
			// Application.Current.
			foreach(Window w in Application.Current.Windows)
				if(w == source) return true;

			return false;
		}
	}
}
