using Brametix.Welvator.Models.Domain.Entities.Base;
using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Stores information about a project's child items.
    /// </summary>
    [DataContract(Namespace = "http://services.example/Elvabex/Services/")]
    public class ProjectItemInformation
    {
        /// <summary>
        /// A dictionary of items, where the key is the item's table name and the value is the number of child items
        /// </summary>
        [DataMember]
        public IDictionary<string, int> ProjectItemCounts { get; set; }

        /// <summary>
        /// True if the project needs to be reviewed in the Control Center.
        /// </summary>
        [DataMember]
        public bool NeedsReview { get; set; }

        /// <summary>
        /// The unique identifier of the project these counts and review status are for.
        /// </summary>
        [DataMember]
        public ElvabexID ProjectID { get; set; }
    }
}
