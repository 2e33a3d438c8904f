/*
 * Converts strings to and from Base64 over their UTF-16 little-endian bytes, e.g. "A" gives bytes
 * 41 00 and then "QQA=", and forwards MD5 hashing to NORSANEXToolKit.md5.
 */
using System;
using System.Text;

using System.Windows.Controls;




namespace NORSANEX.Helpers
{
    public class StringUtils
    {
        public static string ToBase64(string str)
        {
            byte[]  bytes   = System.Text.Encoding.Unicode.GetBytes(str);

            return System.Convert.ToBase64String(bytes);
        }

        public static string FromBase64(string b64)
        {
            // Input that is not valid Base64 makes Convert throw a FormatException.
            byte[]  bytes   = System.Convert.FromBase64String(b64);

            return System.Text.Encoding.Unicode.GetString(bytes);
        }

        public static string ToMD5(string str)
        {
            return NORSANEXToolKit.md5(str);
        }
    }
}
