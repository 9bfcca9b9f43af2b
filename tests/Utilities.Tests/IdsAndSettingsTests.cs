/*
 * Covers ElvabexID as an id that converts implicitly to and from int and supports equality,
 * ordering, hashing and a DataContractSerializer round trip. It also reads typed values from
 * Settings.Current. Finally it checks that Factory resolves an interface to a configured type, or
 * returns null or throws ConfigurationErrorsException when no entry exists, depending on its flag.
 * Greeter supplies the "Hello " greeting that the factory test expects.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

using Brametix.Global.Factories.Generic;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.Compression;
using Brametix.Global.Utilities.Configuration.Settings.Web;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.InversionOfControl;
using Brametix.Global.Utilities.Logging;
using Xunit;

namespace Utilities.Tests
{
    public interface IGreeter : IUnknown
    {
        string Greet(string name);
    }

    public class Greeter : IGreeter
    {
        public string Greet(string name)
        {
            return "Hello " + name;
        }
    }

    public class IdsAndSettingsTests
    {
        [Fact]
        public void ElvabexIdEqualityConversionsAndSerialization()
        {
            // Implicit conversions run both ways, from int and back to int.
            ElvabexID id = 7;
            int back = id;
            Assert.Equal(7, back);
            Assert.True(id == new ElvabexID(7) && id != ElvabexID.Empty && id.Equals((object)(ElvabexID)7));
            // New and Empty both count as new-or-empty, but only New is checked as invalid.
            Assert.True(ElvabexID.New.IsNewOrEmpty && ElvabexID.Empty.IsNewOrEmpty && !id.IsNewOrEmpty);
            Assert.True(id.IsValid && !ElvabexID.New.IsValid);
            Assert.True(id.CompareTo((ElvabexID)3) > 0);
            // The set initializer converts 7 implicitly; Contains succeeds only if Equals and
            // GetHashCode agree for equal ids.
            Assert.Contains(id, new HashSet<ElvabexID> { 7 });

            DataContractSerializer serializer = new DataContractSerializer(typeof(ElvabexID));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, id);
            // The stream is rewound because ReadObject would otherwise start at the end of what
            // was written.
            stream.Position = 0;
            Assert.Equal(id, (ElvabexID)serializer.ReadObject(stream));
        }

        [Fact]
        public void SettingsReadTypedAppSettings()
        {
            // The indexer returns an object that unboxes to int, so the app setting's text is
            // expected to arrive already converted.
            Assert.Equal(45, (int)Settings.Current["DB_DefaultCommandTimeout"]);
            // A missing key gives null rather than an exception.
            Assert.Null(Settings.Current["NoSuchSetting"]);
        }

        [Fact]
        public void FactoryCreatesTheConfiguredType()
        {
            Assert.Equal("Hello Ann", Factory.GetInstance<IGreeter>().Greet("Ann"));
            Assert.IsType<Logger>(Factory.GetInstance<ILogger>());
            // CreateInstance takes an assembly-qualified type name string.
            Assert.IsType<Greeter>(AssemblyUtils.CreateInstance<IGreeter>(typeof(Greeter).AssemblyQualifiedName));
        }

        [Fact]
        public void FactoryReturnsDefaultOrThrowsWhenNothingIsConfigured()
        {
            // With the flag false, an unconfigured name yields null; with it true, the same lookup
            // throws.
            Assert.Null(Factory.GetInstance<IGreeter>("NotConfigured", false, null));
            Assert.Throws<System.Configuration.ConfigurationErrorsException>(() => Factory.GetInstance<IGreeter>("NotConfigured", true, null));
        }
    }
}
