using System;
using System.Windows;

namespace System.Windows
{
    /// <summary>
    /// Flags: the keep bit (0x01) and the stop bit (0x10) are tested separately. KeepEntryAndStop
    /// is both bits together.
    /// </summary>
    [Flags]
    public enum FilterPredicateResult
    {
        SkipEntry           = 0x00, 
        KeepEntry           = 0x01, // keep bit mask.
        Stop                = 0x10, // stop bit mask.
        KeepEntryAndStop    = 0x11,
    }
}
