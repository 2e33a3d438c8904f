/*
 * Holds an in-memory tree for an XML serialization format and turns it into LINQ to XML. An object
 * node keeps an ordered list of named properties, and each property wraps one element: either
 * another object or a leaf data value. Every node carries its SerializedXDocument, which supplies
 * the tag and attribute names, the prefixed type names and the text for leaf values when
 * ToXElement walks the tree recursively. Each concrete node class has a shared Null instance,
 * created on first use with no document and flagged IsNull, which the factories return for null
 * content. Nodes are built through static Create methods because the constructors are protected.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

using NORSANEX;
using NORSANEX.Debugging;

namespace NORSANEX.Data
{
    public class SerializedXNode
    {
        /// <summary>
        /// Each subclass overrides this to report its own kind, so callers can branch on node kind
        /// without type checks.
        /// </summary>
        public virtual SerializedXNodeType NodeType { get { return SerializedXNodeType.Node; } }
        /// <summary>
        /// Set to true only by the Null properties below.
        /// </summary>
        public bool IsNull { get; protected set; }
        /// <summary>
        /// May be null, as it is on every Null instance; in that case each ToXElement returns null
        /// instead of building XML.
        /// </summary>
        public SerializedXDocument Document { get; protected set; }

        protected SerializedXNode(SerializedXDocument document)
        {
            Document = document;
        }

        public override string ToString()
        {
            return "[" + this.GetType().Name + "] NodeType: " + NodeType;
        }
    }

    public abstract class SerializedXElement : SerializedXNode
    {
        public abstract XElement ToXElement();
        public override SerializedXNodeType NodeType { get { return SerializedXNodeType.Element; } }

        /// <summary>
        /// For objects this is the type given to Create; for data it is the runtime type of the
        /// stored value. ToXElement writes it into the type attribute through
        /// Document.GetPrefixedTypeName.
        /// </summary>
        public Type ContentType { get; protected set; }

        protected SerializedXElement(Type contentType, SerializedXDocument document)
            : base(document)
        {
            ContentType = contentType;
        }

        public override string ToString()
        {
            return base.ToString() + " ContentType: " + (ContentType == null ? "null" : ContentType.ToString());
        }
    }

    public class SerializedXObject : SerializedXElement
    {
        /// <summary>
        /// Constant def of a SerializedXObject.
        /// </summary>
        private static SerializedXObject _Null;
        /// <summary>
        /// Created on first access with a null type and document, then reused. Because its Document
        /// is null, its ToXElement returns null.
        /// </summary>
        public static SerializedXObject Null 
        { 
            get
            {
                if (_Null == null)
                {
                    _Null = new SerializedXObject(null, null);
                    _Null.IsNull = true;
                }
                return _Null;
            }
        }

        public override SerializedXNodeType NodeType { get { return SerializedXNodeType.Object; } }
        public SerializedXPropertyList PropertyList { get; protected set; }

        protected SerializedXObject(Type contentType, SerializedXDocument document)
            : base(contentType, document)
        {
            PropertyList = new SerializedXPropertyList();
        }

        /// <summary>
        /// A null type gives the shared Null. Value types are rejected with an error and also give
        /// Null, because they belong in SerializedXData.
        /// </summary>
        public static SerializedXObject Create(Type contentType, SerializedXDocument document)
        {
            if (contentType == null)
                return Null;

            if (contentType.IsValueType)
            {
                Obbevik.Error("Cannot create a SerializedXObject with a ValueType. Use SerializedXData for this purpose.\n" +
                           "Content type: " + contentType);
                return Null;
            }

            return new SerializedXObject(contentType, document);

        }

        /// <summary>
        /// Null properties are dropped with an error, including the null that
        /// SerializedXProperty.Create returns for an empty name. Duplicate names are not checked,
        /// so name lookups find the first match.
        /// </summary>
        public void AddProperty(SerializedXProperty property)
        {
            if (property == null)
            {
                Obbevik.Error("Cannot add a null property...");
                return;
            }
            PropertyList.Add(property);
        }
        public void AddProperty(string name, SerializedXElement content)
        {
            AddProperty(SerializedXProperty.Create(name, content));
        }

        /// <summary>
        /// The value is converted through Document.Serialize, so this overload needs a non-null
        /// Document.
        /// </summary>
        public void AddProperty(string name, object content)
        {
            AddProperty(SerializedXProperty.Create(name, this.Document.Serialize(content)));
        }

        public bool Contains(string name)
        {
            return PropertyList.Contains(name);
        }

        public SerializedXProperty this[string name]
        {
            get
            {
                // Returns null when no property has that name.
                return PropertyList[name] as SerializedXProperty;
            }
        }

        /// <summary>
        /// Produces an object tag with a type attribute, then one child per property in insertion
        /// order. A property whose ToXElement returns null is skipped with a warning rather than
        /// ending the whole object.
        /// </summary>
        public override XElement ToXElement()
        {
            if (Document == null)
                return null;

            XElement xObject;

            if (IsNull)
                return new XElement(Document.TagInfo.Object);

            xObject = new XElement(Document.TagInfo.Object);
            xObject.Add(new XAttribute(Document.TagInfo.ObjectTypeAttribute,
                                        Document.GetPrefixedTypeName(ContentType)));

            XElement entry;
            foreach (SerializedXProperty property in PropertyList)
            {
                if ((entry = property.ToXElement()) == null)
                    Obbevik.Warning("Could not add property named '" + property.Name + "' to: " + this);
                else
                    xObject.Add(entry);
            }
            return xObject;
        }
    }

    public class SerializedXProperty : SerializedXNode
    {
        /// <summary>
        /// Constant definition of a SerializedXProperty.
        /// </summary>
        private static SerializedXProperty _Null;
        /// <summary>
        /// Follows the same lazy pattern as SerializedXObject.Null: null name and content, with
        /// IsNull set.
        /// </summary>
        public static SerializedXProperty Null 
        { 
            get
            {
                if (_Null == null)
                {
                    _Null = new SerializedXProperty(null, null);
                    _Null.IsNull = true;
                }
                return _Null;
            }
        }

        public override SerializedXNodeType NodeType { get { return SerializedXNodeType.Property; } }
        public string Name { get; protected set; }
        public SerializedXElement ContentElement { get; protected set; }

        /// <summary>
        /// The property takes its Document from the content element. Null content is replaced by
        /// SerializedXData.Create(null, ...), which is SerializedXData.Null.
        /// </summary>
        protected SerializedXProperty(string name, SerializedXElement contentElement)
            : base(contentElement == null ? null : contentElement.Document)
        {
            Name = name;
            ContentElement = contentElement != null ? contentElement : SerializedXData.Create(null, Document);
        }

        /// <summary>
        /// A null or empty name gives null. Null content becomes SerializedXData.Null, whose
        /// Document is null, so the property's Document is also null. Its ToXElement then returns
        /// null, and an object's ToXElement skips it with a warning.
        /// </summary>
        public static SerializedXProperty Create(string name, SerializedXElement contentElement)
        {
            if (String.IsNullOrEmpty(name))
            {
                Obbevik.Error("name cannot be null nor empty...");
                return null;
            }

            return new SerializedXProperty(name, contentElement != null ? contentElement : SerializedXData.Null);
        }

        /// <summary>
        /// Wraps the content's XElement in a property tag carrying the name attribute. If the
        /// content yields no XElement, the whole property yields null.
        /// </summary>
        public XElement ToXElement()
        {
            if (Document == null)
                return null;

            XElement xProperty;
            XElement content;

            if (IsNull)
                return new XElement(Document.TagInfo.Property);

            if ((content = ContentElement.ToXElement()) == null)
            {
                Obbevik.Warning("Could not create an XElement with: " + ContentElement);
                return null;
            }
            xProperty = new XElement(Document.TagInfo.Property, new XAttribute(Document.TagInfo.PropertyNameAttribute, Name));
            xProperty.Add(content);
            return xProperty;
        }
    }

    /// <summary>
    /// Keeps properties in insertion order and allows duplicate names. Every name-based member
    /// scans the list linearly and acts on the first match.
    /// </summary>
    public class SerializedXPropertyList : System.Collections.IEnumerable
    {
        public List<SerializedXProperty> Properties 
        {
            get; protected set;
        }

        public SerializedXPropertyList()
        {
            Properties = new List<SerializedXProperty>();
        }

        /// <summary>
        /// Copies the list of references, so both lists share the same property nodes. A null
        /// source gives an empty list.
        /// </summary>
        public SerializedXPropertyList(SerializedXPropertyList other)
        {
            if (other == null)
            {
                Properties = new List<SerializedXProperty>();
                return;
            }

            Properties = new List<SerializedXProperty>(other.Properties);
        }

        public void Add(SerializedXProperty property)
        {
            Properties.Add(property);
        }

        public void Remove(SerializedXProperty property)
        {
            Properties.Remove(property);
        }

        /// <summary>
        /// Removes only the first property with that name; any later duplicates stay.
        /// </summary>
        public void Remove(string name)
        {
            SerializedXProperty matching = null;
            foreach (SerializedXProperty property in Properties)
            {
                if (property.Name == name)
                {
                    matching = property;
                    break;
                }
            }

            if (matching != null)
                Properties.Remove(matching);
        }

        public bool Contains(string name)
        {
            foreach (SerializedXProperty property in Properties)
                if (property.Name == name)
                    return true;

            return false;
        }

        public SerializedXProperty this[string name]
        {
            get 
            { 
                foreach (SerializedXProperty property in Properties)
                    if (property.Name == name)
                        return property;

                return null;
            }
        }

        #region IEnumerable implementation
        /// <summary>
        /// Returns a non-generic enumerator, so the foreach in SerializedXObject.ToXElement casts
        /// each item to SerializedXProperty.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return Properties.GetEnumerator();
        }
        #endregion
    }

    public class SerializedXData : SerializedXElement
    {
        /// <summary>
        /// Constant definition of a SerializedXData.
        /// </summary>
        private static SerializedXData _Null;
        public static SerializedXData Null 
        { 
            get
            {
                if (_Null == null)
                {
                    _Null = new SerializedXData(null, null, false);
                    _Null.IsNull = true;
                }
                return _Null;
            }
        }

        public override SerializedXNodeType NodeType { get { return SerializedXNodeType.Data; } }
        public object ContentData { get; protected set; }
        public bool UsesCData { get; protected set; }

        /// <summary>
        /// Passes null as the base content type, then sets ContentType from the value's runtime
        /// type. For example, 5 gives System.Int32.
        /// </summary>
        protected SerializedXData(object contentData, SerializedXDocument document, bool useCData = false)
            : base(null, document)
        {
            ContentType = contentData == null ? null : contentData.GetType();
            ContentData = contentData;
            UsesCData = useCData;
        }

        /// <summary>
        /// A null value returns the shared Null and ignores document and useCData.
        /// </summary>
        public static SerializedXData Create(object contentData, SerializedXDocument document, bool useCData = false)
        {
            if (contentData == null)
                return SerializedXData.Null;
            
            return new SerializedXData(contentData, document, useCData);
        }

        public override XElement ToXElement()
        {
            if (Document == null)
                return null;

            XElement xData;

            if (IsNull)
                return new XElement(Document.TagInfo.Data);

            // Document.SerializeData turns the stored value into text. UsesCData chooses between a
            // CDATA section and an escaped text node.
            string serializedContent = Document.SerializeData(this);
            xData = new XElement(Document.TagInfo.Data);
            xData.Add(new XAttribute(Document.TagInfo.DataTypeAttribute, Document.GetPrefixedTypeName(ContentType)));
            xData.Add(UsesCData ? new XCData(serializedContent) : new XText(serializedContent));
            return xData;
        }
    }
}
