/*
 * Checks XML helpers. An ElvabexXmlDocument rowset, whose row columns are attributes, is turned
 * into one named element per row, with each column as a child element renamed through an
 * element-name map. XmlUtils serializes an object and validates it against a schema when
 * deserializing, strips namespaces, and builds XPath string literals. The XPath equals extension
 * function ignores case unless its third argument is zero.
 */
using System.Xml.Linq;
using System.Xml.Schema;

using Brametix.Global.Models.Domain.Entities.Xml;
using Brametix.Global.Utilities.Xml;
using Xunit;

namespace Utilities.Tests
{
    public class Person
    {
        public string Name { get; set; }
        public int Age { get; set; }
    }

    public class XmlTests
    {
        /// <summary>
        /// The schema has no target namespace and requires Name, then Age, so a Person without Name
        /// fails validation.
        /// </summary>
        private const string PersonSchema =
            @"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' elementFormDefault='qualified'>
                <xs:element name='Person'><xs:complexType><xs:sequence>
                  <xs:element name='Name' type='xs:string' /><xs:element name='Age' type='xs:int' />
                </xs:sequence></xs:complexType></xs:element>
              </xs:schema>";

        [Fact]
        public void AdoRowsetBecomesOneElementPerRow()
        {
            ElvabexXmlDocument rowset = new ElvabexXmlDocument();
            // The row's attributes become the columns that the transform turns into child
            // elements.
            XElement row = ElvabexXmlDocument.GetEmptyRow();
            row.SetAttributeValue("PID", "5");
            row.SetAttributeValue("PName", "Alpha");
            rowset.AddRow(row);

            // The map renames the PName column to wd:name in the webdoc namespace; the unmapped
            // PID column keeps its own name.
            string map = "<element-name-map xmlns:wd='urn:brametix-com:elvabex:webdoc:1'><element column='PName' name='wd:name' /></element-name-map>";
            // "project" is the element name that each row becomes.
            XElement result = XElement.Parse(XMLHelper.TransformSingleLevelADO2SGMXML2(rowset.ToString(), "project", map));

            XNamespace wd = "urn:brametix-com:elvabex:webdoc:1";
            XElement project = Assert.Single(result.Elements("project"));
            Assert.Equal("5", (string)project.Element("PID"));
            Assert.Equal("Alpha", (string)project.Element(wd + "name"));
        }

        [Fact]
        public void XmlUtilsSerializesValidatesAndQueries()
        {
            string xml = XmlUtils.Serialize(new Person { Name = "Ann", Age = 41 });

            Assert.Equal(41, XmlUtils.Deserialize<Person>(xml, null, PersonSchema).Age);
            // Without the required Name element, validation fails and Deserialize throws
            // InvalidOperationException.
            Assert.Throws<System.InvalidOperationException>(() =>
                XmlUtils.Deserialize<Person>("<Person><Age>41</Age></Person>", null, PersonSchema));

            XElement stripped = XmlUtils.StripNamespaces(XElement.Parse("<a:r xmlns:a='urn:a' a:x='1'><a:c /></a:r>"));
            // Prefixes are removed from both the element and the attribute, and the expected text
            // is adjusted to the platform line break.
            Assert.Equal("<r x=\"1\">\r\n  <c />\r\n</r>".Replace("\r\n", System.Environment.NewLine), stripped.ToString());
            // No single XPath literal can hold both kinds of quote, so the string is split at each
            // quote: "a'b" goes in double quotes, '"' in single quotes and "c" in double quotes,
            // all joined by concat.
            Assert.Equal("concat(\"a'b\",'\"',\"c\")", XmlUtils.EncaseXpathString("a'b\"c"));
        }

        [Fact]
        public void XPathEqualsIgnoresCaseForAnyNonZeroFlag()
        {
            // The function is registered as equals, with exactly three arguments and a Boolean
            // result.
            var equals = new XPathStringExtensionFunction("equals", 3, 3, null, System.Xml.XPath.XPathResultType.Boolean);

            // The flag is a double because XPath numbers are doubles; 2 and 9 both ignore case,
            // while 0 compares exactly.
            Assert.True((bool)equals.Invoke(null, new object[] { "Abc", "abc", 2.0 }, null));
            Assert.True((bool)equals.Invoke(null, new object[] { "Abc", "abc", 9.0 }, null));
            Assert.False((bool)equals.Invoke(null, new object[] { "Abc", "abc", 0.0 }, null));
        }
    }
}
