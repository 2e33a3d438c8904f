using System;
using System.ComponentModel;
using NORSANEX.Debugging;

namespace NORSANEX.Data
{
    /// <summary>
    /// This class is an utility class mostly used to serialize and deserialize
    /// any type of object into and from a String.
    /// 
    /// It is highly customizable, as TrySerialize and TryDeserialize delegates
    /// can be set on any existing instance. Otherwise a TryDeserialize / TrySerialize
    /// function will be generated at construction using the System.ComponentModel.TypeConverter
    /// class found through System.ComponentModel.TypeDescriptor.GetConverter(Type).
    /// </summary>
    public class TypeSerializer
    {
        /// <summary>
        /// Null unless the public single-type constructor found a converter that can both read and
        /// write strings.
        /// </summary>
        private TypeConverter _Converter;

        public Type ManagedType { get; private set; }
        public TypeSerializerTrySerializeDelegate TrySerialize { get; protected set; }
        public TypeSerializerTryDeserializeDelegate TryDeserialize { get; protected set; }

        /// <summary>
        /// Construct a TypeSerialized.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="usesAutomaticTypeConverter"></param>
        protected TypeSerializer(Type type, bool usesAutomaticTypeConverter)
        {
            // Throws for typeof(object) before anything else is set.
            _CheckType(type);

            ManagedType = type;
        }

        public TypeSerializer(Type type)
            : this(type, true)
        {
            // On any of the early returns below TrySerialize and TryDeserialize stay null, and
            // calling them throws NullReferenceException.
            TypeConverter converter = TypeDescriptor.GetConverter(type);

            if (converter == null)
            {
                Obbevik.Warning("Could not found a TypeConverter for the type: " + type);
                return;
            }

            // Both directions must go through string, otherwise a round trip would be impossible
            // and no delegate is installed.
            if (!converter.CanConvertFrom(typeof(String)))
            {
                Obbevik.Warning("The TypeConverter found for the type: " + type + " cannot 'ConvertFrom' string...");
                return;
            }
            if (!converter.CanConvertTo(typeof(String)))
            {
                Obbevik.Warning("The TypeConverter found for the type: " + type + " cannot 'ConvertTo' string...");
                return;
            }

            _Converter = converter;
            TrySerialize = _ConvertToString;
            TryDeserialize = _ConvertFromString;
        }

        public TypeSerializer(Type type, TypeSerializerTrySerializeDelegate serializer, TypeSerializerTryDeserializeDelegate deserializer)
            : this(type, false)
        {
            TrySerialize = serializer;
            TryDeserialize = deserializer;
        }

        private void _CheckType(Type type)
        {
            if (type == typeof(Object))
            {
                String error = "Cannot create a TypeSerializer for the type: " + type;
                Obbevik.Error(error);
                throw new InvalidOperationException(error);
            }
        }

        private bool _ConvertFromString(String input, out Object output)
        {
            try
            {
                if (_Converter != null)
                {
                    // A null or badly formatted input may throw inside the converter; that is
                    // logged and reported as false with a null output.
                    output = _Converter.ConvertFrom(input);
                    return true;
                }
            }
            catch (Exception e)
            {
                Obbevik.Error("[" + e.GetType().Name + "] occured while trying to convert input to type: " + ManagedType + "\n" +
                           "Message: " + e.Message);
            }
            output = null;
            return false;
        }

        private bool _ConvertToString(Object input, out String output)
        {
            try
            {
                if (_Converter != null)
                {
                    // A non-string result from ConvertTo becomes null yet still reports true.
                    output = _Converter.ConvertTo(input, typeof(String)) as String;
                    return true;
                }
            }
            catch (Exception e)
            {
                Obbevik.Error("[" + e.GetType().Name + "] occured while trying to convert input to String.\n" +
                           "Message: " + e.Message);
            }
            output = null;
            return false;
        }
    }

    /// <summary>
    /// Quick for creating a type serializer only needing delegates as parameters,
    /// the type can be deduced from the definition of the delegates.
    /// </summary>
    /// <typeparam name="T">Type the delegates are able to process.</typeparam>
    public class TypeSerializer<T> : TypeSerializer
    {
        /// <summary>
        /// These hide the base properties; through a TypeSerializer reference callers get the
        /// object-typed wrappers set in the constructor.
        /// </summary>
        public new TypeSerializerTrySerializeDelegate<T> TrySerialize { get; private set; }
        public new TypeSerializerTryDeserializeDelegate<T> TryDeserialize { get; private set; }

        public TypeSerializer(TypeSerializerTrySerializeDelegate<T> serializer, TypeSerializerTryDeserializeDelegate<T> deserializer)
            : base(typeof(T), false)
        {
            TrySerialize = serializer;
            TryDeserialize = deserializer;

            // The base delegates forward to the typed ones after a type check, so the collection
            // can call any serializer through object.
            base.TrySerialize = _TrySerializeObject;
            base.TryDeserialize = _TryDeserializeObject;
        }

        private bool _TrySerializeObject(Object input, out String output)
        {
            // A null input fails the is-T check and is reported as "null" in the message.
            if (!(input is T))
            {
                output = String.Empty;
                Obbevik.Error("input (" + (input == null ? "null" : input.GetType().Name) + ") is not of type: " + typeof(T) +
                           "\noutput will default to String.Empty...");
                return false;
            }

            return TrySerialize((T)input, out output);
        }

        private bool _TryDeserializeObject(String input, out Object output)
        {
            T tmpOutput;
            bool canDeserialize = false;
            try
            {
                // Exceptions from the typed deserializer are caught here; output becomes
                // default(T) and the method reports false.
                canDeserialize = TryDeserialize(input, out tmpOutput);
            }
            catch (Exception e)
            {
                tmpOutput = default(T);
                Obbevik.Error("[" + e.GetType().Name + "] occured while trying to deserialize input to type: " + typeof(T) +
                           "\noutput will default to '" + (tmpOutput == null ? "null" : tmpOutput.ToString()) + "'...");
            }

            // For a value-type T this boxes, so output is never null for those types.
            output = tmpOutput;
            return canDeserialize;
        }
    }
}
