/*
 * A sample serializable type that covers a range of values: strings, signed and unsigned integers,
 * a char, a WPF Point, a decimal, an enum, a null string and several list kinds. XSerialize writes
 * each property under a fixed name. The static XDeserialize reads the same names back through the
 * document's GetValue into an instance made with the protected constructor. The names in both
 * methods must match, and each GetValue type argument must accept the stored value's type, since
 * GetValue does not convert.
 */
using System.Collections.Generic;
using System;
using System.Windows;
using System.Collections;

namespace NORSANEX.Data
{
    public class XSerializablePerson : IXSerializable
    {
        // ================================================================
        // PROPERTIES
        // ================================================================

        public XSerializablePersonType Type        { get; protected set; }
        public string Name { get; protected set; }
        public int Age { get; protected set; }
        public long Fortune { get; protected set; }
        public string Null { get; protected set; }
        public char Initial { get; protected set; }
        public uint Age2 { get; protected set; }
        public ulong Fortune2 { get; protected set; }
        public Point Point { get; protected set; }
        public decimal Decimal { get; protected set; }

        public List<Object> BlobList { get; protected set; }
        public List<String> StringList { get; protected set; }
        public String[] StringArray { get; protected set; }
        public ArrayList MyArrayList { get; protected set; }

        // ================================================================
        // CTOR
        // ================================================================

        // Used by XDeserialize
        protected XSerializablePerson() { }

        /// <summary>
        /// Initial is taken from name[0], so a null or empty name throws. Null is never assigned
        /// here and stays null.
        /// </summary>
        public XSerializablePerson(string name, int age, long fortune, XSerializablePersonType type = XSerializablePersonType.Visitor)
        {
            Type = type;
            Name = name;
            Age = age;
            Fortune = fortune;
            Initial = name[0];
            // The unsigned copies are plain casts, so a negative value wraps around; for example,
            // age -1 gives Age2 4294967295.
            Age2 = (uint) age;
            Fortune2 = (ulong) fortune;
            Point = new Point(42, 84);
            Decimal = -42;
            // BlobList mixes an int, a double, a string and an enum value in one List<object>, so
            // each entry keeps its own type when serialized.
            BlobList = new List<object>() { 42, 42d, "Some string", XSerializablePersonType.Theacher };
            StringList = new List<String>() { "Say", "Hello", "World" };
            StringArray = new String[] { "Say", "Hello", "World" };
            MyArrayList = new ArrayList() { "Say", "Hello", "World" };
        }

        // ================================================================
        // XSERIALIZABLE
        // ================================================================

        public SerializedXObject XSerialize(SerializedXDocument document)
        {
            // Creates the object node for this type, then adds the properties one by one under the
            // names that XDeserialize looks up.
            SerializedXObject objSource = SerializedXObject.Create(typeof(XSerializablePerson), document);

            objSource.AddProperty("Type", Type);
            objSource.AddProperty("Name", Name);
            objSource.AddProperty("Age", Age);
            objSource.AddProperty("Fortune", Fortune);
            objSource.AddProperty("Initial", Initial);
            objSource.AddProperty("Age2", Age2);
            objSource.AddProperty("Fortune2", Fortune2);
            objSource.AddProperty("Point", Point);
            objSource.AddProperty("Decimal", Decimal);
            objSource.AddProperty("Null", Null);
            objSource.AddProperty("BlobList", BlobList);
            objSource.AddProperty("StringList", StringList);
            objSource.AddProperty("StringArray", StringArray);
            objSource.AddProperty("MyArrayList", MyArrayList);

            return objSource;
        }

        public static object XDeserialize(SerializedXObject input, SerializedXDocument document)
        {
            // A node that is null or whose value does not match the requested type leaves that
            // member at its default value instead of failing the whole object. StringArray is
            // requested as string[] and MyArrayList as ArrayList, matching the runtime list types
            // recorded when they were written.
            return new XSerializablePerson()
            {
                Type = document.GetValue<XSerializablePersonType>(input["Type"]),
                Name = document.GetValue<string>(input["Name"]),
                Age = document.GetValue<int>(input["Age"]),
                Fortune = document.GetValue<long>(input["Fortune"]),
                Initial = document.GetValue<char>(input["Initial"]),
                Age2 = document.GetValue<uint>(input["Age2"]),
                Fortune2 = document.GetValue<ulong>(input["Fortune2"]),
                Point = document.GetValue<Point>(input["Point"]),
                Decimal = document.GetValue<decimal>(input["Decimal"]),
                Null = document.GetValue<string>(input["Null"]),
                BlobList = document.GetValue<List<object>>(input["BlobList"]),
                StringList = document.GetValue<List<string>>(input["StringList"]),
                StringArray = document.GetValue<string[]>(input["StringArray"]),
                MyArrayList = document.GetValue<ArrayList>(input["MyArrayList"]),
            };
         }
    }
}
