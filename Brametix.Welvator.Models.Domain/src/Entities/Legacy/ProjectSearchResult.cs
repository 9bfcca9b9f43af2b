using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Describes a project search result.
    /// </summary>
    [DataContract]
    public class ProjectSearchResult
    {
        #region Constructors

        /// <summary>
        /// Constructs an instance of ProjectSearchResult.
        /// </summary>
        public ProjectSearchResult()
        {
            // Projects starts empty, not null; Count is set separately and need not equal
            // Projects.Count, for example when results are capped by MaxProjects.
            this.Projects = new List<ProjectSummary>();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets / sets the count.
        /// </summary>
        [DataMember]
        public int Count { get; set; }

        /// <summary>
        /// Gets / sets the max number of projects .
        /// </summary>
        [DataMember]
        public int MaxProjects { get; set; }

        /// <summary>
        /// Gets / sets a flag indicating whether the search filter is active in the application options or not.
        /// </summary>
        [DataMember]
        public bool FilterActive { get; set; }

        /// <summary>
        /// Gets / sets the projects.
        /// </summary>
        [DataMember]
        public IList<ProjectSummary> Projects { get; set; }

        #endregion
    }
}
