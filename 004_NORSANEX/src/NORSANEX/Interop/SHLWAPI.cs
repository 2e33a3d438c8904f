using System;
using System.Runtime.InteropServices;
using System.Text;

namespace NORSANEX.Interop
{
    public static class SHLWAPI
    {
        [Flags]
        public enum ASSOCF : uint
        {
            VERIFY = 0x00000040
        }

        public enum ASSOCSTR
        {
            EXECUTABLE = 2,
            FRIENDLYAPPNAME = 4,
            DEFAULTICON = 15
        }

        /// <summary>
        /// Returns S_OK (0) when pszOut was filled, S_FALSE (1) when pszOut is null and pcchOut
        /// now holds the length needed.
        /// </summary>
        [DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
        public static extern uint AssocQueryString(ASSOCF flags, ASSOCSTR str, string pszAssoc, string pszExtra, [Out] StringBuilder pszOut, ref uint pcchOut);
    }
}
