using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Xsl;

using Brametix.Global.Utilities.Resources;

namespace Brametix.Global.Utilities.Xml
{
    /// <summary>
    /// Helpers for running stylesheet transforms and reading or setting element values in
    /// XmlDocument instances.
    /// </summary>
    public static class XMLHelper
    {

        public static string TransformXML(string sSourceXML, ref string sXSLT)
        {
            return TransformXML(sSourceXML, ref sXSLT, false);
        }

        /// <summary>
        /// With isWebDocToOfficeHTML set, date and string values are reformatted before the
        /// transform and the compiled transform engine is used; otherwise the older XslTransform
        /// engine runs.
        /// </summary>
        public static string TransformXML(string sSourceXML, ref string sXSLT, bool isWebDocToOfficeHTML)
        {
            XmlDocument xmlDomSource = new XmlDocument();
            // External resources are not resolved while loading the source document.
            xmlDomSource.XmlResolver = null;

            xmlDomSource.LoadXml(sSourceXML);
            if (isWebDocToOfficeHTML)
            {
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDomSource.NameTable);
                nsmgr.AddNamespace("wd", "urn:brametix-com:elvabex:webdoc:1");

                // Selects value elements whose sibling type element has base date, for example
                // 2020-03-07T00:00:00 becomes "March 07, 2020" in an English culture.
                XmlNodeList dateNodes = xmlDomSource.SelectNodes("//wd:value[../wd:type/@base='date']", nsmgr);
                foreach (XmlNode node in dateNodes)
                {
                    node.InnerText = FormatDate(node.InnerText);
                }

                // Long-string and string values get line breaks as literal br text; setting
                // InnerText stores it as text, so it is escaped in the source document.
                XmlNodeList longstringNodes = xmlDomSource.SelectNodes("//wd:value[../wd:type/@base='long-string']", nsmgr);
                foreach (XmlNode node in longstringNodes)
                {
                    node.InnerText = FormatString(node.InnerText);
                }

                XmlNodeList stringNodes = xmlDomSource.SelectNodes("//wd:value[../wd:type/@base='string']", nsmgr);
                foreach (XmlNode node in stringNodes)
                {
                    node.InnerText = FormatString(node.InnerText);
                }
            }

            XmlDocument xmlDomTransform = new XmlDocument();
            xmlDomTransform.LoadXml(sXSLT);

            var docNavigator = xmlDomSource.CreateNavigator();
            var xslNavigator = xmlDomTransform.CreateNavigator();

