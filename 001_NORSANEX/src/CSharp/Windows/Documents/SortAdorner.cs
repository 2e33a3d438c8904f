/*
 * Draws a small triangle on an element, pointing up for ascending and down for descending order,
 * at the element's top or bottom. Per-instance geometries override the static defaults, and
 * assigning null to a static default restores its built-in triangle. Nothing is drawn on elements
 * narrower than 20 units.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.ComponentModel;

namespace NORSANEX.CSharp.Windows.Documents
{
    public class SortAdorner : Adorner
    {	
    	public static Geometry AscendingGeomertyDefault
    	{
			get { return _AscendingGeomertyDefault; }
			set 
			{
				if (value == null)
				{
					// Built-in ascending shape: a triangle 6 units wide and 3 tall with its apex
					// at the top; the descending one below is the same shape flipped.
					_AscendingGeomertyDefault = Geometry.Parse("M 0,3 L 6,3 L 3,0 Z");
				}
				else
				{
					_AscendingGeomertyDefault = value;
				}
			}
    	}
    	private static Geometry _AscendingGeomertyDefault = Geometry.Parse("M 0,3 L 6,3 L 3,0 Z");
    	
    	public static Geometry DescendingGeomertyDefault
    	{
			get { return _DescendingGeomertyDefault; }
			set 
			{
				if (value == null)
				{
					_DescendingGeomertyDefault = Geometry.Parse("M 0,0 L 6,0 L 3,3 Z");
				}
				else
				{
					_DescendingGeomertyDefault = value;
				}
			}
    	}
    	private static Geometry _DescendingGeomertyDefault = Geometry.Parse("M 0,0 L 6,0 L 3,3 Z");
    	
    	public Geometry AscendingGeomerty { get; set; }
    	public Geometry DescendingGeomerty { get; set; }
    	
    	public ListSortDirection Direction { get; set; }
    	
    	/// <summary>
    	/// Stays Top, the enum's first value, until set.
    	/// </summary>
    	public SortAdornerPlacement Placement { get; set; }
    	
    	public Brush FillBrush { get; set; }
    	
    	public Pen StrokePen { get; set; }
    	
		public SortAdorner(UIElement element, ListSortDirection direction = ListSortDirection.Ascending) : base(element)
        {
        	Direction = direction;
        }
        
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            
            Size renderSize = AdornedElement.RenderSize;
            
            if (renderSize.Width < 20.0) { return; }//we wanna factor some padding in and we have our lower limit set here...
            
            Geometry geometry;
            
            if (Direction == ListSortDirection.Ascending)
            {
            	geometry = AscendingGeomerty != null ? AscendingGeomerty : AscendingGeomertyDefault;
            }
            else
            {
            	geometry = DescendingGeomerty != null ? DescendingGeomerty : DescendingGeomertyDefault;
            }
            
            // The shape's left edge starts at the horizontal center. Top always uses y = 1; Bottom
            // leaves a 1-unit gap below, so an 80x24 element with the 3-tall default shape gets y
            // = 24 - 3 - 1 = 20.
            drawingContext.PushTransform(new TranslateTransform(AdornedElement.RenderSize.Width / 2.0, Placement == SortAdornerPlacement.Top ? 1 : AdornedElement.RenderSize.Height - geometry.Bounds.Height - 1));
            // Without a FillBrush the shape is filled black; a null pen draws no outline.
            drawingContext.DrawGeometry(FillBrush != null ? FillBrush : Brushes.Black, StrokePen != null ? StrokePen : null, geometry);
        
        	// Pops the transform pushed above so it does not move later drawing in this context.
        	drawingContext.Pop();
		}
		
		public enum SortAdornerPlacement
		{
			Top,
			Bottom
		}
    }
}
