/*
 * Declares the remote contract for deliverable workflows. It covers reading a workflow and its
 * active actions, starting, updating and cancelling it, recording a decision on a single action,
 * reading history, and checking whether workflows are enabled. Most operations name their target
 * with an objectTypeID and objectID pair. Decisions come in several forms: accept, decline to
 * review, and four kinds of reject.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.Exceptions;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Interfaces.Workflows
{
    /// <summary>
    /// The Namespace sets the XML namespace of the contract's messages, and clients must use the
    /// same value to match them.
    /// </summary>
    [ServiceContract(Namespace = "http://brametix.com/elvabex/services/1")]
    public interface IWorkflowService : IUnknown
    {
        /// <summary>
        /// Every operation declares ServiceFaultError as a fault contract. A
        /// FaultException&lt;ServiceFaultError&gt; thrown by the implementation therefore reaches
        /// WCF clients as a typed fault, not a generic one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        Workflow GetProjectDeliverableWorkflowActiveActionOwnerPermissions(int objectTypeID, ElvabexID objectID);
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        Workflow GetProjectDeliverableWorkflowActiveActions(int objectTypeID, ElvabexID objectID);
        /// <summary>
        /// The status argument is a plain int; nothing in this contract ties it to an enum.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        Workflow GetDeliverableWorkflow(int objectTypeID, ElvabexID objectID, int status);
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void StartDeliverableWorkflow(int objectTypeID, ElvabexID objectID);
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        IList<WorkflowHistory> GetWorkflowHistory(int objectTypeID, ElvabexID objectID);
        /// <summary>
        /// Takes only the history entry's own ID, without the object type and object pair.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        WorkflowHistory GetWorkflowActionHistory(ElvabexID historyID);
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void UpdateDeliverableWorkflowAction(int objectTypeID, ElvabexID objectID, Workflow workflow, int status);
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void CancelDeliverableWorkflow(int objectTypeID, ElvabexID objectID);
        /// <summary>
        /// Each decision method takes the ID of the action being decided, free-text comments and a
        /// reauthenticated flag supplied by the caller.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void AcceptDeliverableWorkflowAction(int objectTypeID, ElvabexID objectID, ElvabexID actionID, string comments,
            bool reauthenticated);
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void DeclineToReviewDeliverableWorkflowAction(int objectTypeID, ElvabexID objectID, ElvabexID actionID, string comments,
            bool reauthenticated);
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void RejectAndContinueDeliverableWorkflowAction(int objectTypeID, ElvabexID objectID, ElvabexID actionID, string comments, bool reauthenticated);
        /// <summary>
        /// Each reject variant has its own target parameter: an int rank here, a single action's
        /// ElvabexID in the next method, and none for the continue and cancel forms.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void RejectToRankDeliverableWorkflowAction(int objectTypeID, ElvabexID objectID, ElvabexID actionID, string comments, int rejectToRank, bool reauthenticated);
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void RejectToSingleActionDeliverableWorkflowAction(int objectTypeID, ElvabexID objectID, ElvabexID actionID, string comments, ElvabexID rejectToAction, bool reauthenticated);
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        void RejectCancelDeliverableWorkflowAction(int objectTypeID, ElvabexID objectID, ElvabexID actionID, string comments, bool reauthenticated);
        /// <summary>
        /// Takes no arguments, so the answer does not depend on any object.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        bool IsWorkflowEnabled();
        /// <summary>
        /// Returns an int rather than a bool; this contract does not define what its values mean.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultError))]
        int CheckActiveWorkflowActionOwnerPermissions(int objectTypeID, ElvabexID objectID);
    }
}
