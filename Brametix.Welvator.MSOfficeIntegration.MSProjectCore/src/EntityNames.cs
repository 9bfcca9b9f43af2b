using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Brametix.Shared.AddIns.Properties;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// <para>Manages the UI-only entity name overrides stored in the add-in user settings.</para>
    /// </summary>
    public sealed class EntityNames
    {
        /// <summary>
        /// Null until Load runs, so Save will throw if it is called before Load or before Values is
        /// assigned.
        /// </summary>
        private Dictionary<string, string> _values;

        /// <summary>
        /// <para>Gets and sets the values in a Dictionary.</para>
        /// </summary>
        public Dictionary<string, string> Values
        {
            get { return _values; }
            set { _values = value; }
        }

        /// <summary>
        /// <para>Default constructor.</para>
        /// </summary>
        public EntityNames()
        {      
        }

        /// <summary>
        /// <para>Loads the entity names into the 'Addin Resources' dictionary from the user settings.</para>
        /// </summary>
        public void Load()
        {
            // Create the collection of entity names.
            this.Values = new Dictionary<string, string>();

            // Retrieve all of the Entity Name override values from the {user}/Addin/User.config file.
            string customValue = Settings.Default.EntityNames;

            // Default to nothing if nothing is currently configured.
            if (string.IsNullOrEmpty(customValue))
            {
                // Values stays an empty dictionary rather than null when nothing is configured.
                return;
            }

            // Parse the value from the {user}/Addin/User.config file.
            XElement root = XElement.Parse(customValue);

            // Enumerate through all of the Entity Names elements.
            IEnumerable<XElement> items = from en in root.Descendants("entity") select en;

            // Iterate over all set Entities.
            foreach (XElement element in items)
            {
                // Retrieve the name and value.
                string keyName = element.Attribute("name").Value;
                // Each entity element must carry both a name and a value attribute, or reading it
                // throws; a repeated name makes Dictionary.Add throw partway through the load.
                string val = element.Attribute("value").Value;

				// Add entry
				this.Values.Add(keyName, val);

                // Set the the override in the resource dictionary for all of the above Entity names.
                Globals.AddinResourceManager.SetResourceOverride(keyName, val);
            }
        }

		/// <summary>
		/// Save method.
		/// </summary>
		public void Save()
		{
			// The root element is entityNames, and Load reads entity elements under it, so the
			// saved text loads back the same way.
			XElement root = XElement.Parse("<entityNames/>");

			// Iterate through the dictionary of entity name values.
			foreach (string key in _values.Keys)
			{
				root.Add(new XElement("entity",
					new XAttribute("name", key),
					new XAttribute("value", _values[key])));
			}

			// Serialize the configuration captured and persist that into the Addin user configuration file.
			Settings.Default.EntityNames = root.ToString(SaveOptions.DisableFormatting);
			// The setting is written to the user configuration file immediately, not deferred to
			// add-in shutdown.
			Settings.Default.Save();
		}
	}
}
