/*
 * Round-trips values through the library's serializers and checks its property cloner. Class
 * structures travel through XML strings, the three dictionary types through XmlSerializer or
 * BinaryFormatter, and a static class's properties through a string that is read back into the
 * same type. The XmlRoundTrip helper writes a value to text and reads it back with the same
 * XmlSerializer, so each test compares a fresh copy against the input.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

using Brametix.Global.Utilities.Cloning;
using Brametix.Global.Utilities.Collections;
using Brametix.Global.Utilities.Serialization;
using Xunit;

namespace Utilities.Tests
{
    public class SerializationTests
    {
        /// <summary>
        /// Serializes into a StringWriter, then deserializes that text, giving an independent copy
        /// of value of type T.
        /// </summary>
        private static T XmlRoundTrip<T>(T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }

        [Fact]
        public void ClassStructureRoundTripsThroughXml()
        {
            string xml = CClassSerialization.SerializeClassStructure(new Person { Name = "Ann", Age = 41 });
            Person copy = (Person)CClassSerialization.DeSerializeClassStructure(xml, typeof(Person));

            Assert.Equal("Ann", copy.Name);
            Assert.Equal(41, copy.Age);
        }

        [Fact]
        public void SerializableDictionariesRoundTrip()
        {
            CSerializableDictionary<int, string> c = new CSerializableDictionary<int, string> { { 1, "one" }, { 2, "two" } };
            XmlSerializableDictionary<string, int> x = new XmlSerializableDictionary<string, int> { { "a", 1 } };

            Assert.Equal("two", XmlRoundTrip(c)[2]);
            Assert.Equal(1, XmlRoundTrip(x)["a"]);
            // A List<int> stored as an object value must come back equal, keeping both elements in
            // order.
            Assert.Equal(new List<int> { 4, 2 }, XmlRoundTrip(new XmlSerializableDictionary<string, object> { { "ids", new List<int> { 4, 2 } } })["ids"]);
            // A Person stored as an object value is expected to make the XML round trip throw
            // InvalidOperationException.
            Assert.Throws<System.InvalidOperationException>(() => XmlRoundTrip(new XmlSerializableDictionary<string, object> { { "owner", new Person { Name = "Ann" } } }));

            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, new JsonSerializableDictionary(new Dictionary<string, object> { { "count", "12" } }));
            // The stream is rewound so Deserialize reads from the start; left at the end,
            // deserialization would fail.
            stream.Position = 0;
            // The value "12" was stored as a string; GetInt is expected to read it as the integer
            // 12, so the default 0 is not used.
            Assert.Equal(12, ((JsonSerializableDictionary)formatter.Deserialize(stream)).GetInt("count", 0));
        }

        /// <summary>
        /// Static class with one settable property, serving as the target of the static-structure
        /// round trip.
        /// </summary>
        public static class Defaults
        {
            public static int Count { get; set; }
        }

        [Fact]
        public void StaticClassStructureRoundTripsAndReadsOnlyItsOwnTypes()
        {
            Defaults.Count = 3;
            string data = CClassSerialization.SerializeStaticClassStructure(typeof(Defaults));
            // Resetting Count to 0 before restoring shows that the 3 read back comes from the
            // serialized data.
            Defaults.Count = 0;
            CClassSerialization.DeSerializeStaticClassStructure(data, typeof(Defaults));
            Assert.Equal(3, Defaults.Count);

            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, new CSerializableDictionary<string, object> { { "Home", new System.Uri("http://127.0.0.1/") } });
            // A binary-formatted dictionary holding a System.Uri, encoded as Base64, must be
            // refused with SerializationException rather than applied to Defaults.
            Assert.Throws<SerializationException>(() => CClassSerialization.DeSerializeStaticClassStructure(System.Convert.ToBase64String(stream.ToArray()), typeof(Defaults)));
        }

        [Fact]
        public void ObjectClonerCopiesTheNamedProperties()
        {
            Person source = new Person { Name = "Ann", Age = 41 };
            Person destination = new Person { Name = "Bob", Age = 7 };

            // GetProperties supplies Person's property names, and CopyProperties overwrites each
            // named value on destination with the one from source.
            ObjectCloner.CopyProperties(ObjectCloner.GetProperties<Person>(), source, destination);

            Assert.Equal("Ann", destination.Name);
            Assert.Equal(41, destination.Age);
            // A property name that Person lacks must throw exactly System.Exception, since
            // Assert.Throws does not accept subclasses.
            Assert.Throws<System.Exception>(() => ObjectCloner.CopyProperties(new[] { "Missing" }, source, destination));
        }
    }
}
