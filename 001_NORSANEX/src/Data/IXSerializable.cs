namespace NORSANEX.Data
{
    /// <summary>
    /// A type that writes itself into a serialized document. An implementer also declares
    /// <c>static object XDeserialize(SerializedXObject input, SerializedXDocument document)</c>,
    /// which XTypeSerializer looks up by reflection to read it back.
    /// </summary>
    public interface IXSerializable
    {
        SerializedXObject XSerialize(SerializedXDocument document);
    }
}
