/*
 * Holds one type together with the alias that stands for it in a serialized document. It also
 * keeps the type's full and assembly-qualified names, taken at construction, and whether its full
 * name alone resolves the type again.
 */
using System;

namespace NORSANEX.Data
{
    public class AliasedType
    {
        public Type Type { get; private set; }
        public string AssemblyQualifiedName { get; private set; }
        public string FullName { get; private set; }
        public string Prefix { get; private set; }
        public bool UsesFullNameOnly { get; private set; }

        public AliasedType(Type type, string prefix, bool canUseFullNameOnly)
        {
            Type = type;
            AssemblyQualifiedName = type.AssemblyQualifiedName;
            FullName = type.FullName;
            Prefix = prefix;
            UsesFullNameOnly = canUseFullNameOnly;
        }
    }
}
