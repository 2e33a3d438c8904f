/*
 * Markup extension that converts Text into either the glyph index list or the advance width list
 * for the font at FontUri, depending on which property it is assigned to. Both helpers load a
 * fresh GlyphTypeface on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace DiskAid.Helpers {
	public class Glyph : MarkupExtension {
		public string Text { get; set; }
		public Uri FontUri { get; set; }
		public double FontSize { get; set; }

		public Glyph() { }
		
		public Glyph(string text) {
			Text = text;
		}

		public static List<ushort> GlyphIndices(string text, Uri fontUri) {
			List<ushort> result = new List<ushort>();
			GlyphTypeface glyphTypeface = new GlyphTypeface(fontUri);
			char[] chars = text.ToCharArray();
			ushort glyphIndex;
			// Characters the font does not map are skipped in both helpers, so the two lists stay
			// the same length and in the same order.
			foreach (char c in chars)
				if (glyphTypeface.CharacterToGlyphMap.TryGetValue(c, out glyphIndex))
					result.Add(glyphIndex);
			return result;
		}

		public static List<double> AdvanceWidths(string text, Uri fontUri, double fontSize) {
			List<double> result = new List<double>();
			GlyphTypeface glyphTypeface = new GlyphTypeface(fontUri);
			char[] chars = text.ToCharArray();
			ushort glyphIndex;
			double advanceWidth;
			foreach (char c in chars)
				if (glyphTypeface.CharacterToGlyphMap.TryGetValue(c, out glyphIndex)) {
					// Advance widths are in em units, so 0.5 at FontSize 12 gives 6; an unset
					// FontSize of 0 makes every width 0.
					advanceWidth = glyphTypeface.AdvanceWidths[glyphIndex] * fontSize;
					result.Add(advanceWidth);
				}
			return result;
		}
		
		public override object ProvideValue(IServiceProvider serviceProvider) {
			IProvideValueTarget provider = serviceProvider as IProvideValueTarget;
			// The target is matched by its property name text; any other property gets null.
			if (provider.TargetProperty.ToString().Contains("GlyphIndices"))
				return GlyphIndices(this.Text, this.FontUri);
			else if (provider.TargetProperty.ToString().Contains("AdvanceWidths"))
				return AdvanceWidths(this.Text, this.FontUri, this.FontSize);

			return null;
			}
	}
}
