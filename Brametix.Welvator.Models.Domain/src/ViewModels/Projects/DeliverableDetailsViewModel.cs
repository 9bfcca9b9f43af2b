/*
 * Bundles a project deliverable with its extended fields and matrix metric filters, plus an option
 * to take a linked document version as a template. The constructor fills the three serialized
 * members with empty objects so a view can bind to them without null checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;
using Brametix.Welvator.Models.Domain.Entities.FileStore;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Queries;

namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    [Serializable]
    [DataContract]
    public class DeliverableDetailsViewModel : EntityBase
    {
        public DeliverableDetailsViewModel()
        {
            ExtendedFields = new List<ExtendedField>();
            MatrixMetricFilters = new List<ProjectMatrixMetricFilterView>();
            Deliverable = new ProjectDeliverable();
            UseLinkedDocumentAsTemplate = false;
        }

        [DataMember]
        public List<ExtendedField> ExtendedFields { get; set; }

        [DataMember]
        public ProjectDeliverable Deliverable { get; set; }
        [DataMember]
        public List<ProjectMatrixMetricFilterView> MatrixMetricFilters { get; set; }

        /// <summary>
        /// Not marked as data members, so these two template properties stay out of DataContract
        /// serialization; LinkedDocumentAsTemplate is null until assigned.
        /// </summary>
        public bool UseLinkedDocumentAsTemplate { get; set; }

        public DocumentVersion LinkedDocumentAsTemplate { get; set; }
    }
}
