/*
 * Serializable record of one event in a project's history: the project and event identifiers, when
 * it happened, its name and notes, and the user who created it. The properties backed by private
 * fields are marked DataMember. The phase and value-change auto-properties after them are not, so
 * DataContract serialization skips them.
 */
using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Users;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    [Serializable]
    [DataContract]
    public class ProjectHistory : EntityBase
    {
        #region Public Constructors

        public ProjectHistory()
        {
        }

        #endregion Public Constructors

        #region Public Properties

        [DataMember]
        public int ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        [DataMember]
        public string Notes
        {
            get { return _notes; }
            set { _notes = value; }
        }

        /// <summary>
        /// EventDate is not nullable, so an entry whose date was never set reports
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime EventDate
        {
            get { return _eventDate; }
            set { _eventDate = value; }
        }

        [DataMember]
        public string EventName
        {
            get { return _eventName; }
            set { _eventName = value; }
        }

        [DataMember]
        public int EventID
        {
            get { return _eventID; }
            set { _eventID = value; }
        }

        [DataMember]
        public int ProjectEventID
        {
            get { return _projectEventID; }
            set { _projectEventID = value; }
        }

        [DataMember]
        public User CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        public int PhaseId { get; set; }

        public int CurrentPhase{ get; set; }
        
        /// <summary>
        /// ValueFrom and ValueTo are plain strings, so the before and after values of an event are
        /// stored as text whatever their original type.
        /// </summary>
        public string ValueFrom { get; set; }

        public string ValueTo { get; set; }

        #endregion Public Properties

        #region Private Fields

        private int _projectID;
        private int _projectEventID;
        private int _eventID;
        private string _eventName;
        private DateTime _eventDate;
        private string _notes; 
        private User _createdBy;

        #endregion Private Fields
    }
}
