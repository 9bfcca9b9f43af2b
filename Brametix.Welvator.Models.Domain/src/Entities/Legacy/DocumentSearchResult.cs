using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Holds the search result taking into account the CName/View/DocumentName/Project/Date/Author search criteria 
    /// </summary>
    [DataContract]
    public class DocumentSearchResult
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public DocumentSearchResult()
        {
            // The list is non-null only when this constructor runs. A deserialized result that was
            // sent with no Documents member leaves it null.
            this.Documents = new List<DocumentSummary>();
        }

        ///<summary>
        /// Gets or sets Count of total search results of document search query
        /// </summary>
        [DataMember]
        public int Count { get; set; }

        ///<summary>
        /// Gets or sets MaxDocuments allowed of document search query
        /// </summary>
        [DataMember]
        public int MaxDocuments { get; set; }

        ///<summary>
        /// Gets or sets ShowDocuments flag of document search query
        /// <remarks>True, if resulting in more than MaxDocuments or FilterActive is false (all docs) </remarks>
        /// </summary>
        [DataMember]
        public bool ShowDocuments { get; set; }

        ///<summary>
        /// Gets or sets FilterActive flag of document search query
        /// </summary>
        [DataMember]
        public bool FilterActive { get; set; }

        /// <summary>
        /// Gets documents in the search result based on DocumentSearchCriteria paging
        /// </summary>
        [DataMember]
        public IList<DocumentSummary> Documents { get; set; }
    }
}
