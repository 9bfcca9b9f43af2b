using System.Collections.Generic;
using System.Runtime.Serialization;

using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Only members marked DataMember are serialized, so a new property needs the attribute to
    /// reach clients.
    /// </summary>
    [DataContract]
    public class UserPreference : EntityBase
    {
        #region Constructors

        public UserPreference()
        {
            // Starts empty so properties can be added at once. The data contract serializer skips
            // constructors, so a payload without Properties leaves it null.
            Properties = new List<UserPreferenceProperty>();
        }

        #endregion

        #region Data Properties

        /// <summary>
        /// Gets or sets the user ID
        /// </summary>
        [DataMember]
        public ElvabexID UserID { get; set; }

        /// <summary>
        /// Gets or sets the page ID
        /// </summary>
        [DataMember]
        public string PageID { get; set; }

        /// <summary>
        /// Gets or sets the control ID
        /// </summary>
        [DataMember]
        public string ControlID { get; set; }

        /// <summary>
        /// Gets or sets the list of preference properties
        /// </summary>
        [DataMember]
        public IList<UserPreferenceProperty> Properties { get; set; }

        #endregion
    }
}
