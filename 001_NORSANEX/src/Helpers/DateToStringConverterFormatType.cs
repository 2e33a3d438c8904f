using System;

namespace NORSANEX.Helpers
{
    /// <summary>
    /// A date part and a time part may be combined; Full gives the culture's full format.
    /// </summary>
    [Flags]
    public enum DateToStringConverterFormatType
    {
        Full = 0,
        ShortDate = 1,
        LongDate = 2,
        ShortTime = 4,
        LongTime = 8
    }
}
