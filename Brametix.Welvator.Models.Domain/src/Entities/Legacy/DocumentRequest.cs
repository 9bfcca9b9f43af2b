using System;
using System.Linq;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Enums;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Represents a request to Welvator to source a document.
    /// </summary>
    [DataContract]
    public class DocumentRequest
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentRequest()
        { }

        #region public properties

        /// <summary>
        /// Gets or sets Type of document
        /// </summary>
        [DataMember]
        public DocumentType DocType { get; set; }

        /// <summary>
        /// Gets or sets ID of document file
        /// </summary>
        [DataMember]
        public ElvabexID DocumentID { get; set; }

        /// <summary>
        /// Gets or sets FolderPath of to the project folder of the document
        /// </summary>
        [DataMember]
        public string FolderPath { get; set; }

        /// <summary>
        /// Gets or sets ProjectResourcePlanEndPeriod for the requested document
        /// </summary>
        [DataMember]
        public int? ProjectResourcePlanEndPeriod { get; set; }

        /// <summary>
        /// Gets or sets ProjectResourcePlanStartPeriod for the requested document
        /// </summary>
        [DataMember]
        public int? ProjectResourcePlanStartPeriod { get; set; }

        /// <summary>
        /// Gets or sets resource plan type for mapping resource plan file of the requested document
        /// </summary>
        [DataMember]
        public ProjectResourcePlanType ProjectResourcePlanType { get; set; }

        /// <summary>
        /// Gets or sets flag that sets whether or not to check fields for a refresh
        /// </summary>
        [DataMember]
        public bool RefreshFields { get; set; }

        /// <summary>
        /// Gets or sets flag that sets whether or not to check resource plan for a refresh
        /// </summary>
        [DataMember]
        public bool RefreshProjectResourcePlan { get; set; }

        /// <summary>
        /// Gets or sets server uri
        /// </summary>
        [DataMember]
        public string ServerURI { get; set; }

        /// <summary>
        /// Gets or sets flag that sets whether or not to check fields and project resource plan for a refresh
        /// </summary>
        [DataMember]
        public bool SkipRefreshPrompt { get; set; }

        /// <summary>
        /// Gets or sets ID of template
        /// </summary>
        [DataMember]
        public ElvabexID TemplateID { get; set; }

        /// <summary>
        /// Gets or sets version
        /// </summary>
        [DataMember]
        public int? Version { get; set; }
        
        /// <summary>
        /// Gets or sets ProjectID of Project of the requested document
        /// </summary>
        [DataMember]
        public int? ProjectID { get; set; }

        /// <summary>
        /// Gets or sets type of document used for download or create from (document or template)
        /// </summary>
        [DataMember]
        public DocumentType? DownloadSourceType { get; set; }

        /// <summary>
        /// Gets or sets the resource id of a document used for download or create from
        /// </summary>
        [DataMember]
        public int? DownloadSourceID { get;set;}

        /// <summary>
        /// Determines whether this instance is linked (for plugin opening of linked/generated/manually created documents)
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is linked; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsLinked { get; set; }

        #endregion
    }
}
