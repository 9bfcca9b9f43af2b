using System.Collections.Generic;
using System.IO;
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
        /// Serializes to a string and reads it back with the same serializer.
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

            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            // The value is stored as the string "12"; GetInt parses it, with 0 as the default when
            // the key is missing.
            formatter.Serialize(stream, new JsonSerializableDictionary(new Dictionary<string, object> { { "count", "12" } }));
            stream.Position = 0;
            Assert.Equal(12, ((JsonSerializableDictionary)formatter.Deserialize(stream)).GetInt("count", 0));
        }

        [Fact]
        public void ObjectClonerCopiesTheNamedProperties()
        {
            Person source = new Person { Name = "Ann", Age = 41 };
            Person destination = new Person { Name = "Bob", Age = 7 };

            ObjectCloner.CopyProperties(ObjectCloner.GetProperties<Person>(), source, destination);

            Assert.Equal("Ann", destination.Name);
            Assert.Equal(41, destination.Age);
            // An unknown property name throws exactly System.Exception.
            Assert.Throws<System.Exception>(() => ObjectCloner.CopyProperties(new[] { "Missing" }, source, destination));
        }
    }
}
