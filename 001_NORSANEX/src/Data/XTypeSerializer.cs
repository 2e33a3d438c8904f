/*
 * Maps types to pairs of delegates that turn objects into SerializedXElement trees and back.
 * XTypeSerializer wraps one pair: a missing delegate or a thrown exception becomes
 * SerializedXData.Null when serializing, or the type's default value when deserializing.
 * XTypeSerializerCollection finds a serializer by exact runtime type, or by a Type passed in
 * directly, which is how deserialization uses an element's ContentType. Explicitly registered
 * serializers come first. Types that implement IXSerializable get a serializer built lazily from
 * their instance XSerialize and a static XDeserialize found by reflection, cached in a static
 * dictionary shared by every collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using NORSANEX;
using NORSANEX.Debugging;

namespace NORSANEX.Data
{
    public class XTypeSerializer
    {
        public Type ManagedType  { get; protected set; }
        public object ManagedTypeDefaultValue  { get; protected set; }
        protected XTypeSerializerSerializer _XSerialize { get; set; }
        protected XTypeSerializerDeserializer _XDeserialize { get; set; }

        /// <summary>
        /// Value types get a boxed zero-initialized instance through Activator, so int gives 0 and
        /// an enum gives its zero value. Reference types and null give null.
        /// </summary>
        public static object GetManagedTypeDefaultValue(Type type)
        {
            if (type == null)
                return null;

            if (type.IsValueType)
                return Activator.CreateInstance(type);
            else
                return null;
        }

        /// <summary>
        /// Rejects Object by reporting and throwing. The default value is computed once here and
        /// reused on every failed deserialization.
        /// </summary>
        protected XTypeSerializer(Type type)
        {
            if (type == typeof(Object))
            {
                String error = "Cannot create an XSerializer for the type: " + type;
                Obbevik.Error(error);
                throw new InvalidOperationException(error);
            }
            ManagedType = type;
            ManagedTypeDefaultValue = GetManagedTypeDefaultValue(type);
        }

        /// <summary>
        /// Null delegates are accepted with a warning. Such an instance always yields
        /// SerializedXData.Null or ManagedTypeDefaultValue.
        /// </summary>
        public XTypeSerializer(Type type, XTypeSerializerSerializer xSerialize, XTypeSerializerDeserializer xDeserialize)
            : this(type)
        {
            if (xSerialize == null || xDeserialize == null)
            {
                Obbevik.Warning("xSerialize and xDeserialize must both be set.\n" +
                             "This " + this.GetType().Name + " object will always return the 'default' value for " + type + ".\n" +
                             "Note that this might cause creashes for enum type with no 0 value defined (or no values at all)...");
            }
            _XSerialize = xSerialize;
            _XDeserialize = xDeserialize;
        }

        /// <summary>
        /// A missing delegate and an exception both give SerializedXData.Null. Otherwise the
        /// delegate's result is returned as it is.
        /// </summary>
        public SerializedXElement XSerialize(object input, SerializedXDocument document)
        {
            if (_XSerialize == null)
                return SerializedXData.Null;

            try
            {
                return _XSerialize(input, document);
            }
            catch (Exception e)
            {
                Obbevik.Error("[" + e.GetType().Name + "] occured while serializing input: " + (input == null ? "null" : input.ToString()) + "\n" +
                           "Message: " + e.Message);
            }

            return SerializedXData.Null;
        }

        /// <summary>
        /// wasExceptional covers both a missing delegate and a throw, and both return
        /// ManagedTypeDefaultValue. A null that the delegate itself returns is passed through.
        /// </summary>
        public object XDeserialize(SerializedXElement input, SerializedXDocument document)
        {
            object output = null;
            bool wasExceptional = false;

            try
            {
                if (_XDeserialize == null)
                    wasExceptional = true;
                else
                    output = _XDeserialize(input, document);
            }
            catch (Exception e)
            {
                Obbevik.Error("[" + e.GetType().Name + "] occured while deserializing input: " + (input == null ? "null" : input.ToString()) + "\n" +
                           "Message: " + e.Message);
                wasExceptional = true;
            }

            if (wasExceptional)
                return ManagedTypeDefaultValue;

            return output;
        }

        /// <summary>
        /// A null result fails the is-T check, so it is logged and default(T) is returned. For T =
        /// int that is 0.
        /// </summary>
        public T Deserialize<T>(SerializedXElement input, SerializedXDocument document)
        {
            object deSerialized = XDeserialize(input, document);
            if (deSerialized is T)
                return (T)deSerialized;

            Obbevik.Error("Cannot cast " + (deSerialized == null ? "null" : deSerialized.GetType().ToString()) + " to " + typeof(T) + "\n" +
                       "Returning default...");
            return default(T);
        }
    }

    public class XTypeSerializerCollection
    {
        public static XTypeSerializerCollection _Default;
        /// <summary>
        /// Creates one shared collection on first access and returns it on every later call.
        /// </summary>
        public static XTypeSerializerCollection Default 
        {
            get 
            {
                if (_Default == null)
                    _Default = new XTypeSerializerCollection();
                return _Default;
            }
        }
        private Dictionary<Type, XTypeSerializer> _Serializers = new Dictionary<Type, XTypeSerializer>();

        protected XTypeSerializerCollection()
        { }

        /// <summary>
        /// The first registration for a type wins; later ones warn and return false. A null
        /// serializer is stored, but lookups then treat the type as having none.
        /// </summary>
        public bool Register(Type type, XTypeSerializer serializer)
        {
            if (!_Serializers.ContainsKey(type))
            {
                _Serializers.Add(type, serializer);
                return true;
            }

            Obbevik.Warning(type + " already has a registered XSerializer...");
            return false;
        }

        /// <summary>
        /// On success oldSerializer holds the removed entry; otherwise it is null.
        /// </summary>
        public bool Unregister(Type type, out XTypeSerializer oldSerializer)
        {
            if (_Serializers.ContainsKey(type))
            {
                oldSerializer = _Serializers[type];
                return _Serializers.Remove(type);
            }

            Obbevik.Warning("No registered XSerializer for: " + type);
            oldSerializer = null;
            return false;
        }


        private XTypeSerializer _GetSerializerForInput(object input)
        {
            // A Type argument is used as the lookup key itself, which lets TryDeserialize pass
            // ContentType. Only exact types match; base types are not consulted.
            Type type = input is Type ? input as Type : ((input == null) ? null : input.GetType());
            if (type == null)
                return null;

            if (_Serializers.ContainsKey(type))
                return _Serializers[type];

            // When input is a Type, the is-check is false, so the GetInterfaces test decides.
            if (type != null && 
                ((input is IXSerializable) || 
                 type.GetInterfaces().Contains(typeof(IXSerializable))))
            {
                // Registration is tried only when nothing is cached. A failed attempt falls
                // through to null and is tried again, with another error, on the next call for
                // that type.
                if (_IXSerializers.ContainsKey(type) || _TryRegisterIXSerializerForType(type))
                    return _IXSerializers[type];
            }
            return null;
        }

        /// <summary>
        /// These two methods are wrapped in delegates and passed as models to
        /// GetStaticMethodFromModel; nothing here calls them directly.
        /// </summary>
        private static SerializedXObject _XSerializeModel(object input, SerializedXDocument document)
        {
            return null;
        }

        private static object _XDeserializeModel(SerializedXObject input, SerializedXDocument document)
        {
            return null;
        }

        /// <summary>
        /// Static, so it is shared by every collection, including Default.
        /// </summary>
        private static Dictionary<Type, XTypeSerializer> _IXSerializers = new Dictionary<Type, XTypeSerializer>();

        /// <summary>
        /// Looks for a static XDeserialize on the type that matches the model. If none is found, it
        /// prints the required prototype from this class's own model method and returns false.
        /// </summary>
        private static bool _TryRegisterIXSerializerForType(Type type)
        {
            MethodInfo xDeserializeMethod = type.GetStaticMethodFromModel(
                new Func<SerializedXObject, SerializedXDocument, object>(_XDeserializeModel),
                "XDeserialize");
            if (xDeserializeMethod == null)
            {
                xDeserializeMethod = typeof(XTypeSerializerCollection).GetStaticMethodFromModel(
                    new Func<SerializedXObject, SerializedXDocument, object>(_XDeserializeModel));

                Obbevik.Error(type + " implements the interface: " + typeof(IXSerializable) + "\n" +
                            "For it to be compatible with this interface, it must implement the following static method:\n" +
                            xDeserializeMethod.PrettyPrintPrototype("XDeserialize"));
                return false;
            }

            // The serializer casts the input with as, so an input that is not IXSerializable
            // throws inside the lambda and XSerialize returns SerializedXData.Null. The
            // deserializer calls the found static method with the element and the document.
            _IXSerializers.Add(type, new XTypeSerializer(type, 
                (input, document) =>
                {
                    return (input as IXSerializable).XSerialize(document);
                },
                (input, document) =>
                {
                    return xDeserializeMethod.Invoke(null, new object[] { input, document });
                }));
            return true;
        }

        /// <summary>
        /// Returns true whenever a serializer is found, even if it produced SerializedXData.Null
        /// after a failure. It returns false only when no serializer exists.
        /// </summary>
        public bool TrySerialize(object input, SerializedXDocument document, out SerializedXElement output)
        {
            XTypeSerializer serializer = _GetSerializerForInput(input);
            if (serializer != null)
            {
                output = serializer.XSerialize(input, document);
                return true;
            }
            
            output = SerializedXData.Null;
            return false;
        }

        public bool TryDeserialize(SerializedXElement input, SerializedXDocument document, out object output)
        {
            // The lookup uses the type recorded on the element, not the element's own class. A
            // null input, or SerializedXData.Null with its null ContentType, gives false and null.
            Type inputType = input == null ? null : input.ContentType;

            XTypeSerializer serializer = _GetSerializerForInput(inputType);
            if (serializer != null)
            {
                output = serializer.XDeserialize(input, document);
                return true;
            }

            output = null;
            return false;
        }
    }
}
