using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Entity class for an Activity.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Activity : StageTask
    {
        #region Constructors

        /// <summary>
        /// Only DeliverableID and ProjectPhaseID carry NotUpdateable, unlike PMActivityID and
        /// DelOldVersions. None of the four members shown here is a DataMember, so
        /// DataContractSerializer does not write them.
        /// </summary>
        public Activity()
        {

        }

        #endregion

        /// <summary>
        /// Gets or sets the Deliverable ID.
        /// </summary>
        [NotUpdateable]
        public int DeliverableID { get; set; }

        /// <summary>
        /// Gets or sets the project phase ID.
        /// </summary>
        [NotUpdateable]
        public int ProjectPhaseID { get; set; }

        /// <summary>
        /// Gets or sets the process management Activity ID.
        /// </summary>
        public int PMActivityID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this activity has deleting old versions enabled.
        /// </summary>
        public bool DelOldVersions { get; set; }
    }
}
