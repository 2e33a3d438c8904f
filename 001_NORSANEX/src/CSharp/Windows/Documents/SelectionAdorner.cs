/*
 * Draws a half-transparent filled rectangle with a 1-pixel outline over a selection area, only
 * while enabled and inside the AdornerBase clip. Each instance uses its own brush if one is set,
 * otherwise the shared static default.
 */
using System.Windows;
using System.Windows.Media;
using NORSANEX.CSharp.Windows.Documents;

namespace NORSANEX.CSharp.Windows.Documents
{
	public class SelectionAdorner : AdornerBase
	{
		public static Brush DefaultHighLightBrush
		{
			get { return _DefaultHighLightBrush; }
			set 
			{ 
				// Assigning null restores a fresh copy of the system highlight brush instead of
				// storing null, so the instance getter's fallback always yields a brush.
				_DefaultHighLightBrush = value == null ? System.Windows.SystemColors.HighlightBrush.Clone() : value;
			}
		}
		private static Brush _DefaultHighLightBrush = System.Windows.SystemColors.HighlightBrush.Clone();
		
		
		public SelectionAdorner(UIElement adornedElement) : base(adornedElement)
		{ }
		
		Rect _SelectionRect;
		public Rect SelectionRect
		{
			get { return _SelectionRect; }
			set 
			{ 
				_SelectionRect = value;
				InvalidateVisual();
			}
		}
		
		Brush _HighLightBrush;
		public Brush HighLightBrush
		{
			get { return _HighLightBrush == null ? _DefaultHighLightBrush : _HighLightBrush; }
			set 
			{ 
				_HighLightBrush = value;
			}
		}

		/// <summary>
		/// Implements any custom rendering behavior for this adorner.
		/// </summary>
		/// <param name="drawingContext">The drawing instructions for a specific element. This context is provided to the layout system.</param>
		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
			
			if (IsEnabled)
			{
				// Guidelines lie half a pixel past each edge so the 1-pixel outline snaps to
				// device pixels; the fill is a clone at 0.5 opacity so the shared brush keeps full
				// opacity for the pen.
				double[] hGuidelines = new double[2];
				hGuidelines[0] = SelectionRect.Left + 0.5;
				hGuidelines[1] = SelectionRect.Right + 0.5;
				double[] vGuidelines = new double[] { SelectionRect.Top + 0.5, SelectionRect.Bottom + 0.5 };
				Brush fillBrush = HighLightBrush.Clone();
				fillBrush.Opacity = 0.5;

				drawingContext.PushGuidelineSet(new GuidelineSet(hGuidelines, vGuidelines));
				drawingContext.DrawRectangle( fillBrush, new Pen(HighLightBrush, 1.0), SelectionRect);
			}
		}
	}
}
