using System;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Xps.Packaging;
using System.Printing;
using System.Windows;
using System.IO;
using System.IO.Packaging;
using System.Windows.Xps;
using System.Windows.Documents.Serialization;



namespace NORSANEX.Helpers
{
	public static class PrintUtils
	{
        /// <summary>
        /// Splits the element into vertical page slices of the printable height. Content wider than
        /// the printable width is clipped, not wrapped.
        /// </summary>
        public static FixedDocument GetFixedDocument(FrameworkElement frameworkElement, PrintDialog printDialog)
        {
            PrintCapabilities   printCapabilities    = printDialog.PrintQueue.GetPrintCapabilities(printDialog.PrintTicket);
            // The page size uses the dialog's printable area, while each slice uses the ticket's
            // imageable extent, so the two sizes can differ.
            Size                pageSize            = new Size(printDialog.PrintableAreaWidth, printDialog.PrintableAreaHeight);
            Size                printableSize       = new Size(printCapabilities.PageImageableArea.ExtentWidth, printCapabilities.PageImageableArea.ExtentHeight);
            FixedDocument       fixedDoc            = new FixedDocument();

            // Prepare the source page for printing.
            frameworkElement.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
            // Measuring with infinite space gives the element's full natural height, which the
            // loop below pages through.
            frameworkElement.Arrange(new Rect(new Point(0, 0), frameworkElement.DesiredSize));

            // Re-layout the source page to reflow to the new page size. 
            Size    size    = frameworkElement.DesiredSize;

            // One page per slice. For example, a height of 2500 with a printable height of 1000
            // gives pages starting at y = 0, 1000 and 2000, so three pages.
            for(double imageYPos = 0; imageYPos < size.Height; imageYPos += printableSize.Height)
            {
                // Create a VisualBrush used to "clip" a view of the source page to 
                // create the current destination printing page. 
                VisualBrush     visualBrush     = new VisualBrush(frameworkElement);

                visualBrush.Stretch             = Stretch.None;
                visualBrush.AlignmentX          = AlignmentX.Left;
                visualBrush.AlignmentY          = AlignmentY.Top;
                visualBrush.ViewboxUnits        = BrushMappingMode.Absolute;
                visualBrush.TileMode            = TileMode.None;
                // An absolute viewbox selects the slice's rectangle in source coordinates. With
                // Stretch None it is drawn at 1:1 scale.
                visualBrush.Viewbox             = new Rect(0, imageYPos, printableSize.Width, printableSize.Height);

                // Create the new PageContent object to hold the destination printing page. 
                // A PageContent object is the smallest unit of content that can be added to a FixedDocument. 
                // FixedPages cannot be added directly to a FixedDocument.
                PageContent     pageContent     = new PageContent();
                
                // A FixedPage wraps content that cannot span more than one page. It is the smallest unit of content
                // that can be used with fixed content types like FixedDocument.
                FixedPage       fixedPage       = new FixedPage();

                pageContent.Child               = fixedPage;
                fixedDoc.Pages.Add(pageContent);

                // Specify width and height of the new FixedPage object
                fixedPage.Width                 = pageSize.Width;
                fixedPage.Height                = pageSize.Height;

                // Create a visual "rectangle" and set the clipping brush as its Background property. 
                Canvas canvas                   = new Canvas();
                // Offsets the slice to the imageable area's origin so it lands inside the printer
                // margins.
                FixedPage.SetLeft(canvas, printCapabilities.PageImageableArea.OriginWidth);
                FixedPage.SetTop (canvas, printCapabilities.PageImageableArea.OriginHeight);
                canvas.Width                    = printableSize.Width;
                canvas.Height                   = printableSize.Height;
                canvas.Background               = visualBrush;
                fixedPage.Children.Add(canvas);
            }

            return fixedDoc;
        }

        public static void ShowPrintPreview(FixedDocument fixedDoc)
        {
            Window window               = new Window();
            DocumentViewer viewer       = new DocumentViewer();
            viewer.Document             = fixedDoc;
            window.Content              = viewer;
            window.ShowDialog();
        }

        public static void SaveToPDFDocument(FrameworkElement frameworkElement, string filePath)
        {
            // A new PrintDialog is used only for its default queue and ticket, which set the page
            // size.
            PrintDialog printDialog     = new PrintDialog();
            FixedDocument fixedDoc      = GetFixedDocument(frameworkElement, printDialog);

            // The document is written to filePath as an XPS package.
            Package         package     = Package.Open(filePath, FileMode.Create);
            XpsDocument     document    = new XpsDocument(package);
            XpsDocumentWriter writer    = XpsDocument.CreateXpsDocumentWriter(document);

            writer.Write(fixedDoc.DocumentPaginator);

            document.Close();
            package.Close();
        }
	}
}
