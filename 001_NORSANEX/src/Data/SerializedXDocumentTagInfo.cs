/*
 * Supplies the element and attribute names used both to write and to read documents, copied from
 * two fixed tables when an instance is built. A document is a root element holding a header of
 * alias elements and a body. The body's first child, and each property's child, is an object, data
 * or list element. Attribute names are shared between kinds: "n" names both an alias and a
 * property, and "t" carries the type alias on objects, lists and data.
 */
using System;
using System.Collections.Generic;


namespace NORSANEX.Data
{
    public class SerializedXDocumentTagInfo
    {
        public string Root                      { get; private set; }
        public string Header                    { get; private set; }
        public string Alias                     { get; private set; }
        public string Body                      { get; private set; }
        public string Object                    { get; private set; }
        public string Property                  { get; private set; }
        public string Data                      { get; private set; }
        public string List                      { get; private set; }

        public string AliasNameAttribute        { get; private set; }
        public string AliasValueAttribute       { get; private set; }
        public string ObjectTypeAttribute       { get; private set; }
        public string PropertyNameAttribute     { get; private set; }
        public string ListTypeAttribute         { get; private set; }
        public string DataTypeAttribute         { get; private set; }

        /// <summary>
        /// Writing and reading both use these values, so changing one means documents written with
        /// the old name are no longer recognized.
        /// </summary>
        private Dictionary<SerializedXDocumentTagType, string> _TagNames = new Dictionary
            <SerializedXDocumentTagType, string>
        {
            {SerializedXDocumentTagType.Root, "r"},
            {SerializedXDocumentTagType.Header, "h"},
            {SerializedXDocumentTagType.Alias, "a"},
            {SerializedXDocumentTagType.Body, "b"},
            {SerializedXDocumentTagType.Object, "o"},
            {SerializedXDocumentTagType.Property, "p"},
            {SerializedXDocumentTagType.Data, "d"},
            {SerializedXDocumentTagType.List, "l"},
        };

        /// <summary>
        /// Repeated values do not clash, because each attribute is looked up only on its own
        /// element kind. For example, "t" on an object element is the object's type, and on a list
        /// element the list's type.
        /// </summary>
        private Dictionary<SerializedXDocumentTagAttributeType, string> _TagAttributeNames = new Dictionary
            <SerializedXDocumentTagAttributeType, string>
        {
            {SerializedXDocumentTagAttributeType.AliasName, "n"},
            {SerializedXDocumentTagAttributeType.AliasValue, "v"},
            {SerializedXDocumentTagAttributeType.ObjectType, "t"},
            {SerializedXDocumentTagAttributeType.PropertyName, "n"},
            {SerializedXDocumentTagAttributeType.ListType, "t"},
            {SerializedXDocumentTagAttributeType.DataType, "t"},
        };

        /// <summary>
        /// The names are fixed here and have private setters, so an instance keeps the table values
        /// for its whole life.
        /// </summary>
        public SerializedXDocumentTagInfo()
        {
            Root = _TagNames[SerializedXDocumentTagType.Root];
            Header = _TagNames[SerializedXDocumentTagType.Header];
            Alias = _TagNames[SerializedXDocumentTagType.Alias];
            Body = _TagNames[SerializedXDocumentTagType.Body];
            Object = _TagNames[SerializedXDocumentTagType.Object];
            Property = _TagNames[SerializedXDocumentTagType.Property];
            Data = _TagNames[SerializedXDocumentTagType.Data];
            List = _TagNames[SerializedXDocumentTagType.List];

            AliasNameAttribute = _TagAttributeNames[SerializedXDocumentTagAttributeType.AliasName];
            AliasValueAttribute = _TagAttributeNames[SerializedXDocumentTagAttributeType.AliasValue];
            ObjectTypeAttribute = _TagAttributeNames[SerializedXDocumentTagAttributeType.ObjectType];
            DataTypeAttribute = _TagAttributeNames[SerializedXDocumentTagAttributeType.DataType];
            ListTypeAttribute = _TagAttributeNames[SerializedXDocumentTagAttributeType.ListType];
            PropertyNameAttribute = _TagAttributeNames[SerializedXDocumentTagAttributeType.PropertyName];
        }
    }
}
