/*
 * Draws each message cell from XML held in the bound value instead of showing the raw text. Paint
 * lets the base class draw the background and borders with empty text. If the XML has an m
 * element, it then draws a bold header from the td text, plus tf when the owning column's showFrom
 * is set. The HTML-decoded b text is wrapped below the header, and the row is resized to fit it.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace DiskAid{
	public class DataGridViewColumnMessageCell : System.Windows.Forms.DataGridViewTextBoxCell{

		protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
			string formattedValue2 = "";
			
			XmlDocument xmlDoc = null;
			DataGridViewColumnMessage column = null;
			
			// Empty values are passed so the base draws the background, borders and selection but
			// not the raw XML.
			base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, "", "", errorText, cellStyle, advancedBorderStyle, paintParts);
			
			formattedValue2 = "";

			// Null, DBNull or empty values get nothing beyond the base painting.
			if (value != null && !(Convert.IsDBNull(value)) && Convert.ToString(value).Length > 0) {
				formattedValue2 = Convert.ToString(value);
				xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(formattedValue2);

				// XML without an m element leaves the cell blank.
				if (null != xmlDoc.SelectSingleNode("//m")) {
					column = (DataGridViewColumnMessage)this.OwningColumn;
					DataGridView dg = column.DataGridView;
					string strDate = xmlDoc.SelectSingleNode("//td").InnerText;
					string strMessage = strDate;
					if (column.showFrom) {
						string strFrom = xmlDoc.SelectSingleNode("//tf").InnerText;
						strMessage += " " + strFrom;
					}
					string strBody = HttpUtility.HtmlDecode(xmlDoc.SelectSingleNode("//b").InnerText);
					string strIsRead = xmlDoc.SelectSingleNode("//r").InnerText;
					string strDirection = xmlDoc.SelectSingleNode("//k").InnerText;
					formattedValue2 = "-----" + "\r\n" + strMessage + "\r\n\r\n" + strBody + "\r\n\r\n\r\n";
					bool isUnread = false;
					// Only an r value of exactly "1" marks the message unread; any other value
					// counts as read.
					if (strIsRead.Equals(("1"))) {
						isUnread = true;
					} else {
						isUnread = false;
					}
					StringFormat format1 = new StringFormat();
					format1.Trimming = StringTrimming.Word;
					// The header sits 3 pixels in from the cell corner. The body starts 20 pixels
					// down and wraps at the cell width minus 6, e.g. 294 pixels for a 300-pixel
					// cell.
					int margin = 3;
					Font fontBody = column.InheritedStyle.Font;
					Font fontHeader = new Font(column.InheritedStyle.Font, FontStyle.Bold);
					SizeF size1 = graphics.MeasureString(strMessage, fontHeader);
					PointF point2Header = new PointF(margin, margin);
					RectangleF rectangleHeader = new RectangleF(((float)cellBounds.X) + point2Header.X, ((float)cellBounds.Y) + point2Header.Y, size1.Width, size1.Height);
					SizeF size2 = graphics.MeasureString(strBody, fontBody, (cellBounds.Width - margin * 2), format1);
					PointF point2 = new PointF(margin, 20);
					RectangleF rectangle = new RectangleF(((float)cellBounds.X) + point2.X, ((float)cellBounds.Y) + point2.Y, size2.Width, size2.Height);
					
					Color fontColorHeader = new Color();
					Color fontColor = new Color();
					// Selected rows draw a gray header and the style's selection fore color.
					// Otherwise the header is red when unread and blue when read, and the body is
					// black.
					if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
					{
						fontColorHeader = Color.FromArgb(184,184,184);
						fontColor = column.InheritedStyle.SelectionForeColor;
					} else {
						SolidBrush brushBack = null;
						if (isUnread) //if status is UNREAD
						{
							fontColorHeader = Color.Red;
							int type = Convert.ToInt16(strDirection);
							switch(type) 
							{
								case 0:
								case 1:
									brushBack = new SolidBrush(Color.FromArgb(146,211,63));
									break;
								case 2:
									brushBack = new SolidBrush(Color.FromArgb(153,201,254));
									break;
								default:
									break;
							}
						} else {
							fontColorHeader = Color.Blue;
							brushBack = new SolidBrush(Color.FromArgb(221,221,221));
						}
						fontColor = Color.Black;
					}
					
					SolidBrush brush = new SolidBrush(fontColorHeader);
					graphics.DrawString(strMessage, fontHeader, brush, rectangleHeader);
					
					SolidBrush fontBrush = new SolidBrush(fontColor);
					graphics.DrawString(strBody, fontBody, fontBrush, rectangle, format1);
	
					// Row height becomes 26 pixels plus the measured body height, e.g. a 40-pixel
					// body gives a 66-pixel row.
					dg.Rows[rowIndex].Height = (int) ((float) (margin * 2 + 20) + size2.Height);
				}
			}
			return;
			
		}
			
	}

}
