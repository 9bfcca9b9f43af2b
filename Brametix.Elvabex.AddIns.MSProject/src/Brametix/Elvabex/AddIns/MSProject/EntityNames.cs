using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Linq;

using Brametix.Shared.AddIns;

namespace Brametix.Elvabex.AddIns.MSProject
{
	/// <summary>
	/// Container class for all client Entity names.
	/// </summary>
	public sealed class EntityNames
	{
		#region Private Members

		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", Justification = "We don't own this object, but MS recommends that the else be handled in this fashion.")]
		private Dictionary<string, string> _values;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the EntityNames class.
		/// </summary>
		public EntityNames()
		{
		}

		#endregion

		/// <summary>
		/// Gets or sets the collection of Entity names.
		/// </summary>
		public Dictionary<string, string> Values
		{
			get { return _values; }
			set { _values = value; }
		}

		/// <summary>
		/// Read source into Names.
		/// </summary>
		public void Load()
		{
			// Any earlier contents are discarded, and an empty dictionary is left when no settings
			// are stored.
			_values = new Dictionary<string, string>();

			// Read (pull) into memory the stored settings file contents.
			string settingsXml = Brametix.Shared.AddIns.Properties.Settings.Default.EntityNames;

			// Check that the settings file contains the requested data.
			if (String.IsNullOrEmpty(settingsXml))
			{
				return;
			}

			// Parse the settings file text into an XML object tree.
			XElement settingsDocument = XElement.Parse(settingsXml);

			// Select the elements to be used in loading the user settings. Note that it 
			// expects the settings file format when this executable was built.
			IEnumerable<XElement> entityNamesElements = from en in settingsDocument.Descendants("entity")
													select en;


			string name, value;
			// Add each stored entity name and its value.
			foreach (var entityNamesElement in entityNamesElements)
			{
				// Each entity element must carry both name and value attributes, or the null
				// Attribute result throws; a repeated name throws on Add.
				name = entityNamesElement.Attribute("name").Value;
				value = entityNamesElement.Attribute("value").Value;
				_values.Add(name, value);
			}
		}

		/// <summary>
		/// Store Dicts to destination.
		/// </summary>
		public void Save()
		{
			// Save each entity name and its value.
			XElement settingsXml = XElement.Parse("<entityNames/>");
			// Throws if Load was never called or Values was never assigned, since the dictionary
			// starts out null.
			foreach (string key in _values.Keys)
			{
				settingsXml.Add(new XElement("entity",
					new XAttribute("name", key),
					new XAttribute("value", _values[key])));
			}
			// Written without formatting so that the stored setting is a single line, which Load
			// parses back into the same pairs.
			Brametix.Shared.AddIns.Properties.Settings.Default.EntityNames = settingsXml.ToString(SaveOptions.DisableFormatting);
			Brametix.Shared.AddIns.Properties.Settings.Default.Save();
		}

	}
}
