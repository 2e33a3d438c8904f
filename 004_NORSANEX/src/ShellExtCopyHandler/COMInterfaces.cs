/* *
 * The ICopyHookW interface provides the CopyCallback method.
 * Explorer calls CopyCallback whenever a file or folder is copied, moved, renamed or deleted.
 * CopyCallback can cancel these actions through its return value.
 * 
 * http://msdn.microsoft.com/en-us/library/bb773781(VS.85).aspx
 */

using System;
using System.Runtime.InteropServices;

namespace ShellExtCopyHandler
{
	/// <summary>
	/// Provides options for the copy hooking callback
	/// http://msdn.microsoft.com/en-us/library/bb776722(VS.85).aspx
	/// </summary>
	public enum FILEOP
	{
		/// <summary>
		/// Values must match the native operation codes passed to CopyCallback, so they cannot be
		/// renumbered.
		/// </summary>
		Move = 1,
		Copy = 2,
		Delete = 3,
		Rename = 4
	}

	/// <summary>
	/// Provides access to the IShellCopyHookW interace that allows for handling file operations.
	/// http://msdn.microsoft.com/en-us/library/bb774746(VS.85).aspx
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[GuidAttribute("000214FC-0000-0000-C000-000000000046")]
	interface ICopyHookW
	{
		/// <summary>
		/// The return value goes back to Explorer as is, and it decides whether the operation goes
		/// ahead.
		/// </summary>
		[PreserveSig]
		uint CopyCallback(IntPtr hwnd,
							FILEOP fileOperation,
							uint flags,
							[MarshalAs(UnmanagedType.LPWStr)] string srcFile,
							uint srcAttribs,
							[MarshalAs(UnmanagedType.LPWStr)] string destFile,
							uint destAttribs
		);
	}
}
