using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Process;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Matrices;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;
using Metric = Brametix.Welvator.Models.Domain.Entities.Metrics.Metric;

namespace Brametix.Welvator.Models.Domain.ViewModels.Matrices
{
    /// <summary>
    /// Settings screen for one scoring matrix. It has no constructor, so every collection is null
    /// until a caller assigns it, and a consumer must check for null before enumerating.
    /// </summary>
    [DataContract, Serializable]
    public class MatrixDetailsViewModel : EntityBase
    {
        // all optimizer availability types
        [DataMember]
        public IEnumerable<DomainDataItem> OptimizerAvailabilityTypes { get; set; }

        // a particular matrix
        [DataMember]
        public Matrix Matrix { get; set; }

        // metrics not associated with the above matrix
        [DataMember]
        public IEnumerable<Metric> AvailableMetrics { get; set; }

        // the names of the groups  
        [DataMember]
        public IEnumerable<string> GroupNames { get; set; }

        // the names of the metric groups that are not associated with the above matrix
        [DataMember]
        public IEnumerable<string> AvailMetricGroupNames { get; set; }

        // the optimizer filters
        [DataMember]
        public IEnumerable<PortfolioMatrixMetricFilter> OptimizerFilters { get; set; }

        // can create a new matrix
        [DataMember]
        public bool CanCreate { get; set; }

        // can apply changes to the matrix 
        [DataMember]
        public bool CanApply { get; set; }

        // can delete a matrix 
        [DataMember]
        public bool CanDelete { get; set; }

        // if 'Details of Associated Metrics' is checked
        [DataMember]
        public bool ShowAssociatedMetrics { get; set; }

        // count of associated metrics to the matrix in 'Edit Optimizer Filters' page
        [DataMember]
        public Int32 AssociatedMetricsCount { get; set; }
    }
}
