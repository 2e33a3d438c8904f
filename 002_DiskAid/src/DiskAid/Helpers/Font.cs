using System;
using System.Windows.Markup;
using System.IO;

namespace DiskAid.Helpers
{
    /// <summary>
    /// Font markup extension is a placeholder
    /// for easy font loading.
    /// 
    /// Windows fonts fold can be accessed as:
    /// 
    ///     {ext:Font Arial}
    ///         or
    ///     {ext:Font Wingdings}
    ///         or
    ///     {ext:Font 3of9 }
    ///         or any
    ///     {ext:Font fileName}
    ///            
    /// defined in XAML.
    /// </summary>
    public class Font : MarkupExtension
    {
        public string FontName { get; set; }
        public Font(string fontName)
        {
            this.FontName = fontName;
        }

        /// <summary>
        /// Converts font name to uri.
        /// </summary>
        public static Uri FontUri(string fontName)
        {
            // The name is combined with the system Fonts folder, so a bare file name resolves
            // there, while a rooted path replaces the folder entirely.
            string windowsFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            string fontPath = Path.Combine(windowsFolderPath, fontName);
            // Uri throws if the combined path is not a valid absolute path, so a malformed name in
            // XAML fails when the markup is loaded.
            return new Uri(fontPath);
        }

        /// <summary>
        /// Convers a font name in XAML to URL object.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Each XAML use builds a new Uri from FontName, and nothing is cached.
            return Font.FontUri(this.FontName);
        }
    }
}
