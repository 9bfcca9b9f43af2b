using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace Brametix.Global.Utilities.Xml
{
    /// <summary>
    /// Represents an XPath variable
    /// http://support.microsoft.com/kb/324388
    /// </summary>
    public sealed class XPathExtensionVariable : IXsltContextVariable
    {
        /// <summary>
        /// Resolves an XPath variable from the argument list of the custom context that evaluates
        /// it.
        /// </summary>
        private string _variableName;

        public XPathExtensionVariable(string variableName)
        {
            _variableName = variableName;
        }

        /// <summary>
        /// Always returns false. We just want to look up the variable
        /// </summary>
        public bool IsLocal
        {
            get { return false; }
        }

        /// <summary>
        /// Always returns false. We just want to look up the variable
        /// </summary>
        public bool IsParam
        {
            get { return false; }
        }

        /// <summary>
        /// Returns XPathResultType.Any. We can't determine the variable type. 
        /// We'll let .Evaluate return its type
        /// </summary>
        public XPathResultType VariableType
        {
            get { return XPathResultType.Any; }
        }

        /// <summary>
        /// Returns the value of the variable
        /// </summary>
        /// <param name="context">The passed in context</param>
        /// <returns>Object representing the variable</returns>
        public object Evaluate(XsltContext context)
        {
            // Only works with XsltCustomContext; any other context type makes the cast throw. An
            // unknown name returns null.
            XsltArgumentList args = ((XsltCustomContext)context).ArgumentList;
            return args.GetParam(_variableName, null);
        }
    }

    
    /// <summary>
    /// Extends XPath functionality by allowing us to implement a XPath function
    /// This is the equals function. It will perform a case sensitive or insensitive string compare
    /// Equals(left, right, CompareCase (0=case, non-zero=ignorecase))
    /// http://support.microsoft.com/kb/324388
    /// </summary>
    public sealed class XPathStringExtensionFunction : IXsltContextFunction
    {
        // Stores the function name 
        private string _functionName;

        /// <summary>
        /// Pass in pertinent info about the extension function
        /// </summary>
        /// <param name="name">Function Name</param>
        /// <param name="minArgs">Minimum # of parameters</param>
        /// <param name="maxArgs">Maximum # of parameters</param>
        /// <param name="argTypes">Array of parameters</param>
        /// <param name="returnType">Return type of function</param>
        public XPathStringExtensionFunction(string name, int minArgs, int maxArgs, XPathResultType[] argTypes, XPathResultType returnType)
        {
            _functionName = name;
            Minargs = minArgs;
            Maxargs = maxArgs;
            ArgTypes = argTypes;
            ReturnType = returnType;
        }

        /// <summary>
        /// Was part of the IXsltContextFunction interface
        /// </summary>
        public XPathResultType[] ArgTypes { get; private set; }

        /// <summary>
        /// Was part of the IXsltContextFunction interface
        /// </summary>
        public int Maxargs { get; private set; }

        /// <summary>
        /// Was part of the IXsltContextFunction interface
        /// </summary>
        public int Minargs { get; private set; }

        /// <summary>
        /// Was part of the IXsltContextFunction interface
        /// </summary>
        public XPathResultType ReturnType { get; private set; }

        /// <summary>
        /// Invokes the specified function. We are currently only dealing with 
        /// the Equals function. We should probably structure this more elegantly if
        /// we overload more functions
        /// </summary>
        /// <param name="xsltContext">The ExtXsltContext that was passed in</param>
        /// <param name="args">An array of our 3 arguments</param>
        /// <param name="docContext">The current node</param>
        /// <remarks>
        /// No data validation is being done. Make sure you pass in correct
        /// number of parameters. If we needed more exception here, we should write 
        /// our own exceptions since the XPathExceptions are not being bubbled up 
        /// past the XslCompiledTransform
        /// </remarks>
        /// <returns>Boolean to XPath indicating a pass or fail on comparison</returns>
        public object Invoke(XsltContext xsltContext, object[] args, XPathNavigator docContext)
        {
            // Determine the name of the function. 
            // We could attach more functions in here.
            if (_functionName.Equals("equals", StringComparison.Ordinal))
            {
                // The third argument selects the comparison: 0 compares with case (CurrentCulture),
                // any non-zero value ignores case (CurrentCultureIgnoreCase).
                bool retVal = args[0].ToString().Equals(args[1].ToString(), Convert.ToInt32(args[2]) == 0 ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase);
                return retVal;
            }

            // Any function name other than equals gives null.
            return null;
        }
    }
   
    /// <summary>
    /// Provides XSLT engine with context to help with the transform
    /// http://support.microsoft.com/kb/324388
    /// </summary>
    public sealed class XsltCustomContext : XsltContext
    {
        public XsltArgumentList ArgumentList { get; private set; }

        public XsltCustomContext()
            : base()
        {
        }

        public XsltCustomContext(NameTable nameTable)
            : base(nameTable)
        {
        }

        public XsltCustomContext(NameTable nameTable, XsltArgumentList argumentList)
            : base(nameTable)
        {
            this.ArgumentList = argumentList;
        }
        #region Method Overrides

        /// <summary>
        /// Method to compare base URIs. We are not using this method at all so we 
        /// returned constant value of "0" indicating that the base URI's are equal 
        /// </summary>
        /// <param name="baseUri"></param>
        /// <param name="nextbaseUri"></param>
        /// <returns>0 because we will always return the same value</returns>
        public override int CompareDocument(string baseUri, string nextbaseUri)
        {
            // We don't doing "document(...)" operations so we did not have to compare
            // any base URIs
            return 0;
        }

        /// <summary>
        /// Method to determine if whitespace shall be preserved
        /// </summary>
        /// <param name="node">XSLTContext</param>
        /// <returns>True or False. If True, whitespace will be preserved.</returns>
        public override bool PreserveWhitespace(XPathNavigator node)
        {
            // Whitespace is preserved for every node.
            return true;
        }

        #endregion

        #region Custom Properties

        /// <summary>
        /// Returns true to specify that whitespace nodes are always parsed by the 
        /// xslt processor which in turn causes PreserveWhitespace to be called.
        /// </summary>
        public override bool Whitespace
        {
            get
            {
                return true;
            }
        }

        #endregion

        #region Resolver Methods

        /// <summary>
        /// Given a prefix and name, this method will return a IXsltContextFunciton 
        /// interface. The only interesting part is the name. The prefix is not 
        /// passed since it is used to determine the function's namespace. The 
        /// method uses the name to return a new XPathStringExtensionFunction
        /// object.
        /// </summary>
        /// <param name="prefix">Unused</param>
        /// <param name="name">The function name</param>
        /// <param name="resultTypes">Array of the arg types</param>
        /// <returns>
        /// Our XPathStringExtensionFunction object. We depend on it to operate 
        /// our function
        /// </returns>
        /// <remarks>
        /// It doesn't do any checking for unsupported functions
        /// </remarks>
        public override IXsltContextFunction ResolveFunction(string prefix, string name, XPathResultType[] resultTypes)
        {
            // Only equals is resolved; any other function name returns null.
            if (name.Equals("equals", StringComparison.Ordinal))
            {
                var retVal = new XPathStringExtensionFunction("equals", 3, 3, new XPathResultType[] { XPathResultType.String, XPathResultType.String, XPathResultType.Number }, XPathResultType.Boolean);
                return retVal;
            }

            return null;
        }

        /// <summary>
        /// Method to resolve a variable. Only valid if the xsl has an xsl:variable or xsl:parameter element. 
        /// Will return an IXsltContextVariable.
        /// </summary>
        /// <param name="prefix">Not used</param>
        /// <param name="name">The variable name</param>
        /// <returns>An XPathExtensionVariable object that the engine uses to read the value of the variable</returns>
        public override IXsltContextVariable ResolveVariable(string prefix, string name)
        {
            // Every variable name resolves, and its value is read from the argument list when
            // evaluated.
            var retVal = new XPathExtensionVariable(name);
            return retVal;
        }
        #endregion
    }

    public static class XmlUtils
    {
        /// <summary>
        /// Helper method for adding an XmlSchema (as schemaXml) to an XmlSchemaSet.
        /// </summary>
        /// <param name="schemas"></param>
        /// <param name="targetNamespace"></param>
        /// <param name="schemaXml"></param>
        public static XmlSchema AddSchema(XmlSchemaSet schemas, string targetNamespace, string schemaXml)
        {
            XmlSchema xsdSchema = null;
            using (XmlReader xr = XmlReader.Create(new StringReader(schemaXml)))
            {
                // The reader is disposed after Add, so the schema must be fully read by then;
                // errors in the schema throw here.
                xsdSchema = schemas.Add(targetNamespace, xr);
            }
            return xsdSchema;
        }

        #region Serialization/Deserialization

        /// <summary>
        /// Serializes the specified value to XML using the default XML serializer.
        /// </summary>
        /// <typeparam name="T">Type of the object being serialized.</typeparam>
        /// <param name="value">Value of the  object being serialized.</param>
        /// <returns>String containing the XML serialized value of the object.</returns>
        public static string Serialize<T>(T value)
        {
            StringBuilder builder = new StringBuilder();

            XmlSerializer serializer =
                new XmlSerializer(typeof(T));
            using (XmlWriter writer =
                XmlWriter.Create(builder))
            {
                // Disposing the writer after serializing flushes the XML into the builder before
                // it is returned.
                serializer.Serialize(writer, value);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Deserializes an XML encoded string using the default XML deserializer and performs validation of the supplied XML agains the specified XSD schema.
        /// </summary>
        /// <typeparam name="T">Type of the expected return value.</typeparam>
        /// <param name="xml">String containing an XML encoded document.</param>
        /// <param name="targetNamespace">String value of the target namespace used by the sxdSchema.</param>
        /// <param name="schemaXml">String containing the XSD.</param>
        /// <returns>Deserialized value matching the specified type.</returns>
        public static T Deserialize<T>(string xml, string targetNamespace, string schemaXml)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            AddSchema(settings.Schemas, targetNamespace, schemaXml);
            // Schema validation makes invalid input throw while deserializing instead of yielding
            // a partially filled object.
            settings.ValidationType = ValidationType.Schema;

            T deserialized;
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), settings))
            {
                deserialized = (T)serializer.Deserialize(reader);
            }
            return deserialized;
        }

        #endregion


        #region XSLT Manipulation

        /// <summary>
        /// Take xml element's descendants at any level of depth and place
        /// those descendant element's innerText values into newly created
        /// attributes of said xml element, flattening the xml structure.
        /// </summary>
        /// <param name="xNav">XPathNavigator object against which process will run.
        /// </param>
        /// <param name="xElement">XElement object on which attributes will be added.
        /// </param>
        /// <param name="parent">string of all ancestral names separted by an underscore.
        /// </param>
        public static void ConvertXmlElementDescendantsToAttributes(XPathNavigator xNav,
            XElement xElement, string parent)
        {
            // Returns a set of XPathNavigators that have the XPath from its root.
            xNav.Select("child::*");
            // Jump onto the first child element.
            xNav.MoveToFirstChild();
            // Walks each sibling: elements with children recurse with their name and an underscore
            // added to the prefix, leaves become attributes, so a/b with value 1 under prefix p_
            // becomes p_a_b="1"; a repeated path overwrites the earlier value.
            do
            {
                // Clone the navigator so we don't lose its place in the xml document.
                XPathNavigator xPNav = xNav.Clone();
                // The clone keeps the recursion from moving this navigator, so the MoveToNext at
                // the loop end continues among the same siblings.
                if (xPNav.Select("child::*").Count > 0)
                {
                    // Continue the recursion, the element is a parent.
                    ConvertXmlElementDescendantsToAttributes(xPNav, xElement, parent + xNav.Name + "_");
                }
                else
                {
                    // Set the element's value in the generated xml.
                    xElement.SetAttributeValue(parent + xNav.Name, xNav.Value);
                }
            } while (xNav.MoveToNext());
        }

        public static XElement StripNamespaces(XElement rootElement)
        {
            if (rootElement != null)
            {
                // Renaming in place is done during enumeration; only names change, not the tree
                // shape.
                foreach (XElement element in rootElement.DescendantsAndSelf())
                {
                    if (element.Name.Namespace != XNamespace.None)
                    {
                        element.Name = XNamespace.None.GetName(element.Name.LocalName);
                    }

                    // Get a list of attribues we need to update
                    // i.e. Has a namespace, but isn't the namespace for an attribute
                    bool any = element.Attributes().Any(attribute => attribute.IsNamespaceDeclaration
                        || (attribute.Name.Namespace != XNamespace.None 
                            && attribute.Name.Namespace != XNamespace.Xml));

                    if (any)
                    {
                        // Remove the namespace declaration
                        var attributes = element
                            .Attributes()
                            .Where(attribute => !attribute.IsNamespaceDeclaration)                            
                            .Select(attribute =>
                            {
                                // Attributes in the xml namespace, such as xml:lang, keep their
                                // namespace; two attributes sharing a local name after stripping
                                // make ReplaceAttributes throw.
                                if (attribute.Name.Namespace != XNamespace.None 
                                    && attribute.Name.Namespace != XNamespace.Xml)
                                {
                                    // Set untouched attributes to a new attribute with the same name but
                                    // without a namespace
                                    return new XAttribute(XNamespace.None.GetName(attribute.Name.LocalName),
                                        attribute.Value);
                                }

                                // Return unchanged attribute
                                // Either it didn't have a namespace to start with or it was xml attribute
                                // which is special and is valid in all documents
                                return attribute;
                            });

                        element.ReplaceAttributes(attributes);
                    }
                }
            }
           
            return rootElement;
        }

        #region SpecialCharacterHandling
        /// <summary>
        /// No longer needed since native .Net objects handle the encoding safely publishing an indirect of a search result in js will encode naturally
        /// </summary>
        public static string EncodeForXML(string sTextToBeEncoded)
        {
            string sRetVal = sTextToBeEncoded;

            // The ampersand is replaced first so the later replacements are not escaped twice.
            sRetVal = sRetVal.Replace("&", "&#x26;");
            sRetVal = sRetVal.Replace("\'", "&#x27;");
            sRetVal = sRetVal.Replace("\"", "&#x22;");
            sRetVal = sRetVal.Replace("<", "&#x3c;");
            sRetVal = sRetVal.Replace(">", "&#x3e;");

            return sRetVal;
        }
        #endregion

        public static string EncaseXpathString(string input)
        {
            // Picks the simplest XPath literal: double quotes when the text has none, single
            // quotes when it has no single quotes, otherwise concat.
            if (!input.Contains("\""))
            {
                return string.Format("\"{0}\"", input);
            }
            if (!input.Contains("'"))
            {
                return string.Format("'{0}'", input);
            }

            // With both quote kinds, double quotes are emitted as '"' pieces, for example a"b'c
            // becomes concat("a",'"',"b'c").
            StringBuilder output = new StringBuilder("concat(");
            int position = 0;
            int quoteMarkIndex = input.IndexOf("\"");
            while (quoteMarkIndex != -1)
            {
                if (position != 0)
                {
                    output.Append(",");
                }
                output.AppendFormat("\"{0}\",'\"'", input.Substring(position, quoteMarkIndex - position));
                //Set position to start of next place to look and set the loop variable as well
                position = quoteMarkIndex = quoteMarkIndex + 1;
                quoteMarkIndex = input.IndexOf("\"", position);
            }
            output.AppendFormat(",\"{0}\"", input.Substring(position));
            output.Append(")");
            return output.ToString();
        }

        #endregion

    }
}
