/*
 * Wraps a single project status record for transport. The outer view model is a data contract
 * whose one member, StatusReport, holds a nested ProjectStatus with an id, date, author, comment
 * and the ids of the previous and next statuses.
 */
using Brametix.Welvator.Models.Domain.Entities;
using System;
using System.Runtime.Serialization;
using Brametix.Global.Utilities.IDs;
using System.ServiceModel;

namespace Brametix.Welvator.Models.Domain.ViewModels
{
    [Serializable]
    [DataContract]
    public class ProjectStatusViewModel
    {
        private ProjectStatus _projectStatus;

        [DataMember]
        public ProjectStatus StatusReport
        {
            get { return _projectStatus; }
            set { _projectStatus = value; }
        }

        /// <summary>
        /// ProjectStatus has no DataContract attribute, so DataContractSerializer treats it as a
        /// plain type and serializes all its public read/write properties.
        /// </summary>
        public class ProjectStatus
        {
            private int _projectStatusID;
            /// <summary>
            /// Unset, StatusDate stays DateTime.MinValue.
            /// </summary>
            private DateTime _statusDate;
            private string _createdBy;
            private string _statusComment;
            /// <summary>
            /// Both neighbour ids are plain ints defaulting to 0, and nothing here checks that they
            /// match existing statuses.
            /// </summary>
            private int _previousProjectStatusID;
            private int _nextProjectStatusID;

            public int ProjectStatusID
            {
                get { return _projectStatusID; }
                set { _projectStatusID = value; }
            }

            public System.DateTime StatusDate
            {
                get { return _statusDate; }
                set { _statusDate = value; }
            }

            public string CreatedBy
            {
                get { return _createdBy; }
                set { _createdBy = value; }
            }

            public string StatusComment
            {
                get { return _statusComment; }
                set { _statusComment = value; }
            }

            public int PreviousProjectStatusID
            {
                get { return _previousProjectStatusID; }
                set { _previousProjectStatusID = value; }
            }

            public int NextProjectStatusID
            {
                get { return _nextProjectStatusID; }
                set { _nextProjectStatusID = value; }
            }
        }
    }
}
