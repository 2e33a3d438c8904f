/*
 * Moves images between GDI+ Bitmap and WPF BitmapImage through encoded in-memory streams, and
 * produces grayscale copies of GDI+ bitmaps.
 */
using System.Windows.Media.Imaging;
using System.IO;
using System.Drawing; // ReSharper disable InconsistentNaming

namespace System.Windows.Media.Imaging
{
	public static class BitmapSourceExtension
	{
		public static Bitmap MakeGrayscale3(Bitmap original)
		{
			Bitmap newBitmap = new Bitmap(original.Width, original.Height);
			Graphics g = Graphics.FromImage(newBitmap);

			// Each output channel becomes 0.3 red + 0.59 green + 0.11 blue, with alpha kept; the
			// weights sum to 1, so white stays white and (100, 200, 50) becomes roughly 153 gray.
			System.Drawing.Imaging.ColorMatrix cm = new System.Drawing.Imaging.ColorMatrix(new float[][]
            {
                new float[] {.3f, .3f, .3f, 0, 0},
                new float[] {.59f, .59f, .59f, 0, 0},
                new float[] {.11f, .11f, .11f, 0, 0},
                new float[] {0, 0, 0, 1, 0},
                new float[] {0, 0, 0, 0, 1}
            });

			System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
			attributes.SetColorMatrix(cm);
			g.DrawImage(	original,
							new Rectangle(0, 0, original.Width, original.Height),
							0, 0,
							original.Width, original.Height,
							GraphicsUnit.Pixel, attributes);

			g.Dispose();

			return newBitmap;
		}

		static public Bitmap BitmapImage2Bitmap(BitmapImage bitmapImage)
		{
			using(System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				BitmapEncoder encoder = new BmpBitmapEncoder();
				encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
				encoder.Save(stream);
				stream.Position = 0;

				Bitmap bitmap = new Bitmap(stream);

				// Copying into a new Bitmap detaches the result from the stream, which the using
				// block disposes on return.
				return new Bitmap(bitmap);
			}
		}

		static public BitmapImage Bitmap2BitmapImage(Bitmap bitmap)
		{
			using(MemoryStream memoryStream = new MemoryStream())
			{
				bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);

				memoryStream.Position = 0;
				BitmapImage bitmapImage = new BitmapImage();
				bitmapImage.BeginInit();
				// OnLoad decodes all the data at EndInit, so the returned image stays usable after
				// the memory stream is disposed.
				bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
				bitmapImage.StreamSource = memoryStream;
				bitmapImage.EndInit();

				return bitmapImage;
			}
		}
	}
}
