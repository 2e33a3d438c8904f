using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

using NORSANEX.Helpers;

namespace NORSANEX.Extensions
{
    public static class StringExtension
    {
        /// <summary>
        /// The localized text of this key (see L10N.Localize).
        /// </summary>
        public static string Localize(this string key)
        {
            return L10N.Localize(key);
        }

        /// <summary>
        /// The localized text of this key, with its variables replaced by the given values.
        /// </summary>
        public static string Localize(this string key, Dictionary<string, string> variables)
        {
            return L10N.Localize(key, variables);
        }

        /// <summary>
        /// The localized text of this key, with its one variable replaced by the given value.
        /// </summary>
        public static string Localize(this string key, string variableName, string variableValue)
        {
            return L10N.Localize(key, variableName, variableValue);
        }

        /// <summary>
        /// The size the text takes in this typeface and font size, wrapped at maxWidth (infinity
        /// for a single unwrapped line). A null text measures as empty.
        /// </summary>
        public static Size SizeConstrainedToWidth(this string text, double maxWidth, Typeface typeface, double fontSize)
        {
            FormattedText formattedText = new FormattedText(text ?? "", CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, typeface, fontSize, Brushes.Black);

            if (!double.IsInfinity(maxWidth) && maxWidth > 0)
                formattedText.MaxTextWidth = maxWidth;

            return new Size(formattedText.WidthIncludingTrailingWhitespace, formattedText.Height);
        }
    }
}
