/*
 * Formats a DateTime bound value as text for WPF data binding, in one direction only. Convert
 * picks a culture from Lang or the current thread, then lets CustomFormat win over FormatType;
 * otherwise it builds a pattern from the culture's date and time patterns, joined by a space.
 * Non-date values pass through unchanged if they are strings and become "n/a" otherwise.
 */
using System;
using System.Threading;
using System.Windows.Data;
using System.Globalization;

namespace NORSANEX.Helpers {
	public class DateToStringConverter : IValueConverter {
		public string				Lang			{get; set;}
		public DateToStringConverterFormatType	FormatType		{get; set;}
		public string				CustomFormat	{get; set;}

		public DateToStringConverter() {
		}







		//===================================================================
		// Conversion
		//===================================================================

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// Lang overrides both the thread culture and the culture argument supplied by the
			// binding, which this method never reads.
			CultureInfo	cultureInfo	= (Lang != null && Lang != ""? new CultureInfo(Lang) : Thread.CurrentThread.CurrentCulture);
			string		ret			= "";

			if(!(value is DateTime)) {
				if(value is string)	return value;
				return "n/a";
			}

			System.DateTime date = (System.DateTime)value;

			// If we have a custom format, return it...
			if(CustomFormat != null && CustomFormat != "") return date.ToString(CustomFormat, cultureInfo);

			// If Convert as Full, return it...
			if(FormatType == DateToStringConverterFormatType.Full) return date.ToString(cultureInfo);
			
			// Form our DateTime format string, according to type...
			if(FormatType.HasFlag(DateToStringConverterFormatType.ShortDate))	ret	= cultureInfo.DateTimeFormat.ShortDatePattern;
			else if(FormatType.HasFlag(DateToStringConverterFormatType.LongDate))ret	= cultureInfo.DateTimeFormat.LongDatePattern;

			// Date flags are read before time flags, so ShortDate|ShortTime under en-US gives
			// "M/d/yyyy" + " " + "h:mm tt"; when no date or time flag is set, the pattern stays
			// empty and ToString falls back to the general format.
			if(FormatType.HasFlag(DateToStringConverterFormatType.ShortTime))	ret+= (ret != "" ? " " : "") + cultureInfo.DateTimeFormat.ShortTimePattern;
			else if(FormatType.HasFlag(DateToStringConverterFormatType.LongTime))ret+= (ret != "" ? " " : "") + cultureInfo.DateTimeFormat.LongTimePattern;

			// Do the conversion...
			return date.ToString(ret, cultureInfo);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
