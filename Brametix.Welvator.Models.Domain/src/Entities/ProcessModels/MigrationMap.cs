using System;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    /// <summary>
    /// Represents the migration map information
    /// </summary>
    [Serializable]
    public class MigrationMap
    {
        /// <summary>
        /// Gets or sets the id of the migration map
        /// </summary>
        public int MapId { get; set; }

        /// <summary>
        /// Gets or sets the id of the source process Model
        /// </summary>
        public int SourcePMId { get; set; }

        /// <summary>
        /// Gets or sets the id of the target process model
        /// </summary>
        public int TargetPMId { get; set; }

        /// <summary>
        /// Gets or sets the name of the migration map
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets if the migration map is active or not
        /// </summary>
        public bool Active { get; set; }
    }
}
