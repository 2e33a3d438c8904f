/*
 * Wraps Windows Forms screens in one shared set of objects, so every lookup for the same monitor
 * returns the same instance. AllScreens builds the wrappers on first access and reuses that array;
 * the From* factories ask Windows Forms for a screen and map it back into the array through
 * _ScreenFromWindowsFormsScreen. Equality, hashing, text and the monitor properties all defer to
 * the wrapped screen.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace NORSANEX.CSharp.Windows
{
    public class Screen
	{
		protected static Screen[] _AllScreens;
		public static Screen[] AllScreens
		{
			get
			{
				// Filled once; later calls return the same array, so a change in the set of
				// monitors after the first access is not reflected.
				if (_AllScreens == null)
				{
					System.Windows.Forms.Screen[] wfsScreens = System.Windows.Forms.Screen.AllScreens;
					_AllScreens = new Screen[wfsScreens.Length];
					int idx = 0;
					foreach (System.Windows.Forms.Screen wfsScreen in wfsScreens)
					{	
						_AllScreens[idx++] = new Screen(wfsScreen);
					}
				}
				return _AllScreens;
			}
		}
		
		
		protected System.Windows.Forms.Screen _WindowsFormsScreen;
		
		static Screen()
		{}
    
    	
        public static Screen FromWindow(System.Windows.Window window)
        {
        	if (window == null)
        	{
				return null;
        	} 
        	else
        	{
				// WindowInteropHelper supplies the window's native handle for the Windows Forms
				// lookup.
				return _ScreenFromWindowsFormsScreen(System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(window).Handle));
        	}
		}
        
        public static Screen PrimaryScreen
        {
        	get { return _ScreenFromWindowsFormsScreen(System.Windows.Forms.Screen.PrimaryScreen); }
        }
        
        public static Screen FromHandle(IntPtr hwnd)
        {
        	return _ScreenFromWindowsFormsScreen(System.Windows.Forms.Screen.FromHandle(hwnd));
        }
        
        public static Screen FromPoint(System.Drawing.Point point)
        {
        	return _ScreenFromWindowsFormsScreen(System.Windows.Forms.Screen.FromPoint(point));
        }
        
        public static Screen FromRectangle(System.Drawing.Rectangle rect)
        {
        	return _ScreenFromWindowsFormsScreen(System.Windows.Forms.Screen.FromRectangle(rect));
        }
        
        /// <summary>
        /// These and GetWorkingArea return plain rectangles straight from Windows Forms, with no
        /// wrapper involved.
        /// </summary>
        public static System.Drawing.Rectangle GetBounds(System.Drawing.Point point)
        {
        	return System.Windows.Forms.Screen.GetBounds(point);
        }
        
        public static System.Drawing.Rectangle GetBounds(System.Drawing.Rectangle rect)
        {
        	return System.Windows.Forms.Screen.GetBounds(rect);
        }
        
        public static System.Drawing.Rectangle GetWorkingArea(System.Drawing.Rectangle rect)
        {
        	return System.Windows.Forms.Screen.GetWorkingArea(rect);
        }
        
        /// <summary>
        /// Linear search of the cached array using Windows Forms equality; returns null when no
        /// cached screen matches.
        /// </summary>
        protected static Screen _ScreenFromWindowsFormsScreen(System.Windows.Forms.Screen windowsFormsScreen)
        {
			foreach (Screen existing in AllScreens)
			{
				if (existing._WindowsFormsScreen.Equals(windowsFormsScreen))
				{
					return existing;
				}
			}
			return null;
		}
		
		protected Screen()
		{
		}
		
		protected Screen(System.Windows.Forms.Screen screen)
		{
			_WindowsFormsScreen = screen;
		}
		
		/// <summary>
		/// Accepts either a wrapper or a raw Windows Forms screen, so comparing a wrapper with the
		/// Windows Forms screen it wraps gives true; GetHashCode below uses the wrapped screen's
		/// hash to stay consistent with this.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj is Screen)
			{
				Screen screen = obj as Screen;
				return screen._WindowsFormsScreen.Equals(_WindowsFormsScreen);
			}
			else if (obj is System.Windows.Forms.Screen)
			{
				System.Windows.Forms.Screen screen = obj as System.Windows.Forms.Screen;
				return screen.Equals(_WindowsFormsScreen);
			}
			else 
			{
				return false;
			}
		}
		
		public override int GetHashCode()
		{
			return _WindowsFormsScreen.GetHashCode();
		}
		
		public override string ToString()
		{
			return _WindowsFormsScreen.ToString();
		}
		
		public int BitsPerPixel
		{
			get { return _WindowsFormsScreen.BitsPerPixel; }
		}
		
		public System.Drawing.Rectangle Bounds
		{
			get { return _WindowsFormsScreen.Bounds; }
		}
		
		public string DeviceName
		{
			get { return _WindowsFormsScreen.DeviceName; }
		}
		
		public bool Primary
		{
			get { return _WindowsFormsScreen.Primary; }
		}
		
		public System.Drawing.Rectangle WorkingArea
		{
			get { return _WindowsFormsScreen.WorkingArea; }
		}
    }
}
