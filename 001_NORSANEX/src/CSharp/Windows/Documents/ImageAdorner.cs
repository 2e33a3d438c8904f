/*
 * Draws an image at 75% opacity at a settable point over its element, sized to the image's own
 * width and height.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace NORSANEX.CSharp.Windows.Documents
{
	public class ImageAdorner : Adorner
	{
		Point _Position;
		Point _LastPosition;
		/// <summary>
		/// The setter ignores points with either coordinate below 1, so _Position keeps its (0,0)
		/// default until a first valid set, and until then the getter returns _LastPosition, also
		/// (0,0).
		/// </summary>
		public Point Position
		{
			get { return _Position.X < 1.0 && _Position.Y < 1.0 ? _LastPosition : _Position; }
			set
			{
				if (value.X >= 1.0 && value.Y >= 1.0)
				{
					_LastPosition = _Position;
					_Position = value;
					InvalidateVisual();
				}
			}
		}
		
		ImageSource _Image;
		public ImageSource Image 
		{
			get { return _Image; }
			set
			{
				if (!Object.ReferenceEquals(value, _Image))
				{
					_Image = value;
					ImageWidth = _Image.Width;
					ImageHeight = _Image.Height;
					InvalidateVisual();
				}
			}
		}
		
		public double ImageWidth { get; private set; }
		public double ImageHeight { get; private set; }
		
		public ImageAdorner(UIElement element) : base(element)
		{
			IsHitTestVisible = false;
			Opacity = 0.75;
		}
		
		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
			drawingContext.DrawImage(Image, new Rect(Position.X, Position.Y, ImageWidth, ImageHeight));
		}
	}
}
