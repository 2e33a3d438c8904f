namespace NORSANEX.Helpers
{
    /// <summary>
    /// Where the editing of an item stands; None until an editing starts.
    /// </summary>
    public enum ItemEditingStatus
    {
        None,
        Editing,
        Ended,
        Canceled,
        Validated,
        Aborted
    }
}
