/*
 * Converts a WPF BitmapImage to a GDI+ Image or Icon by reloading the file at its UriSource local
 * path, so only file-backed images work; null gives null.
 */
using System.Windows.Media.Imaging;
using System.Windows;
using System.Drawing;

namespace System.Windows.Media.Imaging
{
	public static class BitmapImageExtension
	{
		public static System.Drawing.Image ToDrawingImage(this BitmapImage source)
		{
			if(source == null) return null;

			return Image.FromFile(source.UriSource.LocalPath);
		}
		public static System.Drawing.Icon ToDrawingIcon(this BitmapImage source)
		{
			if(source == null) return null;

			return new Icon(source.UriSource.LocalPath);
		}
	}
}
