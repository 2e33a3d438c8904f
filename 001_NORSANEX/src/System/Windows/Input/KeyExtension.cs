/*
 * Turns a WPF Key into the character it types under the current keyboard layout and modifier
 * state, by calling user32 through a nested P/Invoke class.
 */
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Text; // ReSharper disable InconsistentNaming

namespace System.Windows.Input
{
	public static class KeyExtension
	{
		public static string ConvertToString(this Key source)
		{
			return _NativeMethods.GetCharFromKey(source).ToString();
		}

		static class _NativeMethods
		{
			[DllImport("user32.dll")]
			public static extern bool GetKeyboardState(byte[] lpKeyState);

			[DllImport("user32.dll")]
			public static extern uint MapVirtualKey(uint uCode, MapType uMapType);

			[DllImport("user32.dll")]
			public static extern int ToUnicode(
				uint wVirtKey,
				uint wScanCode,
				byte[] lpKeyState,
				[Out, MarshalAs(UnmanagedType.LPWStr)]
				StringBuilder pwszBuff,
				int cchBuff,
				uint wFlags);

			public enum MapType : uint
			{
				MAPVK_VK_TO_VSC		= 0x0,
				MAPVK_VSC_TO_VK		= 0x1,
				MAPVK_VK_TO_CHAR	= 0x2,
				MAPVK_VSC_TO_VK_EX	= 0x3,
			}

			public static char GetCharFromKey(Key key)
			{
				char ch = ' ';

				int virtualKey					= KeyInterop.VirtualKeyFromKey(key);
				byte[] keyboardState			= new byte[256];
				// The snapshot of all 256 key states lets ToUnicode honour keys held down, such as
				// Shift turning a letter into upper case.
				GetKeyboardState(keyboardState);

				uint scanCode					= MapVirtualKey((uint)virtualKey, MapType.MAPVK_VK_TO_VSC);
				StringBuilder stringBuilder		= new StringBuilder(2);

				// ToUnicode returns -1 for a dead key and 0 for no translation, and both leave the
				// space default; one or more characters keep only the first.
				int result						= ToUnicode((uint)virtualKey, scanCode, keyboardState, stringBuilder, stringBuilder.Capacity, 0);
				switch (result)
				{
					case (-1):
						break;
					case (0):
						break;
					case (1):
						{
							ch = stringBuilder[0];
							break;
						}
					default:
						{
							ch = stringBuilder[0];
							break;
						}
				}

				return ch;
			}
		}
	}
}
