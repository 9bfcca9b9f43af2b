using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Represents two projects that conflict when saving.
    /// </summary>
    [Serializable]
    public class ConflictProjects
    {
        /// <summary>
        /// Gets or sets the currently open project.
        /// </summary>
        /// <value>
        /// The currently open project.
        /// </value>
        public ConflictProject OpenProject { get; set; }

        /// <summary>
        /// Gets or sets the project that is causing the conflict.
        /// </summary>
        /// <value>
        /// The project that is causing the conflict.
        /// </value>
        public ConflictProject SourceProject { get; set; }
    }
}
