using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace IconExtractorExample
{
	/// <summary>
	/// Easy icon extraction using the SHGetFileInfo function
	/// </summary>
	public class IconExtractor
	{
		private const uint SHGFI_ICON = 0x100;
		private const uint SHGFI_LARGEICON = 0x0;
		private const uint SHGFI_SMALLICON = 0x1;

		[DllImport("user32.dll", SetLastError = true)]
		private static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>
		/// Constructor
		/// </summary>
		public IconExtractor()
		{
		}

		/// <summary>
		/// Uses the SHGetFileInfo function to retrieve an icon of the given size for
		/// a given file/ File system object.
		/// </summary>
		/// <param name="File">
		/// Complete path to the file of which icon has to be extracted
		/// </param>
		/// <returns>
		/// An icon representative of the file type if windows representation
		/// exists. Else a null value is returned.
		/// </returns>
		public System.Drawing.Icon Extract(string File, IconSize Size)
		{
			NORSANEX.Interop.Shell32.SHFILEINFO shinfo;
			shinfo = new NORSANEX.Interop.Shell32.SHFILEINFO();

			if (Size == IconSize.Large) {
				// The struct size tells the shell how much it may fill; SHGFI_ICON asks for hIcon,
				// and the size flag picks large or small.
				NORSANEX.Interop.Shell32.SHGetFileInfo(File , 0, ref shinfo,(uint)Marshal.SizeOf(shinfo), SHGFI_ICON | SHGFI_LARGEICON);
			}
			else {
				NORSANEX.Interop.Shell32.SHGetFileInfo(File , 0, ref shinfo,(uint)Marshal.SizeOf(shinfo), SHGFI_ICON | SHGFI_SMALLICON);
			}

			// hIcon stays zero when the shell finds no icon for the path, so null is returned
			// instead of wrapping an empty handle.
			if (shinfo.hIcon == IntPtr.Zero) {
				return null;
			}

			// The returned Icon is a copy that owns its handle; the shell's handle is destroyed.
			Icon icon;
			using (Icon shellIcon = Icon.FromHandle(shinfo.hIcon)) {
				icon = (Icon)shellIcon.Clone();
			}
			DestroyIcon(shinfo.hIcon);
			return icon;
		}

		/// <summary>
		/// Uses the SHGetFileInfo function to retrieve a small sized icon for
		/// a given file/ File system object.
		/// </summary>
		/// <param name="File">
		/// Complete path to the file of which icon has to be extracted
		/// </param>
		/// <returns>
		/// An icon representative of the file type if windows representation
		/// exists. Else a null value is returned.
		/// </returns>
		public System.Drawing.Icon Extract(string File)
		{
			// Without a size, the small icon is returned.
			return this.Extract(File, IconSize.Small);
		}

	}
}
