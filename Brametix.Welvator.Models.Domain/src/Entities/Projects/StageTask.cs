using System;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Attributes;
using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// A stage task within a project. Only DataMember properties travel under
    /// DataContractSerializer, and that serializer does not run the constructor. A deserialized
    /// task therefore gets RequestorRights only from the data and may have it null. Function,
    /// ProjectID, TemplateID, Description, the status and owner audit fields and the template and
    /// date-rule fields are dropped.
    /// </summary>
    [Serializable, DataContract]
    public class StageTask : EntityBase, IAssignment
    {
        #region Private Members

        private ElvabexID _id;
        private int _projectId;
        private string _name;
        private int _workflowState;
        private int _statusCode;
        private string _statusNotes;
        private DateTime? _startDate;
        private DateTime? _plannedFinishDate;
        private DateTime? _deadLine;

        #endregion

        /// <summary>
        /// Default ctor.
        /// </summary>
        public StageTask()
        {
            //Adding because existing code sets RequestorRights entity and uses it regardless of whether it's explicitly 
            //loaded.
            RequestorRights = new StageTaskSecurityRights();
        }

        /// <summary>
        /// Dtor.
        /// </summary>
        ~StageTask()
        {
        }

        /// <summary>
        /// Not a DataMember, so it is lost in a data-contract round trip.
        /// </summary>
        public Function Function { get; set; }

        /// <summary>
        /// Security rights that the current requestor has on the StageTask.
        /// </summary>
        [DataMember]
        public StageTaskSecurityRights RequestorRights { get; set; }

        [DataMember]
        public Workflow Workflow { get; set; }

        /// <summary>
        /// StageTask ID.
        /// </summary>
        [NotUpdateable]
        [DataMember]
        public ElvabexID ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// NotUpdateable but not a DataMember, so a data-contract copy reads zero here.
        /// </summary>
        [NotUpdateable]
        public int ProjectID
        {
            get { return _projectId; }
            set { _projectId = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Stage Task state in Workflow.
        /// </summary>
        [DataMember]
        public int WorkflowState
        {
            get { return _workflowState; }
            set { _workflowState = value; }
        }

        /// <summary>
        /// Overall Stage Task Status Code.
        /// </summary>
        [DataMember]
        public int StatusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        /// <summary>
        /// Optional notes in Stage Task Status.
        /// </summary>
        [DataMember]
        public string StatusNotes
        {
            get { return _statusNotes; }
            set { _statusNotes = value; }
        }

        /// <summary>
        /// Rank of Stage Task to other Stage Task in a Task Collection.
        /// </summary>
        [DataMember]
        public int Rank { get; set; }

        /// <summary>
        /// The actual start date of the stage task.
        /// </summary>
        [DataMember]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        /// <summary>
        /// The planned finish date of the stage task.
        /// </summary>
        [DataMember]
        public DateTime? PlannedFinishDate
        {
            get { return _plannedFinishDate; }
            set { _plannedFinishDate = value; }
        }

        /// <summary>
        /// Stage task deadline.
        /// </summary>
        [DataMember]
        public DateTime? Deadline
        {
            get { return _deadLine; }
            set { _deadLine = value; }
        }

        /// <summary>
        /// Serialized beside StatusCode, so a client can show the status without looking the code
        /// up.
        /// </summary>
        [DataMember]
        public string StatusResourceKey { get; set; }

        /// <summary>
        /// Original source template from which this StageTask was created.
        /// </summary>
        public int TemplateID { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// User who last updated the StageTask Status.
        /// </summary>
        public int? StatusUpdatedBy { get; set; }

        /// <summary>
        /// Date that the StageTask was last updated.
        /// </summary>
        public DateTime? StatusUpdatedDate { get; set; }

        /// <summary>
        /// The URL where you can access the Requirement Collection in the Research Services . For integration purpose
        /// </summary>
        public string ResearchServicesURL { get; set; }

        public bool IsCollaborative { get; set; }

        /// <summary>
        /// Person assigned to this StageTask
        /// </summary>
        [DataMember]
        public User Owner { get; set; }


        /// <summary>
        /// Date the owner was assigned to this stage task
        /// </summary>
        public DateTime? OwnerUpdatedDate { get; set; }

        /// <summary>
        /// Start date and deadline each pair a type with an offset. All four default to zero and
        /// none is serialized as a data member.
        /// </summary>
        public int StartDateType { get; set; }

        public int StartDateOffset { get; set; }

        public int DeadlineType { get; set; }

        public int DeadlineOffset { get; set; }

        /// <summary>
        /// User who last assigned the owner to this stage task
        /// </summary>
        public int? OwnerUpdatedBy { get; set; }

        public int? TemplateSource { get; set; }

        public int? TemplateSourceType { get; set; }

        public bool TemplateUsePublished { get; set; }

        /// <summary>
        /// NotUpdateable and outside the data contract, like ProjectID.
        /// </summary>
        [NotUpdateable]
        public string SystemName { get; set; }

        /// <summary>
        /// Unlike ProjectID and SystemName, this NotUpdateable value is also a DataMember, so it
        /// travels with the contract.
        /// </summary>
        [NotUpdateable, DataMember]
        public int? WebDocID { get; set; }
    }
}
