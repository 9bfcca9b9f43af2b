using System;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    /// <summary>
    /// Object used to hold meta data about Preset Teams.
    /// </summary>
    [Serializable()]
    public class PresetTeam
    {
        /// <summary>
        /// Gets or sets the ID for the preset team.
        /// </summary>
        /// <value>The ID.</value>
        public int? ID { get; set; }

        /// <summary>
        /// Name of preset team as typed by the creator.
        /// </summary>
        /// <value>The preset team name.</value>
        public string Name { get; set; }

        /// <summary>
        /// ID of user who created this data.
        /// </summary>
        /// <value>The owner ID.</value>
        public int? OwnerID { get; set; }

        /// <summary>
        /// System name for this preset team, auto-generated.
        /// </summary>
        /// <value>The preset team system name.</value>
        public string SystemName { get; set; }

        /// <summary>
        /// True if only owner can see this preset team.
        /// </summary>
        /// <value><c>true</c> if only owner can see this preset team; otherwise, <c>false</c>.</value>
        public bool? Private { get; set; }

    }
}
