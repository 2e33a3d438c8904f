/*
 * Represents a list in the intermediate node tree: its runtime list type and one child element per
 * entry. When writing, Create walks a list and turns each entry into data, a nested list or
 * whatever the document's Serialize produces. ToXElement then emits a list element with a type
 * alias and the children in order. When reading, the document builds an empty list with
 * CreateEmpty and appends parsed children through AddXElement.
 */
using System.Xml.Linq;
using System;

using System.Collections;
using System.Collections.Generic;

namespace NORSANEX.Data
{
    public class SerializedXList : SerializedXElement
    {

        // ================================================================
        // STATIC MEMEBERS
        // ================================================================

        private static SerializedXList _Null;
        public static SerializedXList Null
        {
            get
            {
                // The shared Null instance is created on first use with no list type and is
                // flagged IsNull.
                if (_Null == null)
                {
                    _Null = new SerializedXList(null , null);
                    _Null.IsNull = true;
                }
                return _Null;
            }
        }

        // ================================================================
        // PROPERTIES
        // ================================================================

        public override SerializedXNodeType NodeType                   { get { return SerializedXNodeType.List; } }

        public List<SerializedXElement> XElementsList       { get; protected set; }

        // ================================================================
        // CTOR
        // ================================================================

        protected SerializedXList(IList list, SerializedXDocument document) : base(null, document)
        {
            // The runtime type, such as List<string> rather than IList, is kept so that reading
            // can recreate the same list class.
            ContentType = list != null ? list.GetType() : null;
            XElementsList = new List<SerializedXElement>();
        }

        // ================================================================
        // CREATORS
        // ================================================================

        public static SerializedXList Create(IList list, SerializedXDocument document)
        {
            if (list == null)
            {
                return SerializedXList.Null;
            }

            Type T = typeof(object);
            if (T.IsTypeOrSubclassOf(typeof(SerializedXNode)))
            {
                Debugging.Obbevik.Error("Cannot serialize a list of: " + T);
                return SerializedXList.Null;
            }

            SerializedXList sxlist = new SerializedXList(list, document);
            foreach (object o in list)
            {
                Type type;
                SerializedXElement element;
                // Entries are classified in order. Null becomes Null data, strings and value types
                // become data, nested lists recurse, and other class instances go through the
                // document's Serialize. The children keep the list's order.
                if (o == null)
                {
                    element = SerializedXData.Null;
                }
                else if (o is string || (type = o.GetType()).IsValueType)
                {
                    element = SerializedXData.Create(o, document, false);
                }
                else if (o is IList)
                {
                    // A nested list becomes a nested list element, so a list of lists comes back
                    // as nested lists.
                    element = SerializedXList.Create(o as IList, document);
                }
                else if (type.IsClass)
                {
                    // else, let the document decide how to serialize it...
                    element = document.Serialize(o);
                }
                else
                {
                    Debugging.Obbevik.Error("Failed to create a SerializedXElement with content of type: " + type);
                    element = SerializedXData.Null;
                }
                sxlist.XElementsList.Add(element);
            }
            return sxlist;
        }

        public static SerializedXList CreateEmpty(Type contentType, SerializedXDocument document)
        {
            // The initializer runs after the constructor and replaces its null ContentType. A type
            // that IsTypeOrSubclassOf reports as a SerializedXNode is dropped to null, and a
            // missing document flags the list as Null.
            return new SerializedXList(null, document)
            {
                ContentType = contentType != null && !contentType.IsTypeOrSubclassOf(typeof(SerializedXNode)) ? contentType : null,
                IsNull = document == null
            };
        }

        // ================================================================
        // XSERIALIZATION METHODS
        // ================================================================

        public void AddXElement(SerializedXElement element)
        {
            XElementsList.Add(element);
        }

        public override XElement ToXElement()
        {
            if (Document == null)
            {
                return null;
            }

            if (IsNull)
            {
                // A Null list is written as a bare list element with no type attribute, which
                // reading turns back into SerializedXList.Null.
                return new XElement(Document.TagInfo.List);
            }

            XElement xElement = new XElement(Document.TagInfo.List);
            // Asking for the alias registers ContentType in the document's alias collection, so it
            // appears in the header.
            xElement.Add(new XAttribute(Document.TagInfo.ListTypeAttribute, Document.GetPrefixedTypeName(ContentType)));
            foreach (SerializedXElement element in XElementsList)
            {
                // XElement.Add ignores null, so a child whose ToXElement returns null is left out.
                xElement.Add(element.ToXElement());
            }
            return xElement;
        }

    }
}
