using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.IO;

namespace Brametix.Global.Models.Domain.Entities.Users
{
    /// <summary>
    /// User settings entity.
    /// </summary>
    public sealed class UserSettings
    {
        private string _settingsFile;
        private XmlDocument _userSettings = new XmlDocument();
        private XmlNamespaceManager _namespaceManager;

        /// <summary>
        /// Constructor
        /// </summary>
        public UserSettings()
        {
            // The file is looked up next to the assembly that contains this class, not in the
            // working directory.
            string directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            _settingsFile = Path.Combine(directoryName, "WelvatorUserData.xml");

            // Load runs in the constructor, so a missing or malformed file throws here and no
            // instance is created.
            _userSettings.Load(_settingsFile);
            _namespaceManager = new XmlNamespaceManager(_userSettings.NameTable);

            // Every XPath in this class uses the ns prefix, so the file's elements must be in this
            // namespace or no query matches.
            _namespaceManager.AddNamespace("ns", "urn:brametix-com:config-user-data:1");
        }

        /// <summary>
        /// retrieves a variable value
        /// </summary>
        /// <param name="name"></param>
        /// <returns>the value of the named variable</returns>
        public string GetVariable(string name)
        {
            // A missing variable yields an empty string, and so does a variable without a value
            // attribute, because GetAttribute returns empty.
            string value = String.Empty;

            XmlElement node = GetNode(name);

            if (node != null)
                value = node.GetAttribute("value");

            return value;
        }

        /// <summary>
        /// Saves the settings back to the user configuration file.
        /// </summary>
        public void Save()
        {
            // SetVariable only changes the in-memory document and needs this call to persist. The
            // utility setters save on their own.
            _userSettings.Save(_settingsFile);
        }

        /// <summary>
        /// sets a variable value
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetVariable(string name, string value)
        {
            XmlElement element = GetNode(name);

            // An unknown name is silently ignored; this never adds a new variable element.
            if (element != null)
                element.SetAttribute("value", value);
        }

        #region Utility User Settings

        /// <summary>
        /// Gets the user name associated with the Utility.
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public string GetUtilityUser(string userName)
        {
            string value = string.Empty;
            // userName becomes an element name in the path, not a quoted value. Only the first
            // user element is read, so later names from a multiple-value list are ignored.
            string xpath = string.Format("/ns:config-user-data/ns:utilities/ns:ntfs-security/ns:{0}/ns:user", userName);
            XmlNode xmlNode = _userSettings.SelectSingleNode(xpath, _namespaceManager);
            if (xmlNode != null)
            {
                XmlAttribute attribute = xmlNode.Attributes["name"];
                if (attribute != null)
                {
                    value = attribute.Value;
                }
            }

            return value;
        }

        /// <summary>
        /// Sets the username in the configuration file that will be associated with the utility.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="userName"></param>
        public void SetUtilityUser(string user, string userName)
        {
            XmlNode xmlNode = _userSettings.SelectSingleNode(string.Format("/ns:config-user-data/ns:utilities/ns:ntfs-security/ns:{0}", user), _namespaceManager);
            if (xmlNode == null)
                return;
            // RemoveAll drops the element's own attributes as well as its child users.
            xmlNode.RemoveAll();

            // Created in the config namespace so the ns:user query in GetUtilityUser finds it.
            XmlElement node = _userSettings.CreateElement("user", "urn:brametix-com:config-user-data:1");
            XmlAttribute attribute = _userSettings.CreateAttribute("name");
            attribute.Value = userName;
            node.Attributes.Append(attribute);
            xmlNode.AppendChild(node);
            // Unlike SetVariable, this writes the file immediately.
            _userSettings.Save(_settingsFile);

        }

        /// <summary>
        /// Sets multiple usernames in the configuration file that will be associated with the utility.
        /// </summary>
        /// <param name="user"></param>
        /// <param name="userNames"></param>
        public void SetUtilityUserMultipleValue(string user, IList<string> userNames)
        {
            XmlNode xmlNode = _userSettings.SelectSingleNode(string.Format("/ns:config-user-data/ns:utilities/ns:ntfs-security/ns:{0}", user), _namespaceManager);
            if (xmlNode == null)
                return;
            xmlNode.RemoveAll();

            // An empty list leaves the element with no users, and GetUtilityUser then returns an
            // empty string.
            foreach (string userName in userNames)
            {
                XmlElement node = _userSettings.CreateElement("user", "urn:brametix-com:config-user-data:1");
                XmlAttribute attribute = _userSettings.CreateAttribute("name");
                attribute.Value = userName;
                node.Attributes.Append(attribute);
                xmlNode.AppendChild(node);
            }

            _userSettings.Save(_settingsFile);
        }

        #endregion

        /// <summary>
        /// Gets a list of nodes based on the provided xpath if any nodes are found.
        /// <remarks>
        /// A namespace URI is hardcoded and associated with the xpath query passed in.
        /// </remarks>
        /// </summary>
        /// <param name="xPath"></param>
        /// <returns></returns>
        public XmlNodeList GetNodes(string xPath)
        {
            // Config elements must be addressed with the ns prefix; unprefixed names match only
            // nodes in no namespace.
            return _userSettings.SelectNodes(xPath, _namespaceManager);
        }

        private XmlElement GetNode(string name)
        {
            // The name goes through ToXPathLiteral so quotes in it cannot break the expression.
            var xpath = "/ns:config-user-data/ns:variables/ns:variable[@name=" + ToXPathLiteral(name) + "]";

            return _userSettings.SelectSingleNode(xpath, _namespaceManager) as XmlElement;
        }

        /// <summary>
        /// Builds an XPath string literal for the given value, quoting it safely.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string ToXPathLiteral(string value)
        {
            // Null is queried as an empty name.
            if (value == null)
                value = string.Empty;

            if (value.IndexOf('\'') < 0)
                return "'" + value + "'";

            if (value.IndexOf('"') < 0)
                return "\"" + value + "\"";

            // XPath 1.0 literals have no escape, so a value with both quote kinds is split at each
            // apostrophe: a'b"c becomes concat('a',"'",'b"c').
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }
    }
}
