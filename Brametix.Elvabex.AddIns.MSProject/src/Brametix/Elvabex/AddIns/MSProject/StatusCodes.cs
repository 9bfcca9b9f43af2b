/*
 * Keeps a list of assignment status definitions that is stored as an XML string in the shared
 * add-in settings. Load parses that string into AssignmentStatus objects and accepts a full and a
 * short attribute form. Save writes the current list back in the full form and persists the
 * settings.
 */
namespace Brametix.Elvabex.AddIns.MSProject
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using Brametix.Welvator.Models.Domain.Entities.Assignments;
    using Brametix.Shared.AddIns.Properties;

    public sealed class StatusCodes
    {
        private List<AssignmentStatus> _values;

        public List<AssignmentStatus> Values
        {
            get
            {
                return _values;
            }
            set
            {
                _values = value;
            }
        }

        public StatusCodes()
        {
        }

        /// <summary>
        /// Replaces Values with a new list on each call; an empty or null setting yields an empty
        /// list. Every "status" element at any depth under the root is read.
        /// </summary>
        public void Load()
        {
            this._values = new List<AssignmentStatus>();
            string str = Brametix.Shared.AddIns.Properties.Settings.Default.StatusCodes;
            if (!string.IsNullOrEmpty(str))
            {
                XElement rootElement = XElement.Parse(str);
                foreach (XElement element2 in from sc in rootElement.Descendants("status") select sc)
                {
                    AssignmentStatus item = new AssignmentStatus();
                    // The full form needs all five attributes. Otherwise the short form needs
                    // value and name, with name filling both names and rank and percent complete
                    // left unset. Elements that match neither form are skipped. Numeric attributes
                    // go through Convert.ToInt32, so non-numeric text throws FormatException.
                    if (((element2.Attribute("statuscode") != null) && (element2.Attribute("systemname") != null)) && ((element2.Attribute("appname") != null) && (element2.Attribute("rank") != null)) && (element2.Attribute("percentcomplete") != null))
                    {
                        item.statusCode = Convert.ToInt32(element2.Attribute("statuscode").Value);
                        item.systemName = element2.Attribute("systemname").Value;
                        item.appName = element2.Attribute("appname").Value;
                        item.rank = Convert.ToInt32(element2.Attribute("rank").Value);
                        // An empty percentcomplete reads as null, which matches what Save writes
                        // for a null value.
                        item.percentComplete = !string.IsNullOrEmpty(element2.Attribute("percentcomplete").Value) ? new int?(Convert.ToInt32(element2.Attribute("percentcomplete").Value)) : null;
                    }
                    else if (element2.Attribute("value") != null && element2.Attribute("name") != null)
                    {
                        item.statusCode = Convert.ToInt32(element2.Attribute("value").Value);
                        item.systemName = element2.Attribute("name").Value;
                        item.appName = element2.Attribute("name").Value;
                    }
                    else
                    {
                        continue;
                    }
                    this._values.Add(item);
                }
            }
        }

        /// <summary>
        /// Values must be set, or Load called, first. Each entry is written in the full form under
        /// a statusCodes root without formatting, and then the settings are saved.
        /// </summary>
        public void Save()
        {
            XElement rootElement = XElement.Parse("<statusCodes/>");
            foreach (AssignmentStatus status in this._values)
            {
                // A null percentComplete becomes an empty attribute, because ToString on an empty
                // nullable returns an empty string.
                rootElement.Add(new XElement("status", new object[] { new XAttribute("statuscode", status.statusCode.ToString()), new XAttribute("systemname", status.systemName.ToString()), new XAttribute("appname", status.appName.ToString()), new XAttribute("rank", status.rank.ToString()), new XAttribute("percentcomplete", status.percentComplete.ToString()) }));
            }
            Brametix.Shared.AddIns.Properties.Settings.Default.StatusCodes = rootElement.ToString(SaveOptions.DisableFormatting);
            Brametix.Shared.AddIns.Properties.Settings.Default.Save();
        }
    }
}
