namespace Brametix.Welvator.Models.Domain.ViewModels.ImportExport
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Entities;

    /// <summary>
    /// The resource planning import view model.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ResourcePlanningImportViewModel : EntityBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ResourcePlanningImportViewModel" /> class.
        /// </summary>
        public ResourcePlanningImportViewModel()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the reference data
        /// </summary>
        [DataMember]
        public IDictionary<string, string> ReferenceTables { get; set; }

        #endregion
    }
}
