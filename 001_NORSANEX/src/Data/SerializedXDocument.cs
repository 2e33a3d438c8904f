/*
 * Turns an object graph into an XML document and back, with a tree of SerializedX nodes as the
 * step in between. Writing starts from Create, which stores the root object. The first ToString
 * serializes it and converts the node tree to XElements, which registers each named type in the
 * alias collection; only then does it write the header of alias definitions and cache the result.
 * Reading starts from CreateFromString, which parses the text, registers the header aliases, then
 * rebuilds the node tree from the body by tag name, after which Deserialize and GetValue turn
 * nodes into values through the serializer collections.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;
using System;

using System.Windows.Documents;
using System.Windows;


namespace NORSANEX.Data
{
    public class SerializedXDocument : SerializedXNode
    {

        // ================================================================
        // PROPERTIES
        // ================================================================

        public override SerializedXNodeType NodeType { get { return SerializedXNodeType.Document; } }

        // ----------------------------------------------------------------

        private XTypeSerializerCollection _XSerializerCollection = XTypeSerializerCollection.Default;

        /// <summary>
        /// Assigning null restores XTypeSerializerCollection.Default, so the property never returns
        /// null.
        /// </summary>
        public XTypeSerializerCollection XSerializerCollection
        {
            get
            {
                return _XSerializerCollection;
            }

            set
            {
                _XSerializerCollection = value ?? XTypeSerializerCollection.Default;
            }
        }

        /// <summary>
        /// Each document gets its own TypeSerializerCollection, and a null assignment is replaced
        /// by a fresh one, so SerializeData and _DataFromXElement call it without a null check.
        /// </summary>
        private TypeSerializerCollection _DataSerializerCollection = new TypeSerializerCollection();

        public TypeSerializerCollection DataSerializerCollection
        {
            get
            {
                return _DataSerializerCollection;
            }

            set
            {
                _DataSerializerCollection = value ?? new TypeSerializerCollection();
            }
        }

        // ----------------------------------------------------------------

        public SerializedXDocumentTagInfo TagInfo { get; protected set; }

        /// <summary>
        ///     Used to generate auto prefixed XTypeInfo element
        /// </summary>
        protected AliasedTypeCollection PrefixedTypeCollection { get; set; }

        // ----------------------------------------------------------------
        #region XDocument data
        protected XDocument _XDocument;
        /// <summary>
        /// These fields are set either by ToString when writing or by CreateFromString when
        /// reading. Once _XDocument is non-null, ToString reuses it instead of serializing again.
        /// </summary>
        protected XElement _XRoot;
        protected XElement _XHeader;
        protected XElement _XBody;
        #endregion

        // ----------------------------------------------------------------

        protected object _BodyObject; 
         
        // ----------------------------------------------------------------

        protected SerializedXElement _SerializedXRoot;
         
        // ================================================================
        // CTOR / INIT
        // ================================================================ 

        protected SerializedXDocument() : base(null)
        {
            // The constructor is protected, so documents come only from Create or
            // CreateFromString, each with its own alias collection that other documents do not
            // share.
            TagInfo = new SerializedXDocumentTagInfo();
            PrefixedTypeCollection = new AliasedTypeCollection();
        } 

        // ================================================================
        // CREATORS METHODS
        // ================================================================

        public static SerializedXDocument Create(object root)
        {
            SerializedXDocument document = new SerializedXDocument();
            // A SerializedXNode root is refused with a warning and _BodyObject stays null.
            if (root is SerializedXNode)
            {
                Debugging.Obbevik.Warning("Cannot create a SerializedXDocument containing a " + root.GetType());
            }
            else
            {
                document._BodyObject = root;
            }

            return document;
        }

        public SerializedXElement Serialize(object input)
        {
            // Ignore serialization for a SerializedXNode
            if (input is SerializedXElement)
            {
                return input as SerializedXElement;
            }

            // Any other node kind, such as another document, cannot stand as an element and
            // becomes SerializedXData.Null.
            if (input is SerializedXNode)
            {
                Debugging.Obbevik.Error("Cannot serialize a " + input.GetType() + " object...");
                return SerializedXData.Null;
            }

            SerializedXElement element;
            // Lists are checked before the registered serializers, so an IList is written as a
            // list even if a serializer exists for its type. A string is not an IList and goes on
            // to the serializers.
            if (input is IList)
            {
                element = SerializedXList.Create(input as IList, this);
            }
            else if (!XSerializerCollection.TrySerialize(input, this, out element))
            {
                // the object has no registered serializer...
                // put its content as data..
                element = SerializedXData.Create(input, this, false);
            }
            
            return element;
        }

        public string SerializeData(SerializedXData input)
        {
            string ret;
            // Returns null for a null input or when no data serializer handles the content, so
            // callers treat null as failure.
            if (input != null && DataSerializerCollection.TrySerialize(input.ContentData, out ret))
            {
                return ret;
            }
            return null;
        }
 

        // ================================================================
        // XTypeInfo METHODS
        // ================================================================

        public string GetPrefixedTypeName(Type type)
        {
            // Goes through the Type indexer, so a type not seen before receives the next alias
            // here. This is how each type named by a ToXElement call through this method ends up
            // in the header.
            return PrefixedTypeCollection[type].Prefix;
        }

        // ================================================================
        // XSERIALIZATION METHODS
        // ================================================================
         
        protected void _CreateXAliasDefinitions()
        {
            // Writes one alias element per registered type. With the default tag names, alias "a"
            // for a type that resolves by full name becomes <a n="a" v="System.String"/>. This
            // must run after the body is converted, since the conversion is what registers the
            // types.
            foreach (AliasedType prefixedType in PrefixedTypeCollection.PrefixedTypes)
            {
                // The full name is enough when it resolves through the assembly list; otherwise
                // the assembly-qualified name is stored so that reading can still load the type.
                string typeName = prefixedType.UsesFullNameOnly ? prefixedType.FullName : prefixedType.AssemblyQualifiedName;
                XElement aliasElement = new XElement(TagInfo.Alias, new XAttribute(TagInfo.AliasNameAttribute, prefixedType.Prefix));
                aliasElement.Add(new XAttribute(TagInfo.AliasValueAttribute, typeName));

                _XHeader.Add(aliasElement);
            }
        }


        // ----------------------------------------------------------------

        public override string ToString()
        {
            // Output is unformatted by default.
            return ToString(SerializedXDocumentSaveOptions.DisableFormatting);
        }

        public string ToString(SerializedXDocumentSaveOptions options)
        {
            // The document is built only once. Later calls return the same XML even if _BodyObject
            // has changed, and a parsed document returns its parsed XML.
            if (_XDocument == null)
            {
                // A null result from Serialize is replaced by a Null data element, so ToXElement
                // always has a target.
                _SerializedXRoot = Serialize(_BodyObject) ?? SerializedXData.Null;
                
                XElement bodyXElement = _SerializedXRoot.ToXElement();
                // attach _SerializedXRoot as the first element of the body

                _XBody = new XElement(TagInfo.Body, bodyXElement);
                // The header is created after the body XElement exists, because the alias list is
                // complete only then.
                _XHeader = new XElement(TagInfo.Header);

                // Create XTypeInfo elements
                _CreateXAliasDefinitions();
                
                // The header is added to the root first and the body afterwards, so the header is
                // written before the body.
                _XRoot = new XElement(TagInfo.Root, _XHeader);
                _XDocument = new XDocument(new XDeclaration("1.0", null, null), _XRoot);
                _XRoot.Add(_XBody);
            }

            // options is cast directly to SaveOptions, so its numeric values decide the
            // formatting.
            return _XDocument.ToString((SaveOptions) options) ?? "";
        }

        public static SerializedXDocument CreateFromString(string text, SerializedXDocument document = null)
        {
            // if there is no document, just create a new one...
            if (document == null)
            {
                // Passing a document reuses its TagInfo and alias collection. Any alias it already
                // holds then makes a header alias of the same name fail as a duplicate.
                document = new SerializedXDocument();
            }

            SerializedXDocumentTagInfo tags = document.TagInfo;

            // Early return if the text is invalid...
            if (string.IsNullOrEmpty(text))
            {
                Debugging.Obbevik.Error("Text is empty...");
                return document; // return the empty document...
            }

            try
            {
                // XDocument.Parse without load options drops whitespace-only text. Indented XML
                // therefore still has elements as the first nodes that _PropertyFromXElement and
                // _CreateSerializedXRoot check.
                XDocument rootXDocument = XDocument.Parse(text);

                // Store XElements data as elements for future usage...
                document._XDocument = rootXDocument;
                document._XRoot = rootXDocument.Root;
                document._XHeader = rootXDocument.Root.Element(tags.Header);
                // Aliases are registered before the body is read, because every type attribute in
                // the body is resolved through them. A missing header element or alias attribute
                // throws here, which the catch below logs, and _XBody is then left unset.
                document._CreatePrefixedTypeListFormXHeader();

                document._XBody = rootXDocument.Root.Element(tags.Body);
            }
            catch (Exception ex)
            {
                // Only the first 64 characters of the text are quoted in the log.
                Debugging.Obbevik.Error(
                    "[" + ex.GetType().Name + "] occured while trying to parse" +
                    "\nText (64 chars): " + (text == null ? "(null)" : "\n[" + text.Substring(0, Math.Min(64, text.Length))) +
                    "]\nMessage: " + ex.Message +
                    "\nReturning an empty XSerializerDocument...");
            }

            // Create the XSerializableElement corresponding to the body
            try
            {
                // Runs even after a parse failure. With no body it leaves the root as
                // SerializedXObject.Null and logs, so the returned document still has a root node.
                document._CreateSerializedXRoot();
            }
            catch (Exception ex)
            {
                Debugging.Obbevik.Error(
                    "[" + ex.GetType().Name + "] occured while trying initialize the document body" +
                    "\nMessage: " + ex.Message +
                    "\nReturning the XSerializerDocument object as-is...");
            }

            return document;
        }


        protected void _CreatePrefixedTypeListFormXHeader()
        {
            foreach (XElement xtypeInfoElement in _XHeader.Elements(TagInfo.Alias))
            {
                // Each alias element supplies the type name from its value attribute and the alias
                // from its name attribute. AddType logs and skips any entry whose type does not
                // load or whose alias or type is already registered.
                PrefixedTypeCollection.AddType(xtypeInfoElement.Attribute(TagInfo.AliasValueAttribute).Value, xtypeInfoElement.Attribute(TagInfo.AliasNameAttribute).Value);
            }
        }

        // ================================================================
        // DESERIALIZATION METHODS
        // ================================================================

        protected SerializedXElement _ElementFromXElement(XElement element)
        {
            // Dispatches on the tag name. A null or unknown element becomes SerializedXData.Null,
            // so a property or list entry always has content.
            if (element == null)
            {
                return SerializedXData.Null;
            }

            if (element.Name == TagInfo.Object)
            {
                return _ObjectFromXElement(element);
            }

            if (element.Name == TagInfo.Data)
            {
                return _DataFromXElement(element);
            }

            if (element.Name == TagInfo.List)
            {
                return _ListFromXElement(element);
            }

            Debugging.Obbevik.Error("Unrecognized element named '" + element.Name + "'");
            return SerializedXData.Null;
        }


        protected SerializedXObject _ObjectFromXElement(XElement element)
        {
            if (element == null)
            {
                return SerializedXObject.Null;
            }

            if (element.Name != TagInfo.Object)
            {
                Debugging.Obbevik.Error("Element tag name '" + element.Name + "' does not match document tag name for type: " + SerializedXDocumentTagType.Object + " '" + TagInfo.Object + "'");
                return SerializedXObject.Null;
            }

            XAttribute typeAttribute;
            // The type attribute is resolved through _GetTypeFromAliasName, which logs its own
            // error, so a failed lookup just returns Null here.
            if ((typeAttribute = element.Attribute(TagInfo.ObjectTypeAttribute)) == null)
            {

                Debugging.Obbevik.Error("Element '" + element.Name + "' does not have the type attribute '" + TagInfo.ObjectTypeAttribute + "'");
                return SerializedXObject.Null;
            }
            
            Type type;
            if ((type = _GetTypeFromAliasName(typeAttribute.Value)) == null)
            {
                return SerializedXObject.Null;
            }

            // Create the XObject with the specified type
            SerializedXObject objSource = SerializedXObject.Create(type, this);

            // Cast XElements into tepmorary XProperty
            foreach (XElement propertyElement in element.Elements(TagInfo.Property))
            {
                // Only children named by TagInfo.Property are read, and other child elements are
                // ignored. A malformed property is still added, as SerializedXProperty.Null.
                objSource.AddProperty(_PropertyFromXElement(propertyElement));
            }

            return objSource;
        }

        protected SerializedXProperty _PropertyFromXElement(XElement element)
        {
            if (element == null)
            {
                return SerializedXProperty.Null;
            }

            if (element.Name != TagInfo.Property)
            {
                Debugging.Obbevik.Error("Element tag name '" + element.Name + "' does not match document tag name for type: " + SerializedXDocumentTagType.Property + " '" + TagInfo.Property + "'");
                return SerializedXProperty.Null;
            }

            // parsing value of a property element is different than an XElement
            XElement firstNode;
            // A property's value is its first child node, which must be an element; the name
            // attribute is checked only after that.
            if ((firstNode = element.FirstNode as XElement) == null)
            {
                Debugging.Obbevik.Error("Content of element '" + element.Name + "' is not an element...");
                return SerializedXProperty.Null;
            }

            XAttribute nameAttribute;
            if ((nameAttribute = element.Attribute(TagInfo.PropertyNameAttribute)) == null)
            {
                Debugging.Obbevik.Error("Element '" + element.Name + "' does not have the name attribute '" + TagInfo.PropertyNameAttribute + "'");
                return SerializedXProperty.Null;
            }

            string name;
            // A missing name attribute and an empty one both reject the property.
            if (string.IsNullOrEmpty(name = nameAttribute.Value))
            {
                Debugging.Obbevik.Error("Element '" + element.Name + "' have the name attribute '" + TagInfo.PropertyNameAttribute + "' empty!");
                return SerializedXProperty.Null;
            }

            // The child is parsed recursively through _ElementFromXElement, so a property can hold
            // an object, data or a list.
            return SerializedXProperty.Create(name, _ElementFromXElement(firstNode));
        }

        protected SerializedXData _DataFromXElement(XElement element)
        {
            if (element == null)
            {
                return SerializedXData.Null;
            }

            if (element.Name != TagInfo.Data)
            {
                Debugging.Obbevik.Error("Element tag name '" + element.Name + "' does not match document tag name for type: " + SerializedXDocumentTagType.Data + " '" + TagInfo.Data + "'");
                return SerializedXData.Null;
            }

            XAttribute typeAttribute;
            if ((typeAttribute = element.Attribute(TagInfo.DataTypeAttribute)) == null)
            {
                Debugging.Obbevik.Error("Element '" + element.Name  + "' does not have the type attribute '" + TagInfo.DataTypeAttribute + "'");
                return SerializedXData.Null;
            }

            // An unresolved type and text the data serializers cannot read both give
            // SerializedXData.Null. The text read is element.Value, which joins all descendant
            // text.
            Type type = _GetTypeFromAliasName(typeAttribute.Value);

            object outputData;
            // The CDATA flag passed to Create is true when the element's first node is a CDATA
            // section, so reading keeps that choice; Serialize always passes false.
            return (type != null && DataSerializerCollection.TryDeserialize(type, element.Value, out outputData)) ?
                SerializedXData.Create(outputData, this, element.FirstNode is XCData) : SerializedXData.Null;
        }

        protected SerializedXList _ListFromXElement(XElement element)
        {
            XAttribute typeAttribute;
            // This reader does not check the element name or null, since it is reached only after
            // a name match. A list written as Null has no type attribute, so it reads back as
            // SerializedXList.Null with a logged error.
            if ((typeAttribute = element.Attribute(TagInfo.ListTypeAttribute)) == null)
            {
                Debugging.Obbevik.Error("Element '" + element.Name + "' does not have the type attribute '" + TagInfo.ListTypeAttribute + "'");
                return SerializedXList.Null;
            }
            
            Type type;
            if ((type = _GetTypeFromAliasName(typeAttribute.Value)) == null)
            {
                return SerializedXList.Null;
            }

            // execute extraction and container creation only
            SerializedXList xList = SerializedXList.CreateEmpty(type, this);
            // Every child element is read whatever its tag, in document order, which is the order
            // _GetListValue later fills the result in.
            foreach (XElement child in element.Elements())
            {
                xList.AddXElement(_ElementFromXElement(child));
            }

            return xList;
        }

        // ----------------------------------------------------------------

        public T Deserialize<T>()
        {
            // The body value is computed once and cached. On a document made by Create it is the
            // original root object, so no round trip through XML takes place.
            if (_BodyObject == null)
            {
                _BodyObject = _GetValue(_SerializedXRoot);
            }
            return _CastValueAs<T>(_BodyObject);
        }

        public T GetValue<T>(SerializedXNode input)
        {
            if (input == null)
            {
                // A null node gives default(T).
                return default(T);
            }

            return _CastValueAs<T>(_GetValue(input));
        }

        protected T _CastValueAs<T>(object value)
        {
            if (value == null)
            {
                return default(T);
            }

            // Only a value whose type T accepts passes; there is no numeric conversion. For
            // example, a boxed int 42 requested as long gives 0 with a warning.
            if (value is T)
            {
                return (T)value;
            }

            Debugging.Obbevik.Warning("value is not of type: " + typeof(T) + "\nReturning 'default'...");
            return default(T);
        }

        protected object _GetValue(SerializedXNode input)
        {
            if (input == null)
            {
                return null;
            }

            if (input is SerializedXProperty)
            {
                // A property is unwrapped to its content element, which is then resolved
                // recursively.
                return _GetValue((input as SerializedXProperty).ContentElement);
            }
            
            if (input is SerializedXList)
            {
                return _GetListValue(input as SerializedXList);
            }
            
            if (input is SerializedXObject)
            {
                object outputObj;
                // Objects are rebuilt by the XTypeSerializerCollection. When none accepts the
                // object, the error is logged and null is returned.
                if (XSerializerCollection.TryDeserialize(input as SerializedXObject, this, out outputObj))
                {
                    return outputObj;
                }
                Debugging.Obbevik.Error("Could not get the value of: " + input);
            }
            else if (input is SerializedXData)
            {
                return (input as SerializedXData).ContentData;
            }

            return null;
        }

        protected object _GetListValue(SerializedXList input)
        {
            try
            {
                int length = input.XElementsList.Count;
                // The list type must implement IList, because the result is filled through that
                // interface. A null ContentType, as on a Null list, is rejected here.
                if (input.ContentType == null || !typeof(IList).IsAssignableFrom(input.ContentType))
                {
                    Debugging.Obbevik.Error("Cannot create a list of type: " + (input.ContentType != null ? input.ContentType.ToString() : "null") +
                        "\nThe type does not implement IList...");
                    return null;
                }
                // Called with the element count as its only constructor argument. That count is
                // the length for an array and the capacity for types such as List<T> and
                // ArrayList. A type without such a constructor throws, and the catch turns that
                // into null. For example, three strings with ContentType string[] give new
                // string[3].
                object output = Activator.CreateInstance(input.ContentType, length);

                // if the list is an array, the assignation can be done by index, otherwise the list shall
                // use Add() to populate its content 
                if (input.ContentType.IsArray)
                {
                    // Arrays have a fixed length, so entries are set by index; Add on an array
                    // throws NotSupportedException.
                    for (int i = 0; i < length; ++i)
                    {
                        ((IList)output)[i] = _GetValue(input.XElementsList[i]);
                    }
                }
                else
                {
                    // Other lists start empty with only their capacity reserved, so entries are
                    // appended.
                    foreach (SerializedXElement xelement in input.XElementsList)
                    {
                        ((IList)output).Add(_GetValue(xelement));
                    }
                }
                return output;
            }
            catch (Exception ex)
            {
                // A value of the wrong type for a typed list or array throws while it is stored,
                // and the whole result becomes null rather than a partly filled list.
                Debugging.Obbevik.Error(
                    "[" + ex.GetType().Name + "] occured while creating a list of type: " + (input.ContentType != null ? input.ContentType.ToString() : "null") +
                    "\nEighter the array/list or one of the content element is not of the correct type..." +
                    "\nMessage: " + ex.Message);
            }
            return null;
        }

        // ----------------------------------------------------------------

        protected Type _GetTypeFromAliasName(string aliasName)
        {
            AliasedType aliasedType;
            // The lookup goes through the string indexer, so a registered type's full name or
            // assembly-qualified name is accepted as well as its alias. Names that are not
            // registered are not loaded.
            if (string.IsNullOrEmpty(aliasName) || (aliasedType = PrefixedTypeCollection[aliasName]) == null)
            {
                Debugging.Obbevik.Error("Could not get the type corresponding to the alias: '" + (aliasName ?? "null") + "'");
                return null;
            }

            return aliasedType.Type;
        }


        // ----------------------------------------------------------------

        protected void _CreateSerializedXRoot()
        {
            // Set before any check, so every early return leaves a Null root rather than an
            // earlier value.
            _SerializedXRoot = SerializedXObject.Null;

            if (_XBody == null)
            {
                Debugging.Obbevik.Error("body is null...");
                return;
            }

            // for a body structure, eighter body contains an element or data
            XElement firstNode;
            // Only the body's first node is read. A text node in that place, or an empty body, is
            // a format error.
            if ((firstNode = _XBody.FirstNode as XElement) == null)
            {
                Debugging.Obbevik.Error("Document format error: The content of body tag (" + TagInfo.Body + ") is not an element...");
                return;
            }

            // This is the same dispatch as _ElementFromXElement, except that an unknown tag leaves
            // the root as SerializedXObject.Null.
            if (firstNode.Name == TagInfo.Object)
            {
                _SerializedXRoot = _ObjectFromXElement(firstNode);
            }
            else if (firstNode.Name == TagInfo.Data)
            {
                _SerializedXRoot = _DataFromXElement(firstNode);
            }
            else if (firstNode.Name == TagInfo.List)
            {
                _SerializedXRoot = _ListFromXElement(firstNode);
            }
            else
            {
                Debugging.Obbevik.Error("Unrecognized element named '" + firstNode.Name + "'");
            }
        }
    }
}
