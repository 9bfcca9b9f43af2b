/*
 * Marks a property with an XPath query and an optional namespace prefix and URI for
 * ResponseFileParser. Besides the declared query data, each instance carries per-target state that
 * the parser fills during registration: the object, the property type, its setter and any existing
 * string list. The parser then reads that state while parsing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Brametix.Global.Utilities.Parsers.Files
{
    /// <summary>
    /// Associates xml xpath queries with a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ResponseFileMappingAttribute : Attribute
    {
        #region -| Fields |-

        private string _xpath;
        private string _prefix;
        private string _namespace;

        private object _entity;
        private Type _propertyType;
        private MethodInfo _propertySetter;
        private IList<string> _valueList;

        #endregion -| Fields |-

        #region -| Constructor |-

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseFileMappingAttribute"/> class.
        /// </summary>
        /// <param name="xpath">The xpath.</param>
        public ResponseFileMappingAttribute(string xpath)
            : this(xpath, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseFileMappingAttribute"/> class.
        /// </summary>
        /// <param name="xpath">The xpath.</param>
        /// <param name="prefix">The prefix.</param>
        /// <param name="ns">The NS.</param>
        public ResponseFileMappingAttribute(string xpath, string prefix, string ns)
        {
            _xpath = xpath;
            _prefix = prefix;
            _namespace = ns;
        }

        #endregion -| Constructor |-

        #region -| Properties |-

        public string XPathQuery
        {
            get { return _xpath; }
        }

        public string Prefix
        {
            // Null maps to an empty string so the value can go straight to
            // XmlNamespaceManager.AddNamespace; the one-argument constructor already supplies
            // empty strings.
            get { return _prefix ?? string.Empty; }
        }

        public string Namespace
        {
            get { return _namespace; }
        }

        internal object Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        internal Type PropertyType
        {
            get { return _propertyType; }
            set { _propertyType = value; }
        }

        /// <summary>
        /// Null when the property has no public setter; the parser then leaves the property
        /// unchanged.
        /// </summary>
        internal MethodInfo PropertySetter
        {
            get { return _propertySetter; }
            set { _propertySetter = value; }
        }

        /// <summary>
        /// Set only when the property's getter returned an IList&lt;string&gt; at registration;
        /// parsed values are then appended to that list instead of going through the setter.
        /// </summary>
        internal IList<string> ValueList
        {
            get { return _valueList; }
            set { _valueList = value; }
        }

        #endregion -| Properties |-
    }
}
