/*
 * Converts a GDI+ image into a WPF BitmapFrame by saving it as BMP into memory, rewinding, and
 * decoding; a null image or any failure yields null.
 */
using System.IO;
using System.Windows.Media.Imaging;
using System.Drawing.Imaging;

namespace System.Drawing
{
	public static class ImageExtension
	{
		public static BitmapFrame CreateBitmapFrame(this Image image)
		{
			if(image == null) return null;

			try
			{
				BitmapFrame frame;
				MemoryStream stream = new MemoryStream();
				image.Save(stream, ImageFormat.Bmp);
				stream.Position = 0;
				frame = BitmapFrame.Create(stream);
				return frame;

			} catch {

				return null;
			}
		}
	}
}
