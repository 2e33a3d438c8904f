using Microsoft.Win32;
using System.Windows;


namespace System.Windows
{
    /// <summary>
    /// Provides several results status the <see cref="NORSANEX.DragDropManager"/>
    /// class operations could lead to, in the context of standard dialog boxes
    /// that can be dialoged with user.
    /// </summary>
    public enum ContinueCallbackResult
    {
        /// <summary>
        /// Defines an error (typically with error code)
        /// </summary>
        Error,
        /// <summary>
        /// Defines an interruption of the full operation as opposed as <see cref="Continue"/>
        /// </summary>
        Stop,
        /// <summary>
        /// Allowsthe operation to continue processing the next significant item available.
        /// </summary>
        Continue
    }



}
