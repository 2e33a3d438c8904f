namespace NORSANEX.Events
{
    /// <summary>
    /// What a KeyboardFocusBarrier focuses when the element the focus goes to cannot take it.
    /// </summary>
    public enum KeyboardFocusBarrierFallbackPolicy
    {
        DontZeFocuz,
        LastFocusedElement,
        FirstFocusableChild
    }
}
