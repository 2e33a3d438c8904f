/*
 * Base adorner that adds itself to or removes itself from its element's adorner layer as IsEnabled
 * changes, and clips drawing to a padded rectangle. It starts disabled, not hit-testable and
 * clipped. OnRender pushes the clip without popping it, so whatever a subclass draws after calling
 * base.OnRender stays inside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using NORSANEX.CSharp.Windows.Documents;

namespace NORSANEX.CSharp.Windows.Documents
{
    public abstract class AdornerBase : System.Windows.Documents.Adorner
    {
		public AdornerBase(UIElement adornedElement)
: base(adornedElement)
        {
			// This assignment goes through the hiding IsEnabled setter below, so it also runs the
			// layer-removal step.
			IsEnabled = false;
            IsHitTestVisible = false;
			ClipToContainer = true;
        }
        
        
		/// <summary>
		/// Declared with new, so the layer add and remove run only when the value is set through an
		/// AdornerBase-typed reference; a UIElement reference changes just the base flag.
		/// </summary>
		public new bool IsEnabled
		{
			get { return base.IsEnabled; }
			set 
			{
				if (value)
				{
					_AddToElementLayerIfNeeded();
				}
				else
				{
					_RemoveFromElementLayerIfNeeded();
				}
				
				base.IsEnabled = value;
				InvalidateVisual();
			}
		}
		
		public bool ClipToContainer { get; set; }
		
		private UIElement _ClippingContainer = null;
		public UIElement ClippingContainer
		{
			// Falls back to the adorned element when no container was set or null was assigned.
			get { return _ClippingContainer == null ? AdornedElement : _ClippingContainer; }
			set { _ClippingContainer = value; }
		}
		
		public Thickness ClipPadding { get; set; }
		
		void _AddToElementLayerIfNeeded()
		{
			AdornerLayer layer = System.Windows.Documents.AdornerLayer.GetAdornerLayer(AdornedElement);
			if (layer != null)
			{
				Adorner[] adorners = layer.GetAdorners(AdornedElement);
				// The Contains check keeps repeated enabling from adding this adorner to the layer
				// twice.
				if (adorners == null || !adorners.Contains(this))
				{
					layer.Add(this);
				}
			}
			else
			{
				Debugging.Obbevik.Warning("Subclasses of AdornerBase can set IsEnabled to 'true' only once the adorned element is loaded...\nAdornerLayer.GetAdornerLayer( " + AdornedElement.GetType() + " )\nhas return 'null'...");
			}
		}
		
		void _RemoveFromElementLayerIfNeeded()
		{
			AdornerLayer layer = System.Windows.Documents.AdornerLayer.GetAdornerLayer(AdornedElement);
			if (layer != null)
			{
				Adorner[] adorners = layer.GetAdorners(AdornedElement);
				if (adorners != null && adorners.Contains(this))
				{
					layer.Remove(this);
				}
			}
			else
			{
				Debugging.Obbevik.Warning("Subclasses of AdornerBase can set IsEnabled to 'false' only once the adorned element is loaded...\nAdornerLayer.GetAdornerLayer( " + AdornedElement.GetType() + " )\nhas return 'null'...");
			}
		}
		
		protected override void OnRender(DrawingContext drawingContext)
		{
			base.OnRender(drawingContext);
			
			if (ClipToContainer)
			{
				// A 200x100 container with padding 5 on every side gives Rect(5, 5, 195, 95);
				// Math.Max keeps width and height from going negative when padding exceeds the
				// size.
				drawingContext.PushClip(new System.Windows.Media.RectangleGeometry(new Rect(ClipPadding.Left, ClipPadding.Top, Math.Max(0, ClippingContainer.RenderSize.Width - ClipPadding.Right), Math.Max(0, ClippingContainer.RenderSize.Height - ClipPadding.Bottom))));
			}
		}
    }
}
