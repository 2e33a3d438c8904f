/*
 * Keeps a two-way mapping between types and short aliases, and resolves type names against an
 * ordered list of assemblies. A type gets an alias in one of two ways: on demand through the Type
 * indexer, or by name through AddType, as when a parsed header is read back. Generated aliases
 * come from a counter written in the 62-character alphabet that skips names already taken. Both
 * dictionaries are filled together in AddType, so an alias and its type stay paired. The string
 * indexer finds an entry by alias, full name or assembly-qualified name.
 */
using System.Collections.Generic;
using System.Reflection;
using System;

namespace NORSANEX.Data
{
    public class AliasedTypeCollection
    {
        // ================================================================
        // STATIC MEMBERS
        // ================================================================

        
        private static readonly string _Alphabet = "abcdefghijklmnopqrstuvwxyz1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private static int _AlphabetLength = _Alphabet.Length;    

        // ================================================================
        // PROPERTIES
        // ================================================================

        // ----------------------------------------------------------------
        private List<Assembly> _AssemblyListToLoadTypes = new List<Assembly>();
        // ----------------------------------------------------------------
        public Dictionary<Type, AliasedType>.ValueCollection PrefixedTypes { get { return _AliasedTypeByTypes.Values; } }

        // ----------------------------------------------------------------

        protected Dictionary<Type, AliasedType> _AliasedTypeByTypes = new Dictionary<Type, AliasedType>();
        protected Dictionary<string, AliasedType> _AliasedTypeByNames = new Dictionary<string, AliasedType>();

        // ================================================================
        // CTOR / INIT
        // ================================================================

        public AliasedTypeCollection()
        {
            // The search order is the core library first, then the entry assembly, then this
            // assembly, then whatever AddAssemblyToLoadType appends later.
            _AssemblyListToLoadTypes.Add(typeof(string).Assembly);
            // GetEntryAssembly can return null, for example when the code is hosted from unmanaged
            // code; it is then left out.
            AddAssemblyToLoadType(Assembly.GetEntryAssembly());
            _AssemblyListToLoadTypes.Add(Assembly.GetExecutingAssembly());
        }

        // ================================================================
        // MEMBERS
        // ================================================================

        // ----------------------------------------------------------------

        public void AddAssemblyToLoadType(Assembly assembly)
        {
            // Null and already listed assemblies are ignored, so an assembly added through this
            // method appears at most once.
            if (assembly == null || _AssemblyListToLoadTypes.Contains(assembly))
            {
                return;
            }

            _AssemblyListToLoadTypes.Add(assembly);
        }

        public void RemoveAssemblyToLoadType(Assembly assembly)
        {
            if (assembly == null || !_AssemblyListToLoadTypes.Contains(assembly))
            {
                return;
            }

            // The three assemblies the constructor adds are refused, so the core library and both
            // application assemblies stay searchable.
            if (assembly == typeof(string).Assembly ||
                assembly == Assembly.GetEntryAssembly() ||
                assembly == Assembly.GetExecutingAssembly())
            {
                Debugging.Obbevik.Warning("The assemblies: mscorlib, the entry assembly and the currently exectuing one cannot be removed...");
                return;
            }

            _AssemblyListToLoadTypes.Remove(assembly);
        }

        /// <summary>
        /// Tries each listed assembly's GetType with the name, then falls back to Type.GetType,
        /// which also accepts an assembly-qualified name. Any exception, such as the
        /// ArgumentNullException a null name causes, is swallowed and null is returned, so callers
        /// only test for null.
        /// </summary>
        private Type _LoadTypeFromFullNameOrAssemblyQualifiedName(string fullNameOrAssemblyQualifiedName)
        {
            try
            {
                Type type;
                foreach (Assembly assembly in _AssemblyListToLoadTypes)
                {
                    if ((type = assembly.GetType(fullNameOrAssemblyQualifiedName)) != null)
                    {
                        return type;
                    }
                }
                return Type.GetType(fullNameOrAssemblyQualifiedName);
            }
            catch { }
            return null;
        }

        // ================================================================
        // AliasedType COLLECTION METHODS
        // ================================================================

        // ----------------------------------------------------------------

