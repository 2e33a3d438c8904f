namespace NORSANEX.Helpers
{
    /// <summary>
    /// The step of a type-select search that a TypeSelectListener reports to its SelectionAction.
    /// </summary>
    public enum TypeSelectListenerState
    {
        Start,
        Continue,
        KeyRepetition,
        SearchRepetition,
        End
    }
}
