/*
 * Binds the brametixCustomEvents section to typed objects: the collection creates one
 * CustomEventElement for each add element and keys it by name, and each element reads its name,
 * type and enabled attributes.
 */
using System.Configuration;

namespace Brametix.Global.Utilities.Configuration.Settings
{
    /// <summary>
    /// The brametixCustomEvents configuration section: a list of
    /// &lt;add name="…" type="…" enabled="true|false" /&gt; elements.
    /// </summary>
    public sealed class CustomEventsSection : ConfigurationSection
    {
        /// <summary>
        /// The empty name together with IsDefaultCollection lets add elements sit directly inside
        /// the section, with no wrapping element.
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public CustomEventsElementCollection CustomEvents
        {
            get { return (CustomEventsElementCollection)base[""]; }
        }
    }

    public sealed class CustomEventsElementCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new CustomEventElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Because the name is the key, a name repeated within one section is rejected as a
            // duplicate entry.
            return ((CustomEventElement)element).Name;
        }
    }

    public sealed class CustomEventElement : ConfigurationElement
    {
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            get { return (string)base["name"]; }
        }

        [ConfigurationProperty("type", IsRequired = true)]
        public string TypeName
        {
            get { return (string)base["type"]; }
        }

        /// <summary>
        /// An element without the enabled attribute counts as enabled.
        /// </summary>
        [ConfigurationProperty("enabled", DefaultValue = true)]
        public bool Enabled
        {
            get { return (bool)base["enabled"]; }
        }
    }
}
