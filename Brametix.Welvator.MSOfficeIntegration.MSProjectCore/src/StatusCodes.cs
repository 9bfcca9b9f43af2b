/*
 * Keeps a list of assignment statuses that round-trips through an XML string held in the shared
 * add-in settings. Load rebuilds the list from that string and accepts two attribute layouts. Save
 * writes the list back in the newer layout only, then persists the settings. Load, or an
 * assignment to Values, must come before Save, because Save iterates the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Brametix.Welvator.Models.Domain.Entities.Assignments;
using Brametix.Shared.AddIns.Properties;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore {
    public sealed class StatusCodes {
        #region Constructors
        ///
        /// <summary>
        /// Construct the StatusCodes object.
        /// </summary>
        ///
        public StatusCodes() {
        }
        #endregion

        #region Properties
        public List<AssignmentStatus> Values {
            get { return this._values; }
            set { this._values = value; }
        }
        #endregion

        #region Public Methods
        public void Load() {
            // The list is replaced first, so a missing or empty setting leaves Values empty rather
            // than null.
            _values = new List<AssignmentStatus>();
            string values = Brametix.Shared.AddIns.Properties.Settings.Default.StatusCodes;
            if (String.IsNullOrEmpty(values)) {
                return;
            }

            XElement element = XElement.Parse(values);
            // Descendants finds status elements at any depth under the root, in document order.
            IEnumerable<XElement> features = from en in element.Descendants("status")
                                             select en;
            foreach (XElement item in features) {
                AssignmentStatus status = new AssignmentStatus();
                // The newer layout needs all five attributes; if any one is missing, the item
                // falls through to the older value/name check.
                if (item.Attribute("statuscode") != null && item.Attribute("systemname") != null && item.Attribute("appname") != null && item.Attribute("rank") != null && item.Attribute("percentcomplete") != null) {
                    status.statusCode = Convert.ToInt32(item.Attribute("statuscode").Value);
                    status.systemName = item.Attribute("systemname").Value;
                    status.appName = item.Attribute("appname").Value;
                    status.rank = Convert.ToInt32(item.Attribute("rank").Value);
                    // An empty percentcomplete becomes null, so "" yields null while "50" yields
                    // 50; Save writes null back as an empty attribute, so the two round-trip.
                    status.percentComplete = (string.IsNullOrEmpty(item.Attribute("percentcomplete").Value)) ? (int?)null : Convert.ToInt32(item.Attribute("percentcomplete").Value);
                }
                else if (item.Attribute("value") != null && item.Attribute("name") != null) {  //the old values between .8 and .9
                    // Older entries carry a single name, which fills both names; rank and
                    // percentComplete are not set here.
                    status.statusCode = Convert.ToInt32(item.Attribute("value").Value);
                    status.systemName = item.Attribute("name").Value;
                    status.appName = item.Attribute("name").Value;
                }
                else {  //no idea what this could be so just skip adding it
                    // Elements that match neither layout are dropped from the list.
                    continue;
                }
                _values.Add(status);
            }
        }

        //---------------------------------------------------------------------
        public void Save() {
            XElement element = XElement.Parse(@"<statusCodes/>");
            foreach (AssignmentStatus val in this._values) {
                element.Add(new XElement("status",
                    new XAttribute("statuscode", val.statusCode.ToString()),
                    new XAttribute("systemname", val.systemName.ToString()),
                    new XAttribute("appname", val.appName.ToString()),
                    new XAttribute("rank", val.rank.ToString()),
                    new XAttribute("percentcomplete", val.percentComplete.ToString())));
            }

            // Formatting is disabled so the stored setting is one unindented line, and
            // Settings.Save then persists it.
            Brametix.Shared.AddIns.Properties.Settings.Default.StatusCodes = element.ToString(SaveOptions.DisableFormatting);
            Brametix.Shared.AddIns.Properties.Settings.Default.Save();
        }
        #endregion

        #region Member Variables
        ///
        /// <summary>
        /// Cached list of status codes.
        /// </summary>
        ///
        private List<AssignmentStatus> _values;
        #endregion
    }
}
