/*
 * Static helpers for the WPF application. They read the entry assembly's version as a number or as
 * a string, check for Windows XP, open a link, and get the native handle of the main window.
 */
using System;
using System.Printing;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using System.Management;

namespace NORSANEX.CSharp.Windows
{
	public class Application : System.Windows.Application
	{
		public static double ApplicationVersion()
		{
			Version shortVersion = Assembly.GetEntryAssembly().GetName().Version;
			// Minor becomes the first decimal, so assembly version 2.5.x.x gives 2.5.
			return (shortVersion.Major + shortVersion.Minor / 10.0);
		}

		public static string ApplicationVersionString()
		{
			Version shortVersion = Assembly.GetEntryAssembly().GetName().Version;
			return (shortVersion.Major + "." + shortVersion.Minor + "." + shortVersion.Build);
		}

		public static bool IsWinXP()
		{
			OperatingSystem os = Environment.OSVersion;
			// Accepts an NT kernel with major version 5 and minor 1 or higher, so 5.2 also passes.
			return ((os.Platform == PlatformID.Win32NT) && (os.Version.Major == 5) && (os.Version.Minor >= 1));
		}

		public static void OpenLink(string url)
		{
			try
			{
				// A Win32Exception from this call is ignored. Any other exception leads to a retry
				// with IExplore.exe, and a failure of that retry is ignored too.
				System.Diagnostics.Process.Start(url);
			}
			catch (Exception ex)
			{
				if (ex.GetType().ToString() != "System.ComponentModel.Win32Exception")
				{
					try
					{
						System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("IExplore.exe", url);
						System.Diagnostics.Process myProcess = System.Diagnostics.Process.Start(startInfo);
					}
					catch { }
				}
			}
		}

		public static IntPtr GetWindowHandle()
		{
			WindowInteropHelper wih = new WindowInteropHelper(Window.GetWindow(System.Windows.Application.Current.MainWindow));
			// Returns IntPtr.Zero while the main window's native window has not been created.
			return (wih.Handle);
		}
	}
}
