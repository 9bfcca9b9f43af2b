/*
 * Carries one status report: a date, free-text notes, the reporting User, and a pair of integer
 * project status IDs labelled previous and next. Every property passes straight through to a
 * private field and carries DataMember, so all six take part in data-contract serialization.
 */
using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    [Serializable, DataContract]
    public class StatusReport : EntityBase
    {
        private ElvabexID _id;
        private User _user;
        /// <summary>
        /// DateTime is a value type, so an unset report reads DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _date;
        private string _notes;
        /// <summary>
        /// Both status IDs are plain ints that read 0 until set, and the class accepts any pair of
        /// values, equal ones included.
        /// </summary>
        private int _previousProjectStatusID;
        private int _nextProjectStatusID;

        #region Constructors
        public StatusReport()
        { }
        #endregion
        [DataMember()]
        public DateTime Date
        {
            get
            {
                return _date;
            }
            set
            {
                _date = value;
            }
        }

        [DataMember()]
        public ElvabexID ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [DataMember()]
        public string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        [DataMember()]
        public User User
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        [DataMember()]
        public int PreviousProjectStatusID
        {
            get
            {
                return _previousProjectStatusID;
            }
            set
            {
                _previousProjectStatusID = value;
            }
        }

        [DataMember()]
        public int NextProjectStatusID
        {
            get
            {
                return _nextProjectStatusID;
            }
            set
            {
                _nextProjectStatusID = value;
            }
        }
    }
}
