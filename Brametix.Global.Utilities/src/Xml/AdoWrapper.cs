/*
 * Turns a SqlDataReader result set into a terse rowset XML string and runs XPath queries against
 * such a document. ConvertToElvabexXml writes one z:row element per row, with one attribute per
 * column, inside rs:data under an sgmxml root. The string constructor parses the XML into a
 * read-only XPathDocument and pairs it with a namespace manager. Select and SelectValue resolve
 * the rs and z prefixes through that manager, so the URIs written by the converter and those
 * registered in GetXmlNamespaceManager must stay identical.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.IO;

namespace Brametix.Global.Utilities.Xml
{
    public sealed class AdoWrapper
    {
        private XPathDocument _document;
        private XPathNavigator _navigator;
        private XmlNamespaceManager _namespaceManager;

        public AdoWrapper(string xml)
        {
            _document = new XPathDocument(new StringReader(xml));
            _navigator = _document.CreateNavigator();
            _namespaceManager = GetXmlNamespaceManager(_navigator.NameTable);
        }

        /// <summary>
        /// The whole reader is read to its end while the XML is built, so its rows cannot be read
        /// again afterwards.
        /// </summary>
        public AdoWrapper(SqlDataReader reader)
            : this(ConvertToElvabexXml(reader))
        { }

        public string OuterXml
        {
            get
            {
                return _navigator.OuterXml;
            }
        }


        #region public static string ConvertToElvabexXml(SqlDataReader reader)
        /// <summary>
        /// Converts the SqlDataReader result set into a terse ELVABEX Xml document.
        /// 
        /// Each attribute of the rowset element corresponds to a column.
        /// </summary>
        /// <remarks>
        /// The data is not exported in ADO.Rowset format. Its a more terse 
        /// representation of a rowset document which should make it more useful
        /// for transmitting over the web and reading on a client.
        /// </remarks>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static string ConvertToElvabexXml(SqlDataReader reader)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, settings))
            {
                w.WriteStartElement("sgmxml");
                w.WriteAttributeString("xmlns", "rs", null, "urn:schemas-microsoft-com:rowset");
                w.WriteAttributeString("xmlns", "z", null, "#RowsetSchema");
                w.WriteStartElement("data", "urn:schemas-microsoft-com:rowset");

                //Iterate through the rows returned from the query.
                while (reader.Read())
                {
                    // One row with Id 7 and a null Name becomes <z:row Id="7" Name="" />; with no
                    // rows, rs:data stays empty.
                    w.WriteStartElement("row", "#RowsetSchema");

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string attributeName = reader.GetName(i);

                        // DBNull and an empty string both become an empty attribute; other values
                        // use ToString, so numbers and dates follow the current culture.
                        string attributeValue = (!reader.IsDBNull(i)) ? reader.GetValue(i).ToString() : String.Empty;

                        w.WriteAttributeString(attributeName, attributeValue);
                    }

                    w.WriteEndElement();

                }

                w.WriteEndElement();
                w.WriteEndElement();
            }

            return sb.ToString();

        }
        #endregion  

        public XPathNodeIterator Select(string xpath) 
        {
            return _navigator.Select(xpath, _namespaceManager); 
        }

        public string SelectValue(string attribute)
        {
            // The [1] position applies within each parent, but all rows share one rs:data parent,
            // so this selects the first row. The method returns null when there are no rows or the
            // first row lacks the attribute.
            XPathNavigator nav = _navigator.SelectSingleNode(String.Format("//z:row[1]/@{0}", attribute), _namespaceManager);
            if (nav != null)
            {
                return nav.Value;
            }
            else
            {
                return null;
            }
        }

        public string SelectValue(string selectAttributeName, string selectAttributeValue, string requestedAttribute)
        {
            // EncaseXpathString quotes the value so embedded quote marks stay valid, and a null
            // value matches as empty. For example, (Id, 5, Name) gives //z:row[@Id="5"]/@Name, and
            // the first match in document order wins.
            string xpath = String.Format("//z:row[@{0}={1}]/@{2}", selectAttributeName, XmlUtils.EncaseXpathString(selectAttributeValue ?? String.Empty), requestedAttribute);
            XPathNavigator nav = _navigator.SelectSingleNode(xpath, _namespaceManager);
            if (nav != null)
            {
                return nav.Value;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// The s and dt prefixes are registered too, though the converter never writes them.
        /// </summary>
        static XmlNamespaceManager GetXmlNamespaceManager(XmlNameTable nameTable)
        {
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(nameTable);
            namespaceManager.AddNamespace("s", "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882");
            namespaceManager.AddNamespace("dt", "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882");
            namespaceManager.AddNamespace("rs", "urn:schemas-microsoft-com:rowset");
            namespaceManager.AddNamespace("z", "#RowsetSchema");
            return namespaceManager;
        }
    }
}
