using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Enums;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Represents the response to a DocumentRequest
    /// </summary>
    [DataContract]
    public class DocumentResponse
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentResponse()
        {
            // These defaults keep the strings non-empty-safe: a fresh response has empty strings
            // rather than null. A data contract serializer does not run this constructor when
            // deserializing.
            this.ExternalUri = string.Empty;
            this.IsOnlineForm = false;
            this.DisplayFileName = string.Empty;
            this.FileName = string.Empty;
            // Unknown remains in place until SetPhaseRelation is called.
            this.PhaseTimeRelation = PhaseTimeRelation.Unknown;
        }

        /// <summary>
        /// Gets or sets file name to be used when dowmloading the file
        /// </summary>
        [DataMember]
        public string DisplayFileName { get; set; }

        /// <summary>
        /// Gets or sets the absolute path or encrypted string that represents the file path of the file
        /// </summary>
        [DataMember]
        public string ExternalUri { get; set; }

        /// <summary>
        /// Gets or sets the name the file on the server including extension (if any)
        /// </summary>
        [DataMember]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the absolute path on the server of the file
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets or sets set to true when the file is an online form
        /// </summary>
        [DataMember]
        public bool IsOnlineForm { get; set; }

        /// <summary>
        /// Set the phase time relation as linked to a past, present or future phase of the project
        /// </summary>
        /// <param name="documentPhase">document phase number</param>
        /// <param name="projectPhase">project current phase number</param>
        public void SetPhaseRelation(int documentPhase, int projectPhase)
        {
            // With a project at phase 3, document phase 2 gives Prior, 3 gives Current and 4 gives
            // Future. The three branches cover every pair of ints.
            if (documentPhase < projectPhase)
            {
                this.PhaseTimeRelation = PhaseTimeRelation.Prior;
            }
            else if (documentPhase == projectPhase)
            {
                this.PhaseTimeRelation = PhaseTimeRelation.Current;
            }
            else if (documentPhase > projectPhase)
            {
                this.PhaseTimeRelation = PhaseTimeRelation.Future;
            }
        }

        /// <summary>
        /// Gets or sets the phase time relation as linked to a past, present or future phase of the project
        /// </summary>
        [DataMember]
        public PhaseTimeRelation PhaseTimeRelation { get; set; }

        /// <summary>
        /// Gets or sets type of project resource plan to map when refreshing
        /// </summary>
        [DataMember]
        public ProjectResourcePlanType ProjectResourcePlanType { get; set; }

        /// <summary>
        /// Gets or sets flag that determines whether or not fields can be refreshed
        /// </summary>
        [DataMember]
        public bool PromptFieldsRefresh { get; set; }

        /// <summary>
        /// Gets or sets flag that determines whether or not the resource plan can be refreshed
        /// </summary>
        [DataMember]
        public bool PromptProjectResourcePlanRefresh { get; set; }

        /// <summary>
        /// Gets the flag that determines whether or not a refresh prompt can occur
        /// </summary>
        public bool PromptRefresh
        {
            // This is computed and has no DataMember. The receiver rebuilds it from the two
            // serialized flags.
            get { return this.PromptFieldsRefresh || this.PromptProjectResourcePlanRefresh; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [refresh cancelled].
        /// </summary>
        /// <value><c>true</c> if [refresh cancelled]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool RefreshCancelled { get; set; }
        
        /// <summary>
        /// Gets or sets the message to display when prompting for a refresh
        /// </summary>
        [DataMember]
        public string RefreshMessage { get; set; }
    }
}
