using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DiskAid.Datasets.BaseClasses.Dragging
{
    /// <summary>
    /// The cursors shown while items are dragged out of a view: a pointer with the icon named
    /// ImageNamed, a badge with ItemsCount when several items are dragged, and a mark telling the
    /// effect (none: a forbidden sign, copy: a plus, move: no mark). Each cursor is drawn on first
    /// read and kept until ResetCursors.
    /// </summary>
    public class DraggedIcon
    {
        private enum _Effect { No, Move, Copy }

        private const int _CursorSize = 48;
        private const int _IconOffset = 12;
        private const int _IconSize = 32;

        private Cursor _CursorNo;
        private Cursor _CursorMove;
        private Cursor _CursorCopy;

        public string ImageNamed { get; set; }
        public uint ItemsCount { get; set; }

        public Cursor CursorNo
        {
            get { return _CursorNo ?? (_CursorNo = _CreateCursor(_Effect.No)); }
        }

        public Cursor CursorMove
        {
            get { return _CursorMove ?? (_CursorMove = _CreateCursor(_Effect.Move)); }
        }

        public Cursor CursorCopy
        {
            get { return _CursorCopy ?? (_CursorCopy = _CreateCursor(_Effect.Copy)); }
        }

        /// <summary>
        /// Drops the cursors drawn so far, so the next reads draw them again from ImageNamed and
        /// ItemsCount.
        /// </summary>
        public void ResetCursors()
        {
            _CursorNo = null;
            _CursorMove = null;
            _CursorCopy = null;
        }

        /// <summary>
        /// If the cursor cannot be drawn, the matching system cursor stands in.
        /// </summary>
        private Cursor _CreateCursor(_Effect effect)
        {
            try
            {
                return _CursorFromBitmap(_Render(effect));
            }
            catch (Exception e)
            {
                NORSANEX.Debugging.Obbevik.Warning("Cannot draw the drag cursor: " + e.Message);
                return effect == _Effect.No ? Cursors.No : Cursors.Arrow;
            }
        }

        private BitmapSource _Render(_Effect effect)
        {
            DrawingVisual visual = new DrawingVisual();

            using (DrawingContext dc = visual.RenderOpen())
            {
                // The pointer, its tip on the hot spot (0, 0).
                StreamGeometry arrow = new StreamGeometry();
                using (StreamGeometryContext ctx = arrow.Open())
                {
                    ctx.BeginFigure(new Point(0, 0), true, true);
                    ctx.PolyLineTo(new[] { new Point(0, 16), new Point(4, 12), new Point(7, 18), new Point(9, 17), new Point(6, 11), new Point(11, 11) }, true, true);
                }
                dc.DrawGeometry(Brushes.Black, new Pen(Brushes.White, 1), arrow);

                ImageSource icon = string.IsNullOrEmpty(ImageNamed) ? null : Externals.Helpers.Image.ImageNamed(ImageNamed);
                if (icon != null)
                {
                    dc.PushOpacity(0.8);
                    dc.DrawImage(icon, new Rect(_IconOffset, _IconOffset, _IconSize, _IconSize));
                    dc.Pop();
                }

                if (ItemsCount > 1)
                {
                    FormattedText count = new FormattedText(ItemsCount.ToString(CultureInfo.CurrentUICulture), CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, new Typeface("Segoe UI"), 9, Brushes.White, 1.0);
                    double width = Math.Max(count.Width + 6, 14);
                    Rect badge = new Rect(_CursorSize - width - 1, 4, width, 14);

                    dc.DrawRoundedRectangle(Brushes.Red, new Pen(Brushes.White, 1), badge, 7, 7);
                    dc.DrawText(count, new Point(badge.Left + (badge.Width - count.Width) / 2, badge.Top + (badge.Height - count.Height) / 2));
                }

                Point markCenter = new Point(_CursorSize - 9, _CursorSize - 9);
                if (effect == _Effect.No)
                {
                    Pen redPen = new Pen(Brushes.Red, 2);
                    dc.DrawEllipse(Brushes.White, redPen, markCenter, 7, 7);
                    dc.DrawLine(redPen, new Point(markCenter.X - 5, markCenter.Y + 5), new Point(markCenter.X + 5, markCenter.Y - 5));
                }
                else if (effect == _Effect.Copy)
                {
                    Pen whitePen = new Pen(Brushes.White, 2);
                    dc.DrawEllipse(Brushes.Green, new Pen(Brushes.White, 1), markCenter, 7, 7);
                    dc.DrawLine(whitePen, new Point(markCenter.X - 4, markCenter.Y), new Point(markCenter.X + 4, markCenter.Y));
                    dc.DrawLine(whitePen, new Point(markCenter.X, markCenter.Y - 4), new Point(markCenter.X, markCenter.Y + 4));
                }
            }

            RenderTargetBitmap bitmap = new RenderTargetBitmap(_CursorSize, _CursorSize, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);
            return bitmap;
        }

        /// <summary>
        /// Writes the bitmap as a one-image .cur file (32-bit colour with alpha, hot spot at the
        /// top left corner) and loads it as a cursor.
        /// </summary>
        private static Cursor _CursorFromBitmap(BitmapSource bitmap)
        {
            int width = bitmap.PixelWidth;
            int height = bitmap.PixelHeight;
            byte[] pixels = new byte[width * height * 4];
            bitmap.CopyPixels(pixels, width * 4, 0);

            int maskStride = ((width + 31) / 32) * 4;
            byte[] mask = new byte[maskStride * height];
            int imageSize = 40 + pixels.Length + mask.Length;

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);

            // Header: reserved, type 2 (cursor), one image.
            writer.Write((short) 0);
            writer.Write((short) 2);
            writer.Write((short) 1);
            // Directory entry: size, colour count, reserved, hot spot, data size and offset.
            writer.Write((byte) width);
            writer.Write((byte) height);
            writer.Write((byte) 0);
            writer.Write((byte) 0);
            writer.Write((short) 0);
            writer.Write((short) 0);
            writer.Write(imageSize);
            writer.Write(6 + 16);
            // Bitmap header; the height counts the colour rows and the mask rows.
            writer.Write(40);
            writer.Write(width);
            writer.Write(height * 2);
            writer.Write((short) 1);
            writer.Write((short) 32);
            writer.Write(0);
            writer.Write(pixels.Length + mask.Length);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);

            // Rows go bottom up; the rendered colours are premultiplied by alpha, the file's are
            // not. Fully transparent pixels are also set in the mask.
            for (int y = height - 1; y >= 0; --y)
            {
                for (int x = 0; x < width; ++x)
                {
                    int i = (y * width + x) * 4;
                    byte alpha = pixels[i + 3];

                    for (int c = 0; c < 3; ++c)
                        writer.Write(alpha == 0 ? (byte) 0 : (byte) Math.Min(255, pixels[i + c] * 255 / alpha));
                    writer.Write(alpha);

                    if (alpha == 0)
                        mask[(height - 1 - y) * maskStride + x / 8] |= (byte) (0x80 >> (x % 8));
                }
            }
            writer.Write(mask);
            writer.Flush();

            stream.Position = 0;
            return new Cursor(stream);
        }
    }
}
