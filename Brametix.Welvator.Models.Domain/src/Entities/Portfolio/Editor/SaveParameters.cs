using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    /// <summary>
    /// Input/output parameters for a portfolio save operation.
    /// </summary>
    [Serializable]
    public class SaveParameters
    {
        /// <summary>
        /// Gets or sets how to handle project rank changes.
        /// </summary>
        /// <value>
        /// How to handle project rank changes.
        /// </value>
        public bool? IgnoreProjectRanks { get; set; }

        /// <summary>
        /// Gets or sets the ID of the scenario that results from saving a transient scenario.
        /// </summary>
        /// <value>
        /// The ID of the scenario that results from saving a transient scenario.
        /// </value>
        public int? SavedScenarioID { get; set; }

        /// <summary>
        /// Gets or sets project IDs that have been assigned to an invalid pool.
        /// </summary>
        /// <value>
        /// The project IDs that have been assigned to an invalid pool.
        /// </value>
        public List<int> InvalidPoolIDs { get; set; }

        /// <summary>
        /// Gets or sets project IDs that are read-only to the current user.
        /// </summary>
        /// <value>
        /// The project IDs that are read-only to the current user.
        /// </value>
        public List<int> InvalidProjectIDs { get; set; }

        /// <summary>
        /// Gets or sets the projects that conflict with the save operation.
        /// </summary>
        /// <value>
        /// The projects that conflict with the save operation.
        /// </value>
        public List<ConflictProject> ConflictProjects { get; set; }
    }
}
