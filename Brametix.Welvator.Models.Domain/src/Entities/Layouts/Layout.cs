using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Layouts
{
    /// <summary>
    /// Plain data holder for a saved layout; Pods carries its panels and can be null when they were
    /// not loaded.
    /// </summary>
    public class Layout
    {
        #region Construction

        /// <summary>
        /// Parameterless constructor leaves every property at its default: Id null, Rank 0,
        /// IsActive false.
        /// </summary>
        public Layout()
        {
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the id for layout
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets layout name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets layout system name
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets layout description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets thumbnail bytes for layout
        /// </summary>
        public byte[] Thumbnail { get; set; }

        /// <summary>
        /// Gets or sets category for layout
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Gets or sets user id who created this layout
        /// </summary>
        public int? CreatedById { get; set; }

        /// <summary>
        /// Gets or sets date when layout was created
        /// </summary>
        public DateTime? CreateOn { get; set; }

        /// <summary>
        /// Gets or sets user id who last updated this layout
        /// </summary>
        public int? UpdatedById { get; set; }

        /// <summary>
        /// Gets or sets updated date for layout
        /// </summary>
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Gets or sets rank of the layout
        /// </summary>
        public int Rank { get; set; }

        /// <summary>
        /// Gets or sets if layout is active or not
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets layout pods for layout
        /// </summary>
        public IEnumerable<Pod> Pods { get; set; }
        #endregion
    }
}
