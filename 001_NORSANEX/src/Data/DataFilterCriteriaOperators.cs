using System;

namespace NORSANEX.Data
{
    /// <summary>
    /// How the criteria of a compound criteria or a filter are joined.
    /// </summary>
    public enum DataFilterCriteriaCompoundOperator
    {
        LogicalAND,
        LogicalOR
    }

    /// <summary>
    /// How a field value is compared with the value to test.
    /// </summary>
    public enum DataFilterCriteriaMatchOperator
    {
        Equal,
        NotEqual,
        GreaterThan,
        GreaterOrEqual,
        LowerThan,
        LowerOrEqual
    }

    /// <summary>
    /// How two texts are compared: ExactMatch is ordinal; the other flags ignore case or
    /// diacritics, and NaturalMatch ignores both.
    /// </summary>
    [Flags]
    public enum DataFilterCriteriaMatchTextOption
    {
        ExactMatch = 0,
        CaseInsensitiveMatch = 1,
        DiacriticInsensitiveMatch = 2,
        NaturalMatch = CaseInsensitiveMatch | DiacriticInsensitiveMatch
    }
}
