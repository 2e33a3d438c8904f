namespace NORSANEX.Data
{
    /// <summary>
    /// The kind of a node of a serialized document, as each SerializedXNode subclass reports it.
    /// </summary>
    public enum SerializedXNodeType
    {
        Node,
        Element,
        Object,
        Property,
        Data,
        List,
        Document
    }
}
