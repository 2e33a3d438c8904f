/*
 * Turns a byte count into a localized size string such as "1.5 MB". Every overload ends in the
 * four-argument StringForDataSize. That method resolves Auto to a decimal unit and divides by 1000
 * or 1024 once per unit step. It then appends a unit name from L10N, or a short abbreviation when
 * no translation exists.
 */
using System;

namespace NORSANEX.Helpers {
	public class FileSize {
		/// <summary>
		/// The low byte is the step above bytes (1 for kilo or kibi up to 8 for yotta or yobi);
		/// 0x100 marks powers of 1000 and 0x200 powers of 1024, and StringForDataSize tests the
		/// 0x100 bit to choose its divisor.
		/// </summary>
		public enum DataSizeType: int {
			Auto		= 0,
			Bytes		= 1,

			//	-----------------------------------------------------
			//	Base Decimal (1000)
			//	-----------------------------------------------------
			KiloBytes	= 0x100 + 1,	// 1,000			B	(10^3  B)
			MegaBytes	= 0x100 + 2,	// 1,000,000		B	(10^6  B)
			GigaBytes	= 0x100 + 3,	// 1,000,000,000	B	(10^9  B)
			TeraBytes	= 0x100 + 4,	// 			B	(10^12 B)
			PetaBytes	= 0x100 + 5,	// 				B (10^15 B)
			ExaBytes	= 0x100 + 6,	// 				B (10^18 B)
			ZettaBytes	= 0x100 + 7,	// 				B (10^21 B)
			YottaBytes	= 0x100 + 8,	// 				B (10^24 B)

			//	-----------------------------------------------------
			//	Base Binary (1024)
			//	-----------------------------------------------------
			KibiBytes	= 0x200 + 1,	// 1,024			B	(2^10  B)
			MebiBytes	= 0x200 + 2,	// 1,048,576		B	(2^20  B)
			GibiBytes	= 0x200 + 3,	// 1,073,741,824	B	(2^30  B)
			TebiBytes	= 0x200 + 4,	// 			B	(2^40  B)
			PebiBytes	= 0x200 + 5,	// 				B	(2^50  B)
			ExbiBytes	= 0x200 + 6,	// 				B	(2^60  B)
			ZebiBytes	= 0x200 + 7,	// 				B	(2^70  B)
			YobiBytes	= 0x200 + 8		// 				B	(2^80  B)
		}

		//	-----------------------------------------------------
		//	
		//		StringForDataSize
		//	
		//	-----------------------------------------------------
		public static string StringForDataSize(ulong bytes) {
			// Defaults to automatic unit choice with one decimal place.
			return StringForDataSize(bytes, DataSizeType.Auto, 1);
		}

		public static string StringForDataSizeAppleFlavor(ulong bytes) {
			// Values strictly between 1000 and 1000000 are first rounded to whole thousands, so
			// 1499 becomes 1000 and prints "1.0 KB", while 1500 becomes 2000 and prints "2.0 KB".
			if(bytes >  1000 && bytes <  1000000)	bytes = (ulong)(Math.Round(bytes / 1000.0) * 1000);

			return StringForDataSize(bytes);
		}

		public static string StringForDataSize(ulong bytes, uint decimals) {
			return StringForDataSize(bytes, DataSizeType.Auto, decimals);
		}

		public static string StringForDataSize(ulong bytes, DataSizeType unit) {
			return StringForDataSize(bytes, unit, 1);
		}