            using (MemoryStream ms = new MemoryStream())
            {
                if (!isWebDocToOfficeHTML)
                {
                    XslTransform xsltr = new XslTransform();                    

                    xsltr.Load(xslNavigator);

                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.ConformanceLevel = ConformanceLevel.Auto;
                    // The writer is never flushed or closed before the stream is read back, so any
                    // output still buffered in it can be missing from the result.
                    XmlWriter w = System.Xml.XmlWriter.Create(ms, settings);
                    
                    xsltr.Transform(docNavigator, new XsltArgumentList(), w);
                }
                else
                {
                    XslCompiledTransform xsltr = new XslCompiledTransform();
                    
                    xsltr.Load(xslNavigator);

                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.ConformanceLevel = ConformanceLevel.Auto;
                    XmlWriter w = System.Xml.XmlWriter.Create(ms, settings);
                    
                    xsltr.Transform(docNavigator, w);

                }

                // Rewinds the stream so the reader starts at the transformed output rather than at
                // its end.
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader ssr = new StreamReader(ms))
                {
                    string xmlString = ssr.ReadToEnd();                    
                    ssr.Close();
                    return xmlString;
                }
            }
        }

        // Expects a date in the format year-month-dayTHH:mm:ss, returns a string like
        // Month day, year. (Month is the written out full name of inputted month)
        private static string FormatDate(string dateString)
        {
            if (dateString == "")
            {
                return "";
            }
            string[] dateSeparators = { "-" };           
            // Splits into at most three parts, so the day part keeps any time suffix, which is cut
            // off at the T below.
            string[] split = dateString.Split(dateSeparators, 3, StringSplitOptions.RemoveEmptyEntries);

            // Input not in year-month-day form is returned unchanged.
            if (split.Length != 3)
            {
                return dateString;
            }

            string year = split[0];
            // Month names come from the current culture, so the output language depends on the
            // thread culture; a month outside 1 to 13 or a non-number throws.
            string month = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Int32.Parse(split[1]));
            string day = split[2];

            if (day.IndexOf("T") >=0)
            {                
                string[] timeSeparators = {"T"};
                split = day.Split(timeSeparators, StringSplitOptions.RemoveEmptyEntries);
                day = split[0];
            }                       

            return month + " " + day + ", " + year;
        }

        private static string FormatString(string sValue)
        {
            //convert carriage returns to html line breaks
            Regex regex = new Regex("\\n");
            return regex.Replace(sValue, "<br/>");
        }

        public static string TransformSingleLevelADO2SGMXML2(string sxSource, string sObjectType, string sxElementNameMap)
        {
            XmlDocument oxDoc = new XmlDocument();
            oxDoc.XmlResolver = null;
            // The name map must have an element-name-map root element, since the overload below
            // selects it by that name.
            oxDoc.LoadXml(sxElementNameMap);
            return TransformSingleLevelADO2SGMXML(sxSource, sObjectType, oxDoc);
        }

        public static string TransformSingleLevelADO2SGMXML(string sxSource, string sObjectType, XmlDocument oxElementNameMap)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            xDoc.LoadXml(sxSource);

            string sxslSource = Resource.ADO2SGMXML;
            XmlDocument xslt = new XmlDocument();
            xslt.LoadXml(sxslSource);

            //Transfer element attributes to root node.
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xslt.NameTable);
            nsmgr.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
            XmlElement rootNode = (XmlElement)xslt.SelectSingleNode("xsl:stylesheet", nsmgr);

            // Every attribute of the name map root is copied onto the stylesheet root, which is
            // how namespace declarations in the map reach the stylesheet.
            foreach (XmlAttribute oxAttribute in oxElementNameMap.SelectSingleNode("element-name-map").Attributes)
            {
                rootNode.SetAttribute(oxAttribute.Name, oxAttribute.Value);
            }

            XslCompiledTransform xltr = new XslCompiledTransform();
            xltr.Load(xslt);

            XsltArgumentList args = new XsltArgumentList();
            // Both the object type and the whole name map document are passed to the stylesheet as
            // parameters.
            args.AddParam("object-type", string.Empty, sObjectType);
            args.AddParam("element-name-map", string.Empty, oxElementNameMap);

            using (MemoryStream ms = new MemoryStream())
            {
                // This writer is not flushed before reading the stream either, so buffered output
                // may be absent from the returned string.
                XmlWriter xw = XmlWriter.Create(ms);
                xltr.Transform(xDoc, args, xw);

                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader ssr = new StreamReader(ms))
                {
                    string xmlString = ssr.ReadToEnd();
                    ssr.Close();
                    return xmlString;
                }
            }
        }

        public static void SetValue(XmlDocument oxDoc, XmlNamespaceManager nsmgr, String sPrefix, String sName, String value)
        {
            // Throws when no element matches, since the cast result is used without a null check.
            XmlElement xmlElement = (XmlElement)oxDoc.SelectSingleNode("//" + sPrefix + ":" + sName, nsmgr);
            // Only a real change sets the isdirty flag, so writing an equal value leaves the
            // element clean.
            if (xmlElement.InnerText != value)
            {
                xmlElement.InnerText = value;
                // The isdirty attribute is placed in the same namespace as the element prefix.
                xmlElement.SetAttribute("isdirty", nsmgr.LookupNamespace(sPrefix), "1");
            }
        }

        public static void AddPropertyNode(XmlElement oParentElm, string sNameSpaceURI, string sName, string sType, string value)
        {
            XmlElement oElement;

            oElement = oParentElm.OwnerDocument.CreateElement(sName, sNameSpaceURI);
            // The data type goes into an attribute named dt in the datatypes namespace.
            oElement.SetAttribute("dt", "urn:schemas-microsoft-com:datatypes", sType);
            oElement.AppendChild(oParentElm.OwnerDocument.CreateTextNode(value));
            oParentElm.AppendChild(oElement);
        }

        /// <summary>
        /// Creates a new System.Xml.XmlDocument from the specified xml string. If the xml is empty or null returns
        /// an empty XmlDocument;
        /// </summary>
        /// <param name="sXML"></param>
        public static XmlDocument CreateXmlDocument(string sXML)
        {
            var result = new XmlDocument();
            result.XmlResolver = null;
            // Null, empty or whitespace only gives an empty document.
            if (!String.IsNullOrEmpty(sXML) && !String.IsNullOrEmpty(sXML.Trim()))
            {
                result.LoadXml(sXML);
            }
            return result;
        }

        /// <summary>
        /// Creates a new System.Xml.Linq.XDocument from the specified xml string
        /// </summary>
        /// <param name="sXML"></param>
        public static System.Xml.Linq.XDocument CreateXDocument(string sXML)
        {
            var result = new System.Xml.Linq.XDocument();
            // Unlike CreateXmlDocument, null throws; whitespace only gives an empty document.
            if (!String.IsNullOrEmpty(sXML.Trim()))
            {
                result = System.Xml.Linq.XDocument.Parse(sXML);
            }
            return result;
        }

        /// <summary>
        /// Sets the value of the element given by sParentSelector+elementName
        /// </summary>
        /// <param name="oDomDocument">XmlDocument to operate on</param>
        /// <param name="sParentSelector">XPath to parent of desired element (does not include elementName itself)</param>
        /// <param name="elementName">Name of the element to set value for</param>
        /// <param name="value">Value to insert</param>
        /// <param name="nsmgr">NameSapace manager to use for the XPath</param>
        public static void SetElementValue(XmlDocument oDomDocument, string sParentSelector, string elementName, string sNamespace, string value, XmlNamespaceManager nsmgr)
        {
            // Does nothing when the parent is not found; a missing child element is created and
            // appended last.
            XmlElement parent = (XmlElement) oDomDocument.SelectSingleNode(sParentSelector, nsmgr);
            if (parent == null)
            {
                return;
            }
            XmlElement element = (XmlElement) parent.SelectSingleNode(elementName, nsmgr);
            if (element == null)
            {
                element = (XmlElement)parent.OwnerDocument.CreateNode(System.Xml.XmlNodeType.Element, elementName, sNamespace);
                parent.AppendChild(element);
            }
            element.InnerText = value;
        }

        /// <summary>
        /// Gets the value of the element given by selector sElementSelector in xml document oDomDocument using namespaces given by nsmgr.
        /// </summary>
        /// <param name="oDomDocument">XmlDocument to select from</param>
        /// <param name="sElementSelector">XPath expression to select with</param>
        /// <param name="defaultValue">Value to return if no element was found which could provide a value.</param>
        /// <param name="nsmgr">NameSpace manager to use for XPath</param>
        /// <returns>A string with the value for the selected element. defaultValue if no element matched the selector.</returns>
        public static string GetElementValue(XmlDocument oDomDocument, string sElementSelector, string defaultValue, XmlNamespaceManager nsmgr)
        {
            // The selected node is cast to an element, so a selector that matches an attribute or
            // text node throws.
            var element = (XmlElement)oDomDocument.SelectSingleNode(sElementSelector, nsmgr);
            if (element == null)
            {
                return defaultValue;
            }
            return element.InnerText;
        }

        /// <summary>
        /// Writes the xml from the supplied XmlDocument by avoiding abbreviated ending elements.
        /// Normally, XmlDocument.WriteTo generates terse xml where empty elements are collapsed into abbreviated elements.
        /// Some XSL libs have issues processing XML that was abbreviated.
        /// Therefore this function helps by generating full elements even in empty cases.
        /// NOTE: Full elements may be detected by some XML libs as being the same as an abbreviated element
        /// even though full element and abbreviated element refer to different data (full element: may have empty
        /// string as its value, abbreviated element inherits its parent value.)
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <returns></returns>
        public static string WriteFullXml(XmlDocument xmlDoc)
        {
            var retVal = new StringBuilder();
            // Uses FullXmlTextWriter so empty elements are written with explicit closing tags.
            using (TextWriter writer = new StringWriter(retVal))
            using (var xtw = new FullXmlTextWriter(writer))
            {
                xmlDoc.WriteTo(xtw);
                // Flushing before reading makes sure everything written is in the builder.
                xtw.Flush();
                return retVal.ToString();
            }
        }
    }
}
