/*
 * Two values by declaration order: Visitor is 0, Theacher is 1.
 */
namespace NORSANEX.Data
{
    public enum XSerializablePersonType
    {
        Visitor,
        Theacher
    }
}
