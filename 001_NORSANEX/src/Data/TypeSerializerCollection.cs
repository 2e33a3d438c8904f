using System;
using System.Collections.Generic;

using NORSANEX;
using NORSANEX.Debugging;

namespace NORSANEX.Data
{
    /// <summary>
    /// Looks up a serializer registered on this instance first, then falls back to a shared
    /// per-type cache built from TypeConverter.
    /// </summary>
    public class TypeSerializerCollection
    {
        #region TypeSerializerByTypeConverter
        // Class used when serializing / Unserializing a type without capable serializer object
        private class TypeSerializerByConverter : Singleton<TypeSerializerByConverter>
        {
            protected TypeSerializerByConverter()
            {}

            public TypeSerializer this[Type type]
            {
                get
                {
                    // The cache is static and not locked, so concurrent first lookups can race.
                    if (!_Serializers.ContainsKey(type))
                        _Serializers[type] = new TypeSerializer(type);
                    return _Serializers[type];
                }
            }

            private static Dictionary<Type, TypeSerializer> _Serializers = new Dictionary<Type, TypeSerializer>();
        }


        static TypeSerializerCollection()
        {
            // The static constructor fetches the singleton once; Singleton requires the
            // constructor to be non-public.
            _SerializerByTypeConverter = Singleton<TypeSerializerByConverter>.Instance;
        }
        #endregion

        private static TypeSerializerByConverter _SerializerByTypeConverter;
        private Dictionary<Type, TypeSerializer> _Serializers = new Dictionary<Type, TypeSerializer>();

        public TypeSerializerCollection()
        { }

        public bool RegisterTypeSerializer<T>(TypeSerializerTrySerializeDelegate<T> serializer, TypeSerializerTryDeserializeDelegate<T> deserializer)
        {
            if (serializer == null || deserializer == null)
            {
                Obbevik.Error("'serializer' and 'deserializer' cannot be null...");
                return false;
            }

            return RegisterTypeSerializer(typeof(T), new TypeSerializer<T>(serializer, deserializer));
        }

        public bool RegisterTypeSerializer(Type type, TypeSerializerTrySerializeDelegate serializer, TypeSerializerTryDeserializeDelegate deserializer)
        {
            if (serializer == null || deserializer == null)
            {
                Obbevik.Error("'serializer' and 'deserializer' cannot be null...");
                return false;
            }

            return RegisterTypeSerializer(type, new TypeSerializer(type, serializer, deserializer));
        }

        public bool RegisterTypeSerializer(Type type, TypeSerializer typeSerializer)
        {
            // Registration never overwrites; an existing entry must be unregistered first.
            if (!_Serializers.ContainsKey(type))
            {
                // The duplicate check runs before the null check, so a null typeSerializer for a
                // registered type reports a duplicate.
                if (typeSerializer == null)
                {
                    Obbevik.Error("'typeSerializer' cannot be null...");
                    return false;
                }

                _Serializers[type] = typeSerializer;
                return true;
            }

            Obbevik.Error("a TypeSerializer has already been registered for the type: " + type);
            return false;
        }

        public bool UnregisterTypeSerializer(Type type)
        {
            if (!_Serializers.ContainsKey(type))
            {
                Obbevik.Warning("No Serializer/Deserializer has been registered for the type: " + type);
                return false;
            }

            _Serializers.Remove(type);
            return true;
        }

        /// <summary>
        /// Serialize input into a String.
        /// 
        /// If for any reason input cannot be serialized, output will be "String.Empty".
        /// </summary>
        /// <param name="input">object now serialized.</param>
        /// <param name="output">The serialized object. If the operation suceeds,
        /// its result is the return value, otherwise it is String.Empty</param>
        /// <returns>Whether the operation is a success or not.</returns>
        public bool TrySerialize<T>(T input, out String output)
        {
            // Uses the static type T, not the runtime type, so a derived instance passed as a base
            // T uses the base type's serializer.
            return TrySerialize(typeof(T), input, out output); 
        }

