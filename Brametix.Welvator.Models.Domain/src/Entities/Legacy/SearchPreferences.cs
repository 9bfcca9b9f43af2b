/*
 * Holds a user's search settings as a serializable entity derived from EntityBase. These are flags
 * for showing documents, including closed projects and filtering, plus two result limits and the
 * project classes kept as one string. Each property only reads or writes its field, with no range
 * checks.
 */
using Brametix.Welvator.Models.Domain.Entities;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    [DataContract]
    public class SearchPreferences : EntityBase
    {
        private bool showDocuments;
        private bool presetValuesEnabled;
        private int maxProjects;
        private int maxDocuments;
        private string projectClasses;
        private bool filterActive;

        [DataMember]
        public bool ShowDocuments
        {
            get { return this.showDocuments; }
            set { this.showDocuments = value; }
        }

        /// <summary>
        /// IncludeClosedProjects is backed by the presetValuesEnabled field, which no other member
        /// reads or writes.
        /// </summary>
        [DataMember]
        public bool IncludeClosedProjects
        {
            get { return this.presetValuesEnabled; }
            set { this.presetValuesEnabled = value; }
        }

        /// <summary>
        /// Any int is accepted here, zero and negatives included, so limits must be enforced by
        /// whoever consumes the value.
        /// </summary>
        [DataMember]
        public int MaxProjects
        {
            get { return this.maxProjects; }
            set { this.maxProjects = value; }
        }

        [DataMember]
        public int MaxDocuments
        {
            get { return this.maxDocuments; }
            set { this.maxDocuments = value; }
        }

        [DataMember]
        public string ProjectClasses
        {
            get { return this.projectClasses; }
            set { this.projectClasses = value; }
        }

        [DataMember]
        public bool FilterActive
        {
            get { return this.filterActive; }
            set { this.filterActive = value; }
        }
    }
}
