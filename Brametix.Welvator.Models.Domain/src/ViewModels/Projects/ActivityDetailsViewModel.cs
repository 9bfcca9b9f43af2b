namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    using System;
    using System.Collections.Generic;
    using Entities;
    using Entities.ExtendedFields;
    using Entities.Legacy;
    using Entities.FileStore;

    /// <summary>
    /// Data container for the details of a project activity.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    public class ActivityDetailsViewModel : EntityBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityDetailsViewModel" /> class.
        /// </summary>
        public ActivityDetailsViewModel()
        {
            // Collections and Activity are created up front so that a new view model can be bound
            // without null checks.
            this.ExtendedFields = new List<ExtendedField>();
            this.MatrixMetricFilters = new List<ProjectMatrixMetricFilterView>();
            this.Activity = new ProjectActivity();
            // UseLinkedDocumentAsTemplate and LinkedDocumentAsTemplate have no DataMember
            // attribute, so DataContract serialization skips them.
            this.UseLinkedDocumentAsTemplate = false;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the extended fields.
        /// </summary>
        /// <value>
        /// The extended fields.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public List<ExtendedField> ExtendedFields { get; set; }

        /// <summary>
        /// Gets or sets the project activity.
        /// </summary>
        /// <value>
        /// The project activity.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public ProjectActivity Activity { get; set; }
        
        /// <summary>
        /// Gets or sets the matrix metric filters.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ProjectMatrixMetricFilterView> MatrixMetricFilters { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use linked document as template].
        /// </summary>
        /// <value>
        /// <c>True</c> if [use linked document as template]; otherwise, <c>False</c>.
        /// </value>
        public bool UseLinkedDocumentAsTemplate { get; set; }

        /// <summary>
        /// Gets or sets the linked document as template.
        /// </summary>
        /// <value>
        /// The linked document as template.
        /// </value>
        public DocumentVersion LinkedDocumentAsTemplate { get; set; }

        #endregion
    }
}
