namespace NORSANEX.Data
{
    /// <summary>
    /// The tags of a serialized document; SerializedXDocumentTagInfo gives each its short name.
    /// </summary>
    public enum SerializedXDocumentTagType
    {
        Root,
        Header,
        Alias,
        Body,
        Object,
        Property,
        Data,
        List
    }

    /// <summary>
    /// The attributes of a serialized document's tags; SerializedXDocumentTagInfo gives each its
    /// short name.
    /// </summary>
    public enum SerializedXDocumentTagAttributeType
    {
        AliasName,
        AliasValue,
        ObjectType,
        PropertyName,
        ListType,
        DataType
    }
}
