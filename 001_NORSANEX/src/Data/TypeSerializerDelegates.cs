/*
 * Delegate shapes for converting values to and from text in the try pattern, and for turning
 * objects into serialized elements of a SerializedXDocument and back.
 */
using System;

namespace NORSANEX.Data
{
    public delegate bool TypeSerializerTrySerializeDelegate(Object input, out String output);
    public delegate bool TypeSerializerTryDeserializeDelegate(String input, out Object output);
    public delegate bool TypeSerializerTrySerializeDelegate<T>(T input, out String output);
    public delegate bool TypeSerializerTryDeserializeDelegate<T>(String input, out T output);

    public delegate SerializedXElement XTypeSerializerSerializer(object input, SerializedXDocument document);
    public delegate object XTypeSerializerDeserializer(SerializedXElement input, SerializedXDocument document);
}