        public AliasedType AddType(Type type)
        {
            // Registers a type under the next generated alias. A type already present makes
            // Dictionary.Add throw, which is why the Type indexer checks ContainsKey before
            // calling this.
            if (type == null)
            {
                return null;
            }

            // The third argument is true when the type can be found again from its full name
            // alone, which lets the header store the shorter name.
            AliasedType prefixedType = new AliasedType(
                type, 
                _GetNextAvailableAliasName(), 
                _LoadTypeFromFullNameOrAssemblyQualifiedName(type.FullName) != null
            );
            _AliasedTypeByTypes.Add(prefixedType.Type, prefixedType);
            _AliasedTypeByNames.Add(prefixedType.Prefix, prefixedType);

            return prefixedType;
        }

        public AliasedType AddType(string typeQualifier, string aliasName = null)
        {
            // Used when reading a header: the alias comes from the document, or is generated when
            // aliasName is null. Each failure is reported and gives null instead of throwing: a
            // taken alias, a qualifier that does not load, or a type that already has an alias.
            if (aliasName != null && _AliasedTypeByNames.ContainsKey(aliasName))
            {
                Debugging.Obbevik.Error("Alias '" + aliasName + "' is already in use...");
                return null;
            }

            Type type;
            if ((type = _LoadTypeFromFullNameOrAssemblyQualifiedName(typeQualifier)) == null)
            {
                Debugging.Obbevik.Error("Could not load type from qualifier: '" + typeQualifier + "'...");
                return null;
            }

            // Checked only after loading, because a qualifier written as a full name and one
            // written as an assembly-qualified name can load the same registered type.
            if (_AliasedTypeByTypes.ContainsKey(type))
            {
                Debugging.Obbevik.Error("Type '" + typeQualifier + "' already has the alias '" + _AliasedTypeByTypes[type].Prefix + "'...");
                return null;
            }

            AliasedType prefixedType = new AliasedType(
                type, 
                aliasName ?? _GetNextAvailableAliasName(), 
                _LoadTypeFromFullNameOrAssemblyQualifiedName(type.FullName) != null
            );
            _AliasedTypeByTypes.Add(prefixedType.Type, prefixedType);
            _AliasedTypeByNames.Add(prefixedType.Prefix, prefixedType);

            return prefixedType;
        }

        public AliasedType this[Type type]
        {
            get
            {
                // For a non-null type this never returns null, because an unknown type is
                // registered on first access. This is how serialization collects the aliases that
                // the header later lists.
                if (type == null)
                {
                    return null;
                }

                if (!_AliasedTypeByTypes.ContainsKey(type))
                {
                    AddType(type);
                }

                return _AliasedTypeByTypes[type];
            }
        }

        public AliasedType this[string typeQualifier]
        {
            get
            {
                if (string.IsNullOrEmpty(typeQualifier))
                {
                    return null;
                }
                
                // A linear scan over all registered types: the qualifier may match the alias, the
                // full name or the assembly-qualified name, and the first match found is returned.
                // Unknown qualifiers are only reported, never loaded or registered.
                foreach (AliasedType prefixType in _AliasedTypeByNames.Values)
                {
                    if (typeQualifier == prefixType.Prefix ||
                        typeQualifier == prefixType.FullName ||
                        typeQualifier == prefixType.AssemblyQualifiedName)
                    {
                        return prefixType;
                    }
                }
                Debugging.Obbevik.Warning("Could not found a type with the qualifier: '" + typeQualifier + "'...");
                return null;
            }
        }

        // ================================================================
        // ALIAS METHODS
        // ================================================================

        private string _GetNextAvailableAliasName()
        {
            // The alias is derived from the number of registered types. For example, 0 gives "a",
            // 61 gives "Z", 62 gives "aa" and 63 gives "ab". A number whose alias a caller already
            // chose is passed over.
            int index = _AliasedTypeByTypes.Count;

            string name;
            do
            {
                // Each outer pass tries the next counter value, so a name a caller already chose
                // costs one extra pass. For example, with one type registered under an explicit
                // "b", count 1 yields the taken "b" and count 2 yields "c".
                int count = index++;
                name = "";
                do
                {
                    // Characters are built right to left. The remainder picks the last character,
                    // then the count drops to the value of the remaining prefix, and the minus one
                    // lets "a" also act as a leading character. For example, 124 has remainder 0,
                    // giving "a", and 124/62-1 = 1 gives "b", so the name is "ba"; the loop stops
                    // when the count reaches -1.
                    name = _Alphabet[count % _AlphabetLength] + name;
                    count -= count % _AlphabetLength;
                    count = count / _AlphabetLength - 1;
                }
                while (count > -1);
            }
            while (_AliasedTypeByNames.ContainsKey(name));

            return name;
        }
    }
}
