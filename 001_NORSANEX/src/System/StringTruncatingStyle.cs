/*
 * Three truncation positions for strings: left, middle or right.
 */
using Microsoft.Win32;
using System.Windows;


namespace System
{
    public enum StringTruncatingStyle
    {
        Left,
        Middle,
        Right
    }

}
