using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Represents a request to Welvator to search based on specific criteria.
    /// </summary>
    [DataContract]
    public class DocumentSearchCriteria : EntityBase
    {
        #region constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DocumentSearchCriteria()
            : this(ElvabexID.Empty)
        { }

        /// <summary>
        /// Initializes a new instance for the given requestor.
        /// </summary>
        public DocumentSearchCriteria(ElvabexID requestorID)
        {
            // The default constructor sends ElvabexID.Empty through here, so a requestor is always
            // set.
            this.RequestorID = requestorID;
            this.SortDirection = DocumentSearchSortDirection.Ascending;
            this.SortExpression = DocumentSearchSortExpression.Project;
            // PageIndex is zero based. With a page size of 10, index 2 covers results 20 to 29.
            this.PageIndex = 0;
            // These defaults are applied only when the constructor runs. A data contract
            // deserializer skips the constructor, so unsent members arrive as zero or the first
            // enum member.
            this.PageSize = 10;
        }
        #endregion

        #region public properties

        /// <summary>
        /// Get or set the document author name
        /// </summary>
        [DataMember]
        public string Author { get; set; }

        /// <summary>
        /// Get or set the document name
        /// </summary>
        [DataMember]
        public string DocumentName { get; set; }

        /// <summary>
        /// This PageIndex is zero based.
        /// </summary>
        /// <value>The page index.</value>
        [DataMember]
        public int PageIndex { get; set; }

        /// <summary>
        /// Gets or sets the size of the page.
        /// </summary>
        /// <value>The size of the page.</value>
        [DataMember]
        public int PageSize { get; set; }

        /// <summary>
        /// Get or set the project name
        /// </summary>
        [DataMember]
        public string ProjectName { get; set; }

        /// <summary>
        /// Get or set the RequestorID of the requesting user.
        /// </summary>
        [DataMember]
        public ElvabexID RequestorID { get; set; }

        /// <summary>
        /// Get or set DocumentSearchSortDirection of search results
        /// </summary>
        [DataMember]
        public DocumentSearchSortDirection SortDirection { get; set; }

        /// <summary>
        /// Gets or sets the search expression(using the DocumentSearchSortExpression).
        /// </summary>
        /// <value>The sort expression.</value>
        [DataMember]
        public DocumentSearchSortExpression SortExpression { get; set; }

        /// <summary>
        /// Gets or sets the text that a document must contain to be in the search results.
        /// </summary>
        /// <value>The text to search for.</value>
        [DataMember]
        public string ContainsText { get; set; }

        #endregion
    }
}
