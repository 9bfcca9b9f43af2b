/*
 * Fills properties of an object from an XML file by XPath. The constructor resolves the file path
 * and collects every public property of the object that carries a ResponseFileMappingAttribute. It
 * stores the target, property type, setter and any existing string list on each attribute. Parse
 * then loads the file and runs each mapping's query under its own namespace scope. It either
 * appends all matches to the list or converts the first match and calls the setter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;

namespace Brametix.Global.Utilities.Parsers.Files
{
    /// <summary>
    /// Provides the ability to parse an XML response file and populate mapped properties of an object.
    /// </summary>
    public sealed class ResponseFileParser
    {
        #region -| Fields |-

        private string _responseFile;
        private XPathNavigator _navigator;
        private List<ResponseFileMappingAttribute> _mappings = new List<ResponseFileMappingAttribute>();

        #endregion -| Fields |-

        #region -| Constructor |-

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseFileParser"/> class.
        /// </summary>
        /// <param name="responseFile">The response file.</param>
        /// <param name="entity">The entity.</param>
        public ResponseFileParser(string responseFile, object entity)
        {
            // A relative path is resolved against the current directory at construction, not when
            // Parse runs.
            _responseFile = Path.GetFullPath(responseFile);

            RegisterMappings(entity);
        }

        #endregion -| Constructor |-

        #region -| Properties |-

        public string ResponseFile
        {
            get { return _responseFile; }
        }

        public IXPathNavigable ResponseFileNavigator
        {
            // Null until Parse has loaded the document.
            get { return _navigator; }
        }

        #endregion -| Properties |-

        #region -| Public Methods |-

        /// <summary>
        /// Parses this instance.
        /// </summary>
        public void Parse()
        {
            XPathDocument document;
            // DTDs are ignored and no external resources are resolved; the reader is closed once
            // the document is built, since the document keeps its own copy of the data.
            using (var xmlReader = XmlReader.Create(_responseFile, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }))
            {
                document = new XPathDocument(xmlReader);
            }
            _navigator = document.CreateNavigator();

            var manager = new XmlNamespaceManager(_navigator.NameTable);

            XPathNodeIterator iterator;
            foreach (var mapping in _mappings)
            {
                // Each mapping gets its own scope, popped in the finally block, so a prefix added
                // for one mapping does not carry into the next even when a query or conversion
                // throws.
                manager.PushScope();

                try
                {
                    manager.AddNamespace(mapping.Prefix, mapping.Namespace);

                    iterator = _navigator.Select(mapping.XPathQuery, manager);
                    // No match leaves the property or list untouched.
                    if (iterator.MoveNext())
                    {
                        // If its a list type, push all...
                        if (mapping.ValueList != null)
                        {
                            mapping.ValueList.Add(iterator.Current.Value);
                            // All matches are appended after any items the list already held; the
                            // list is not cleared.
                            while (iterator.MoveNext()) { mapping.ValueList.Add(iterator.Current.Value); }
                        }
                        else
                        {
                            // Convert the type as necessary....
                            object value = null;
                            // Only string, int, bool and enum properties are converted; any other
                            // type leaves value null and the property is not set.
                            if (mapping.PropertyType == typeof(string))
                            {
                                value = iterator.Current.Value;
                            }
                            else if (mapping.PropertyType == typeof(int))
                            {
                                // Text that is not a valid integer, such as "abc", throws here.
                                value = iterator.Current.ValueAsInt;
                            }
                            else if (mapping.PropertyType == typeof(bool))
                            {
                                value = iterator.Current.ValueAsBoolean;
                            }
                            else if (mapping.PropertyType.IsEnum)
                            {
                                // Parsing is case-sensitive, so "red" does not match a member
                                // named Red.
                                value = Enum.Parse(mapping.PropertyType, iterator.Current.Value, false);
                            }

                            // Set value...
                            if (value != null && mapping.Entity != null && mapping.PropertySetter != null)
                            {
                                mapping.PropertySetter.Invoke(mapping.Entity, new object[] { value });
                            }
                        }
                    }
                }
                finally
                {
                    manager.PopScope();
                }
            }
        }

        #endregion -| Public Methods |-

        #region -| Non-Public Methods |-

        /// <summary>
        /// Invokes each mapped property's getter on the entity to detect an existing list, so that
        /// getter runs during construction.
        /// </summary>
        private void RegisterMappings(object entity)
        {
            // Get entity type...
            var type = entity.GetType();
            var properties = type.GetProperties();

            object[] attributes;
            ResponseFileMappingAttribute mapping;
            MethodInfo method;
            object list;

            // Cycle thru public properties....
            foreach (var pi in properties)
            {
                attributes = pi.GetCustomAttributes(false);

                // Find mappings...
                foreach (object item in attributes)
                {
                    mapping = item as ResponseFileMappingAttribute;
                    if (mapping != null)
                    {
                        // Set value for this target...
                        mapping.Entity = entity;
                        mapping.PropertyType = pi.PropertyType;
                        // Null when the setter is not public.
                        mapping.PropertySetter = pi.GetSetMethod();

                        // If its a list type, populate it...
                        method = pi.GetGetMethod();
                        list = method.Invoke(entity, null);
                        // A null or non-list value leaves ValueList null, which makes the mapping
                        // a scalar one.
                        if (list != null && typeof(IList<string>).IsInstanceOfType(list))
                        {
                            mapping.ValueList = (IList<string>)list;
                        }

                        _mappings.Add(mapping);
                    }
                }
            }
        }

        #endregion -| Non-Public Methods |-
    }
}
