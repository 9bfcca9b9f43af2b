/*
 * Represents a piece of assigned work on a project. It is tagged by AssignmentType and holds
 * start, deadline and finish dates, status text, code and notes, and a workflow step state. Every
 * property is a DataMember. All but one read and write a backing field; DueDatePrecedesFinishDate
 * is worked out from the deadline and finish date on each read.
 */
using System;
using Brametix.Welvator.Models.Domain.Entities;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.Configuration;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    [Serializable]
    [DataContract]
    public class Assignment : EntityBase
    {
        
        public enum AssignmentType
        {
            /// <summary>
            /// Numbering starts at 1 and the rest follow: Activity is 2, Workflow 3 and Task 4. A
            /// default-initialised _type is 0, which matches no named member.
            /// </summary>
            Deliverable = 1,
            Activity,
            Workflow,
            Task
        }

        private AssignmentType _type;
        private Int32 _id;
        private String _name;
        private DateTime? _startDate;
        private DateTime? _deadline;
        private DateTime? _finishDate;
        /// <summary>
        /// Holds a reference to the whole Project, and Project is itself a DataMember.
        /// </summary>
        private Project _project;
        private String _status;
        private Int32 _statusCode;
        private String _statusNotes;
        private Int32 _workflowStepState;

        public Assignment()
            : base()
        {

        }

        [DataMember]
        public AssignmentType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        [DataMember]
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        [DataMember]
        public DateTime? Deadline
        {
            get { return _deadline; }
            set { _deadline = value; }
        }

        [DataMember]
        public DateTime? FinishDate
        {
            get { return _finishDate; }
            set { _finishDate = value; }
        }


        /// <summary>
        /// The value is worked out from the two dates and has only an empty private setter, so it
        /// is sent out but cannot be set by the client.
        /// </summary>
        [DataMember]
        public Boolean DueDatePrecedesFinishDate
        {
            get
            {
                // True only when both dates are set and the finish is strictly later than the
                // deadline. Finishing one day after the deadline gives true, finishing on the
                // deadline gives false, and a missing date gives false.
                if (_deadline.HasValue &&
                    _finishDate.HasValue &&
                    _finishDate.Value > _deadline.Value)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            // Assigned values are discarded, so any value a serializer writes in is lost and the
            // next read recomputes it from the dates.
            private set { }
        }

        [DataMember]
        public Project Project
        {
            get { return _project; }
            set { _project = value; }
        }

        [DataMember]
        public String Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public Int32 StatusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        [DataMember]
        public String StatusNotes
        {
            get { return _statusNotes; }
            set { _statusNotes = value; }
        }

        [DataMember]
        public Int32 WorkflowStepState
        {
            get { return _workflowStepState; }
            set { _workflowStepState = value; }
        }
    }
}
