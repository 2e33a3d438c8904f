/*
 * Round-trips objects as text by writing them with SerializedXDocument.Create(...).ToString() and
 * reading them with CreateFromString(...).Deserialize<T>(). Album writes each property under a
 * name in XSerialize, and XDeserialize reads the same names back through document.GetValue, which
 * converts each entry to the requested type. The remaining tests cover a list with a null item,
 * the alias table and truncated input.
 */
using System.Collections.Generic;
using NORSANEX.Data;
using Xunit;

namespace DiskAid.Tests.NORSANEX
{
    public class SerializationTests
    {
        /// <summary>
        /// The property names passed to AddProperty are the keys that XDeserialize reads with
        /// input[...], so the two must stay identical.
        /// </summary>
        public class Album : IXSerializable
        {
            public string Title { get; set; }
            public List<string> Tracks { get; set; }
            /// <summary>
            /// A nested Album of the same type; when it is null, it is expected to read back as
            /// null.
            /// </summary>
            public Album Sequel { get; set; }

            public SerializedXObject XSerialize(SerializedXDocument document)
            {
                var o = SerializedXObject.Create(typeof(Album), document);
                o.AddProperty("Title", Title);
                o.AddProperty("Tracks", Tracks);
                o.AddProperty("Sequel", Sequel);
                return o;
            }

            public static object XDeserialize(SerializedXObject input, SerializedXDocument document)
            {
                return new Album
                {
                    Title = document.GetValue<string>(input["Title"]),
                    Tracks = document.GetValue<List<string>>(input["Tracks"]),
                    Sequel = document.GetValue<Album>(input["Sequel"]),
                };
            }
        }

        [Fact]
        public void ListOfObjectsIsReadBackWithTheirListsAndNestedObjects()
        {
            var albums = new List<Album>
            {
                new Album { Title = "First", Tracks = new List<string> { "a", "b" }, Sequel = new Album { Title = "Second" } },
                new Album { Title = "Third" },
            };

            string text = SerializedXDocument.Create(albums).ToString();
            var read = SerializedXDocument.CreateFromString(text).Deserialize<List<Album>>();

            Assert.Equal(2, read.Count);
            Assert.Equal("First", read[0].Title);
            Assert.Equal(new[] { "a", "b" }, read[0].Tracks);
            Assert.Equal("Second", read[0].Sequel.Title);
            Assert.Null(read[0].Sequel.Sequel);
            Assert.Equal("Third", read[1].Title);
        }

        [Fact]
        public void NullItemOfAListIsLeftOut()
        {
            string text = SerializedXDocument.Create(new List<string> { "a", null, "b" }).ToString();
            // The null middle item is not written or not read back, so a three-item list returns
            // as two items.
            Assert.Equal(new[] { "a", "b" }, SerializedXDocument.CreateFromString(text).Deserialize<List<string>>());
        }

        /// <summary>
        /// A document's alias table: an alias the header chose, a type listed twice, and a type
        /// that only its assembly-qualified name finds.
        /// </summary>
        [Fact]
        public void AliasTableKeepsAChosenAliasAndTheNamesThatFindATypeAgain()
        {
            var types = new AliasedTypeCollection();
            types.AddType("System.Int32", "b");
            // Int32 took alias "b", and string, never added, is expected to receive "c" on lookup;
            // it is reachable by type and by alias as the same entry.
            Assert.Equal("c", types[typeof(string)].Prefix);
            Assert.Same(types[typeof(string)], types["c"]);

            // Adding a type already listed returns null and leaves its first alias in place.
            Assert.Null(types.AddType("System.Int32"));
            Assert.Same(types[typeof(int)], types["b"]);

            // XElement is in an assembly outside mscorlib, so it is added by its
            // assembly-qualified name, and the entry is expected not to be marked
            // UsesFullNameOnly.
            Assert.False(types.AddType(typeof(System.Xml.Linq.XElement).AssemblyQualifiedName).UsesFullNameOnly);
        }

        [Fact]
        public void MalformedDocumentGivesNoObject()
        {
            // Text cut off inside an attribute is expected to deserialize to null instead of
            // throwing.
            Assert.Null(SerializedXDocument.CreateFromString("<r><h><a n=").Deserialize<List<Album>>());
        }
    }
}
