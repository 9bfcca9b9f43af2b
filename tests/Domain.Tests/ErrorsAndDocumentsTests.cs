/*
 * Checks that domain objects turn their fields into messages, XML or stored text. Each test builds
 * its object in place and asserts on what it produces. Texts stands in for the resource lookup
 * that LocalizedException formats through. UserSettings is the one test that touches disk: it
 * writes the user data file next to the test assembly, then reads it back with a second instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

using Brametix.Global.Models.Domain.Entities.Users;
using Brametix.Global.Models.Domain.Entities.Xml;
using Brametix.Global.Models.Domain.Exceptions;
using Brametix.Global.Models.Domain.Interfaces.Resources;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Welvator.Models.Domain.Entities.External;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Planning;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Exceptions;
using Brametix.Welvator.Models.Domain.External;
using Xunit;
using DataType = Brametix.Welvator.Models.Domain.Entities.Base.DataType;
using DocumentVersion = Brametix.Welvator.Models.Domain.Entities.FileStore.DocumentVersion;
using Project = Brametix.Welvator.Models.Domain.Entities.Projects.Project;

namespace Domain.Tests
{
    /// <summary>
    /// Batch save errors, localized exceptions, the rowset XML document, the user settings
    /// file, plus the property copier of the external integration.
    /// </summary>
    public class ErrorsAndDocumentsTests
    {
        /// <summary>
        /// Returns the key itself, so a test can see which resource was asked for; the error text
        /// gets a {0} slot so that format arguments show up too.
        /// </summary>
        private sealed class Texts : IResourceProvider
        {
            public string GetResourceString(string key) { return key; }
            public string GetErrorString(string key) { return key + " {0}"; }
            public string GetDatabaseErrorString(int code) { return code.ToString(); }
        }

        [Fact]
        public void BatchErrorsBecomeSmartDocumentErrors()
        {
            // A type mismatch is reported as the metric's system name plus the error text, and the
            // parameters carry the name and the bad value in that order.
            SmartDocumentError metric = new MetricBatchError { SystemName = "Cost", BadValue = "abc", ErrorCode = (ushort)LocalizableError.METRIC_TYPE_MISMATCH_NUMBER }.DocumentError;
            Assert.Equal("Cost: Type Mismatch, Number", metric.Message);
            Assert.Equal(new object[] { "Cost", "abc" }, metric.Parameters);

            // With a row set, the message names the matrix, the row and the metric, and the
            // parameters follow the same order.
            SmartDocumentError cell = new MatrixBatchError { MatrixName = "Budget", RowID = 4, SystemName = "Cost", ErrorCode = (ushort)LocalizableError.MATRIX_METRIC_VALUE_REQUIRED }.DocumentError;
            Assert.Equal("Matrix Budget, Row 4, Cost : Metric Requires a Value", cell.Message);
            Assert.Equal("Budget", cell.Name);
            Assert.Equal(new object[] { "Budget", 4, "Cost" }, cell.Parameters);

            // With no row or metric, only the matrix name precedes the text.
            SmartDocumentError matrix = new MatrixBatchError { MatrixName = "Budget", ErrorCode = (ushort)LocalizableError.MATRIX_NOT_IN_MODEL }.DocumentError;
            Assert.Equal("Budget : Matrix Not Found in Model", matrix.Message);

            // InvalidXml has no batch-error text, so reading DocumentError throws rather than
            // giving a message.
            Assert.Throws<System.NotSupportedException>(() => new MetricBatchError { ErrorCode = (ushort)LocalizableError.InvalidXml }.DocumentError);
        }

        [Fact]
        public void LocalizedExceptionFormatsItsResourceText()
        {
            // Texts turns AddView into "AddView {0}", and the argument 3 fills the slot, giving
            // "AddView 3".
            var error = new LocalizedException("failed", LocalizedError.AddView, new Texts(), 3);
            Assert.Equal("AddView 3", error.LocalizedMessage);
            // Without a resource provider the text cannot be looked up, and LocalizedMessage
            // throws the domain's own exception type.
            Assert.Throws<BrametixException>(() => new LocalizedException("failed", LocalizedError.AddView, null).LocalizedMessage);
        }

        [Fact]
        public void XmlDocumentHoldsRowsetRows()
        {
            var document = new ElvabexXmlDocument();
            XElement row = ElvabexXmlDocument.GetEmptyRow();
            row.Add(new XAttribute(ElvabexXmlDocument.MetricName, "Cost"), new XAttribute(ElvabexXmlDocument.ValueName, "10"));
            document.AddRow(row);

            // Parsing back checks element names by namespace, whatever prefixes the writer chose.
            XElement root = XElement.Parse(document.ToString());
            Assert.Equal("sgmxml", root.Name.LocalName);
            XElement parsed = root.Element(ElvabexXmlDocument.RowSetNamespace + "data").Element(ElvabexXmlDocument.ZNamespace + "row");
            Assert.Equal("Cost", (string)parsed.Attribute("m"));
            // The raw string pins what the parse cannot: the z prefix, the attribute order and the
            // self-closing row.
            Assert.Contains("<z:row m=\"Cost\" v=\"10\" />", document.ToString());
        }

        [Fact]
        public void PipeJoinedListsKeepEverySeparator()
        {
            // Duplicates and order are kept, with one pipe between items and none at either end.
            Assert.Equal("5|2|5", new UserAdminUser { APORoleIds = new List<int> { 5, 2, 5 } }.APERoleIDPipeDelimited);
            Assert.Equal("A|B|A", new ListValueUpdate { ListValues = new List<string> { "A", "B", "A" } }.DelimitedListValues);
        }

        [Fact]
        public void StoredValuesAreReadBackAsHeld()
        {
            Assert.Equal("files/plan.mpp", new DocumentVersion { ExternalUri = "files/plan.mpp" }.ExternalUri);
            // For a multi-list metric the stored text is MultiSelectValue, not StringValue.
            Assert.Equal("Red;Blue", new ProjectMetric { DataTypeID = (int)DataType.MultiList, StringValue = "Red", MultiSelectValue = "Red;Blue" }.ToDBString());
        }

        [Fact]
        public void NewLinkTypeFailsOnItsSystemName()
        {
            // A link type with nothing set fails validation, and ValidateLink returns 512.
            Assert.Equal(512, new LinkType().ValidateLink());
        }

        [Fact]
        public void UserSettingsReadAndWriteTheUserDataFile()
        {
            // The file must exist before UserSettings is constructed, because each new instance
            // reads it from the assembly's folder.
            string file = Path.Combine(Path.GetDirectoryName(typeof(UserSettings).Assembly.Location), "WelvatorUserData.xml");
            // One variable name holds an apostrophe inside a double-quoted attribute, so the
            // lookup at 359 must cope with a quote in the name.
            File.WriteAllText(file,
                "<config-user-data xmlns='urn:brametix-com:config-user-data:1'>" +
                "<variables><variable name='server' value='a' /><variable name=\"it's\" value='b' /></variables>" +
                "<utilities><ntfs-security><reader /></ntfs-security></utilities></config-user-data>");

            var settings = new UserSettings();
            Assert.Equal("b", settings.GetVariable("it's"));
            settings.SetVariable("server", "c");
            // A name the file does not hold reads back as an empty string after the reread.
            settings.SetVariable("unknown", "d");
            settings.Save();
            // These calls come after Save, yet the reread still sees reader as svc, so
            // SetUtilityUser writes the file on its own.
            settings.SetUtilityUser("reader", "svc");
            settings.SetUtilityUser("writer", "svc");

            var reread = new UserSettings();
            Assert.Equal("c", reread.GetVariable("server"));
            Assert.Equal(string.Empty, reread.GetVariable("unknown"));
            Assert.Equal("svc", reread.GetUtilityUser("reader"));
        }

        [Fact]
        public void ExternalIntegrationCopiesMatchingProperties()
        {
            var project = new Project { Name = "Apollo" };
            // The request's project comes back as the same instance, and ProjectsChanged is left
            // null.
            ExternalResponse response = new ExternalIntegration().SubmitRequest(new ExternalRequest { Project = project });

            Assert.Same(project, response.Project);
            Assert.Null(response.ProjectsChanged);
            Assert.Throws<System.ArgumentNullException>(() => new ExternalIntegration().SubmitRequest(null));
        }
    }
}
