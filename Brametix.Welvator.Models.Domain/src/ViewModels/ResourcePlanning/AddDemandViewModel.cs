namespace Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Entities;
    using ViewModels = Models.Domain.ViewModels;

    /// <summary>
    /// ViewModel to support Add Demand Dropdown data in resource editor.
    /// </summary>
    [Serializable]
    [DataContract]
    public class AddDemandViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AddDemandViewModel" /> class.
        /// </summary>
        public AddDemandViewModel()
        {
            // All dictionaries and lists start empty, so a response with nothing in it serializes
            // as empty collections rather than nulls.
            this.Projects = new Dictionary<string, ResourceEditorViewModel.VMProject>();
            this.Resources = new Dictionary<string, ResourceEditorViewModel.VMResource>();
            this.Pools = new Dictionary<string, ResourceEditorViewModel.VMPool>();
            // Maps a pool key to the keys of the projects allowed to draw demand from that pool.
            this.ValidProjectsForPools = new Dictionary<string, List<string>>();
            this.PoolExtendedFields = new List<Dictionary<string, object>>();
            this.ProjectFilterMetrics = new List<Dictionary<string, object>>();
        }

        /// <summary>
        /// Gets or sets the Extended fields for pool from which add demand dropdown is being evaluated.
        /// </summary>
        [DataMember]
        public List<Dictionary<string, object>> PoolExtendedFields { get; set; }

        /// <summary>
        /// Gets or sets the ExtendedField Filter Matrix for the project by which pool is to be filtered.
        /// </summary>
        [DataMember]
        public List<Dictionary<string, object>> ProjectFilterMetrics { get; set; }

        /// <summary>
        /// Gets or sets the dropdown projects.
        /// </summary>
        [DataMember]
        public IDictionary<string, ResourceEditorViewModel.VMProject> Projects { get; set; }

        /// <summary>
        /// Gets or sets the dropdown pools.
        /// </summary>
        [DataMember]
        public IDictionary<string, ResourceEditorViewModel.VMPool> Pools { get; set; }

        /// <summary>
        /// Gets or sets the resources.
        /// </summary>
        [DataMember]
        public IDictionary<string, ResourceEditorViewModel.VMResource> Resources { get; set; }

        /// <summary>
        /// Gets or sets the valid projects for pools.
        /// </summary>
        [DataMember]
        public IDictionary<string, List<string>> ValidProjectsForPools { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the extended pool fields with "PM constraint" as the
        /// metric value type should determine filtering.
        /// </summary>
        [DataMember]
        public bool ShouldApplyDemandExtendedConstraints { get; set; }
    }
}