		public static string StringForDataSize(ulong bytes, DataSizeType unit, uint decimals) {
			//	Switch the unit to auto if required...
			if(unit == DataSizeType.Auto) {
				// Auto only ever picks decimal units, testing the largest threshold first;
				// 1,500,000 bytes selects MegaBytes. Binary units are used only when a caller asks
				// for one explicitly.
				if		(bytes >= 1000000000000000000)	unit = DataSizeType.ExaBytes;
				else if	(bytes >=    1000000000000000)	unit = DataSizeType.PetaBytes;
				else if	(bytes >=       1000000000000)	unit = DataSizeType.TeraBytes;
				else if	(bytes >=          1000000000)	unit = DataSizeType.GigaBytes;
				else if	(bytes >=             1000000)	unit = DataSizeType.MegaBytes;
				else if	(bytes >=                1000)	unit = DataSizeType.KiloBytes;
				else									unit = DataSizeType.Bytes;
			}

			//	Determine Base per KibiByte/Decimal selecting...
			double			curBase			= ((unit & (DataSizeType)0x100) != 0 ? 1000 : 1024);
			string			localizeKey		= null;
			string			abvTypeString	= null;
			double			unitBytes		= 0;

			//	Process Bytes case first, having different behaviour (no decimals)...
			if(unit == DataSizeType.Bytes) {
				// Bytes prints the raw integer with no decimals, so 999 gives "999 B" unless a
				// translation exists for the key.
				abvTypeString	= "B";

				localizeKey		= "DDNANSStringDataSizeTypeBytes";
				string lname	= L10N.Localize(localizeKey);
				// A result equal to the key means L10N found no translation, so the abbreviation
				// stands in.
				lname			= (lname == localizeKey ? abvTypeString : lname);

				return bytes.ToString() + " " + lname;
			}

			//	Infer unit information...
			switch(unit) {
				//	Base 1000
				case DataSizeType.KiloBytes:	abvTypeString = "KB";	localizeKey = "DDNANSStringDataSizeTypeKiloBytes";	unitBytes = (double)bytes / curBase;	break;
				// Each unit step divides by curBase once more, so 1,500,000 bytes as MegaBytes is
				// divided by 1000 twice, giving 1.5, and with one decimal prints "1.5 MB"
				// (separator follows the current culture).
				case DataSizeType.MegaBytes:	abvTypeString = "MB";	localizeKey = "DDNANSStringDataSizeTypeMegaBytes";	unitBytes = (double)bytes / curBase / curBase;	break;
				case DataSizeType.GigaBytes:	abvTypeString = "GB";	localizeKey = "DDNANSStringDataSizeTypeGigaBytes";	unitBytes = (double)bytes / curBase / curBase / curBase;			break;
				case DataSizeType.TeraBytes:	abvTypeString = "TB";	localizeKey = "DDNANSStringDataSizeTypeTeraBytes";	unitBytes = (double)bytes / curBase / curBase / curBase / curBase;					break;
				case DataSizeType.PetaBytes:	abvTypeString = "PB";	localizeKey = "DDNANSStringDataSizeTypePetaBytes";	unitBytes = (double)bytes / curBase / curBase / curBase / curBase / curBase;						break;
				case DataSizeType.ExaBytes:		abvTypeString = "EB";	localizeKey = "DDNANSStringDataSizeTypeExaBytes";	unitBytes = (double)bytes / curBase / curBase / curBase / curBase / curBase / curBase;								break;

				//	Base 1024
				case DataSizeType.KibiBytes:	abvTypeString = "KiB";	localizeKey = "DDNANSStringDataSizeTypeKibiBytes";	unitBytes = (double)bytes / curBase;	break;
				// Binary units divide by 1024 because their 0x200 bit leaves the 0x100 test false;
				// 1,048,576 bytes as MebiBytes gives exactly 1.0.
				case DataSizeType.MebiBytes:	abvTypeString = "MiB";	localizeKey = "DDNANSStringDataSizeTypeMebiBytes";	unitBytes = (double)bytes / curBase / curBase;	break;
				case DataSizeType.GibiBytes:	abvTypeString = "GiB";	localizeKey = "DDNANSStringDataSizeTypeGibiBytes";	unitBytes = (double)bytes / curBase / curBase / curBase;			break;
				case DataSizeType.TebiBytes:	abvTypeString = "TiB";	localizeKey = "DDNANSStringDataSizeTypeTebiBytes";	unitBytes = (double)bytes / curBase / curBase / curBase / curBase;					break;
				case DataSizeType.PebiBytes:	abvTypeString = "PiB";	localizeKey = "DDNANSStringDataSizeTypePebiBytes";	unitBytes = (double)bytes / curBase / curBase / curBase / curBase / curBase;						break;
				case DataSizeType.ExbiBytes:	abvTypeString = "EiB";	localizeKey = "DDNANSStringDataSizeTypeExbiBytes";	unitBytes = (double)bytes / curBase / curBase / curBase / curBase / curBase / curBase;								break;

				// Zetta, Yotta, Zebi and Yobi have no case here, so requesting them returns null
				// rather than a string.
				default: return null;
			}

			//	Localize the unit name if we have a string for it...
			string lgroup = L10N.Localize(localizeKey);
			// The same fallback as for bytes, for example "KiB" when the kibibyte key has no
			// translation.
			if(lgroup == localizeKey) lgroup = abvTypeString;

			//	Return our formed string...
			return unitBytes.ToString("F" + decimals.ToString()) + " " + lgroup;
		}
	}
}
