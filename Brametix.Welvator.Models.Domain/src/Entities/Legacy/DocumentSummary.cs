using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// An entity representation of a sourced Project Document
    /// </summary>
    [DataContract]
    public class DocumentSummary
    {
        /// <summary>
        /// Sets or gets the author name
        /// </summary>
        [DataMember]
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the ContentSourceID
        /// </summary>
        [DataMember]
        public int ContentSourceID { get; set; }

        /// <summary>
        /// Gets or sets the ExternalURI
        /// </summary>
        [DataMember]
        public string ExternalURI { get; set; }

        /// <summary>
        /// Sets or gets the ID
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// Gets the source file name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Sets or gets the document version
        /// </summary>
        [DataMember]
        public int Version { get; set; }
        
        /// <summary>
        /// Sets or gets the document published flag
        /// </summary>
        [DataMember]
        public bool Published { get; set; }

        /// <summary>
        /// Sets or gets the document publisheddate flag
        /// </summary>
        [DataMember]
        public string PublishedDate { get; set; }

        /// <summary>
        /// Sets or gets the document source text (template/document)
        /// </summary>
        [DataMember]
        public string Source { get; set; }

        /// <summary>
        /// Sets or gets the project id flag
        /// </summary>
        [DataMember]
        public int ProjectID { get; set; }

        /// <summary>
        /// Sets or gets the project name
        /// </summary>
        [DataMember]
        public string ProjectName { get; set; }

        /// <summary>
        /// Sets or gets the project closed flag
        /// </summary>
        [DataMember]
        public bool ProjectClosed { get; set; }

        /// <summary>
        /// Sets or gets the project iconset
        /// </summary>
        [DataMember]
        public string ProjectIconSet { get; set; }

        /// <summary>
        /// Sets or gets the project in trouble indicator
        /// </summary>
        [DataMember]
        public bool ProjectInTrouble { get; set; }
    }
}
