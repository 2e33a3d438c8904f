using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Windows;
using NORSANEX.Interop; // ReSharper disable InconsistentNaming

namespace System.Drawing
{
	/// <summary>
	/// Extension methods that move icons between System.Drawing and WPF and pull icons out of
	/// resource libraries.
	/// </summary>
	public static class IconExtension
	{
		/// <summary>
		/// Converts the extended Icon to a image source used for image displaying purposes.
		/// </summary>
		public static BitmapSource ConvertToImageSource(this Icon icon)
		{
			// A null icon gives null rather than an exception; any conversion failure below also
			// gives null.
			if(icon == null) return null;

			try
			{
				Bitmap bitmap					= icon.ToBitmap();
				IntPtr hBitmap					= bitmap.GetHbitmap();
				BitmapSource wpfBitmap			= System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(	hBitmap,
																							IntPtr.Zero,
																							Int32Rect.Empty,
																							BitmapSizeOptions.FromEmptyOptions());

				// CreateBitmapSourceFromHBitmap copies the pixels, so the GDI bitmap handle can be
				// deleted right away; skipping this leaks one GDI object per call.
				GDI32.DeleteObject(hBitmap);

				return wpfBitmap;

			} catch {

				return null;
			}
		}

		public static System.Windows.Controls.Image ConvertToImageControl(this Icon icon)
		{
			if(icon == null) return null;

			// Null when the conversion failed, so the caller gets no Image with an empty source.
			var imageSource = icon.ConvertToImageSource();
			return imageSource == null ? null : new System.Windows.Controls.Image { Source = imageSource };
		}

		/// <summary>
		/// Returns only the icons that were actually read; an empty list when nothing could be
		/// extracted. numIcons sets the size of the handle buffer.
		/// </summary>
		public static List<Icon> ExtractFromDLL(string path, int index, int numIcons, int width, int height)
		{
			var icons			= new List<Icon>();
			uint readIconCount	= 0;
			var lpIconId		= new IntPtr[numIcons];

			readIconCount = User32.PrivateExtractIcons(path, index, width, height, lpIconId, null, numIcons, 0);

			// UInt32.MaxValue is the failure result of PrivateExtractIcons; any other count means
			// the handle array may hold icons.
			if(readIconCount != UInt32.MaxValue)
				foreach(var id in lpIconId)
					if(id != IntPtr.Zero)
					{
						// FromHandle does not take ownership of the handle, so the clone below is
						// what stays valid after DestroyIcon.
						Icon icon = Icon.FromHandle(id);
						icon	  = icon.Clone() as Icon; // because if you don't clone it, you'll get a generic exception all over

						// The native handle must be destroyed after cloning or every extracted
						// icon leaks a user object.
						User32.DestroyIcon(id);

						if(icon != null) icons.Add(icon);
					}

			return icons;
		}

		public static void ExtractFromDLL(string path, int index, int numIcons, out List<Icon> smallIcons, out List<Icon> largeIcons)
		{
			smallIcons	= new List<Icon>();
			largeIcons	= new List<Icon>();

			// A null or empty path gives two empty lists, never null.
			if(path == null || path.Length == 0) return;

			int iconCount = 0;
			var smallIds = new IntPtr[numIcons];
			var largeIds = new IntPtr[numIcons]; // every handle will be null

			iconCount = Shell32.ExtractIconEx(path, index, largeIds, smallIds, numIcons);

			// Both lists are sorted by width only when at least one icon was extracted.
			if(iconCount > 0)
			{
				// smallIds

				foreach(var id in smallIds)
					if(id != IntPtr.Zero)
					{
						Icon icon = Icon.FromHandle(id);
						icon	  = icon.Clone() as Icon; // because if you don't clone it, you'll get a generic exception all over

						User32.DestroyIcon(id);

						// Icons with a zero dimension are dropped.
						if(icon != null && icon.Height != 0 && icon.Width != 0) smallIcons.Add(icon);
					}

				// largeIds

				foreach(var id in largeIds)
					if(id != IntPtr.Zero)
					{
						Icon icon = Icon.FromHandle(id);
						icon	  = icon.Clone() as Icon; // because if you don't clone it, you'll get a generic exception all over

						User32.DestroyIcon(id);

						if(icon != null && icon.Height != 0 && icon.Width != 0) largeIcons.Add(icon);
					}

				// Sort sizes

				smallIcons = smallIcons.OrderBy(o => o.Width).ToList();
				largeIcons = largeIcons.OrderBy(o => o.Width).ToList();
			}
		}
	}
}