        /// <summary>
        /// Serialize input into a String.
        /// 
        /// If for any reason input cannot be serialized, output will be "String.Empty".
        /// </summary>
        /// <param name="input">object now serialized.</param>
        /// <param name="output">The serialized object. If the operation suceeds,
        /// its result is the return value, otherwise it is String.Empty</param>
        /// <returns>Whether the operation is a success or not.</returns>
        public bool TrySerialize(Object input, out String output)
        {
            // A null input has no type to pick a serializer by: it gives false and String.Empty.
            if (input == null)
            {
                output = String.Empty;
                return false;
            }
            return TrySerialize(input.GetType(), input, out output); 
        }

        /// <summary>
        /// Serialize input into a String.
        /// 
        /// If for any reason input cannot be serialized, output will be "String.Empty".
        /// </summary>
        /// <param name="type">Type of the output.</param>
        /// <param name="input">object now serialized.</param>
        /// <param name="output">The serialized object. If the operation suceeds,
        /// its result is the return value, otherwise it is String.Empty</param>
        /// <returns>Whether the operation is a success or not.</returns>
        public bool TrySerialize(Type type, Object input, out String output)
        {
            // Lookup order: this instance's registrations, then the shared TypeConverter cache,
            // which creates an entry on first use.
            TypeSerializer serializer;
            if (_Serializers.ContainsKey(type))
                serializer = _Serializers[type];
            else
                serializer = _SerializerByTypeConverter[type];

            try
            {
                // A serializer whose delegate failed to be created throws here; the catch turns
                // that into false with String.Empty.
                return serializer.TrySerialize(input, out output);
            }
            catch (Exception e)
            {
                Obbevik.Error("Could not serialize object of type: " + type +
                           "\n[" + e.GetType().Name + "] Message: " + e.Message);
            }
            output = String.Empty;
            return false;
        }

        /// <summary>
        /// Deserialize input into its appropriate type.
        /// 
        /// If for any reason the result cannot be deserialized to "type",
        /// output will be set to "default(type)".
        /// </summary>
        /// <param name="input">String input to be deserialized.</param>
        /// <param name="output">The deserialized object. If the operation suceeds, its result is the return value,
        /// otherwise it is set to "default(type)".</param>
        /// <returns>Whether the operation is a success or not.</returns>
        public bool TryDeserialize<T>(String input, out T output)
        {
            Type retType = typeof(T);
            Object tmpRes;
            bool result = TryDeserialize(retType, input, out tmpRes);

            // Query output type safety
            if (tmpRes is T || (tmpRes == null && default(T) == null))
            {
                output = (T)tmpRes;
                return result;
            }

            Obbevik.Error("Deserialization result type is not of type: " + retType + "\n" +
                          "Result type is: " + (tmpRes == null ? "null" : tmpRes.GetType().ToString()) + "\nReturning 'default'...");
            
            // For a value type this gives a zeroed instance, the same as default(T); reference
            // types get null.
            output = (T)(retType.IsValueType ? Activator.CreateInstance(retType) : default(T));
            return false;
        }

        /// <summary>
        /// Deserialize input into its appropriate type.
        /// 
        /// If for any reason the result cannot be deserialized to "type",
        /// output will be set to "default(type)".
        /// </summary>
        /// <param name="type">Type of the output.</param>
        /// <param name="input">String input to be deserialized.</param>
        /// <param name="output">The deserialized object. If the operation suceeds,
        /// its result is the return value, otherwise it is set to "default(type)".</param>
        /// <returns>Whether the operation is a success or not.</returns>
        public bool TryDeserialize(Type type, String input, out Object output)
        {
            TypeSerializer serializer;
            if (_Serializers.ContainsKey(type))
                serializer = _Serializers[type];
            else
                serializer = _SerializerByTypeConverter[type];

            try
            {
                return serializer.TryDeserialize(input, out output);
            }
            catch (Exception e)
            {
                Obbevik.Error("Could not deserialize object of type:" + type +
                           "\n[" + e.GetType().Name + "] Message: " + e.Message);
            }
            // Mirrors default(type): a boxed zero value for value types, null otherwise.
            output = type.IsValueType ? Activator.CreateInstance(type) : null;
            return false;
        }
    }
}
