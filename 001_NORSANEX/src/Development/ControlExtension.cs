/*
 * Serializes a WPF control's current ControlTemplate or Style back into XAML text. Both methods
 * work the same way: an XmlWriter over a StringBuilder receives the XamlWriter output, and the
 * builder's text is returned.
 */
using System.Text;
using System.Windows.Controls;
using System.Xml;
using System.Windows.Markup;
using System.Windows;

namespace NORSANEX.Development
{
	public static class ControlExtension
	{
        /// <summary>
        /// Returns the control's ControlTemplate as XAML (Extensible Application Markup Language).
        /// </summary>
        public static string TemplateToXaml(this Control source)
        {
            var stringBuilder = new StringBuilder();
            // Four-space indentation, with every attribute on its own line, keeps long template
            // markup readable when it is printed or compared side by side.
            var xmlWriter = XmlWriter.Create(
                stringBuilder,
                new XmlWriterSettings() { Indent = true, IndentChars = new string(' ', 4), NewLineOnAttributes = true});
            XamlWriter.Save(source.Template, xmlWriter);

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns the control's Style as XAML (Extensible Application Markup Language).
        /// </summary>
        public static string StyleToXaml(this Control source)
        {
            var stringBuilder = new StringBuilder();
            var xmlWriter = XmlWriter.Create(
                stringBuilder,
                new XmlWriterSettings() { Indent = true, IndentChars = new string(' ', 4), NewLineOnAttributes = true });
            XamlWriter.Save(source.Style, xmlWriter);

            return stringBuilder.ToString();
        }
	}
}
