using System;
using System.Runtime.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Brametix.Global.Utilities;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.Resources;
using Brametix.Global.Utilities.Collections;
using Brametix.Global.Utilities.Exceptions;

using Brametix.Welvator.Models.Domain.Helpers;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Templates;
using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.Entities.QuickGrids;
using Brametix.Welvator.Models.Domain.Entities.Documents;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Welvator.Models.Domain.Entities.Legacy.FieldCodes;
using Brametix.Global.Utilities.Configuration.Settings.Web;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Describes a deliverable.
    /// </summary>
    [Serializable]
    [DataContract]
    [ComVisible(true)]
    [Obsolete("Use new Deliverable entity in Brametix.Welvator.Models.Domain.Entities.Projects.Deliverable")]
    public class ProjectDeliverable : ProjectTask
    {
        #region Constructors

        /// <summary>
        /// Constructs an instance of ProjectDeliverable.
        /// </summary>
        public ProjectDeliverable()
            : this(ElvabexID.Empty)
        {
        }

        private bool? _allowProjectOwnerToDeleteActivities = null;

        /// <summary>
        /// Constructs an instance of ProjectDeliverable with a requestor id.
        /// </summary>
        /// <param name="requestorID"></param>
        public ProjectDeliverable(ElvabexID requestorID)
        {
            // The backing field is assigned directly so the RoutingTypeID setter's range check is
            // not run during construction.
            _routingTypeID = RoutingType.None;
            // Function, Owner-related and collection members are created up front so
            // CompareForUpdate and the permission properties can read .ID without null checks on a
            // freshly built instance.
            this.Function = new Function();
            this.Functions = new List<Function>();
            // New deliverables start with status 3; RequestorCanAddNewActivity treats status 1 as
            // blocking and RequestorCanUpdateStatus treats status 7 as blocking, so the default
            // must be neither.
            this.StatusID = new ElvabexID((int)TaskStatus.NotStarted);
            this.OwnerModifiedBy = new User();
            this.QuickGrids = new List<QuickGrid>();
            this.ReviewID = ElvabexID.Empty;
            this.CalculatedStartDate = new CalculatedDate();
            this.CalculatedDeadline = new CalculatedDate();
            this.StatusNotes = string.Empty;
            this.SystemName = string.Empty;
            this.Template = new Template();
            this.WebDoc = new WebDoc();
            this.Workflow = new Brametix.Welvator.Models.Domain.Entities.Workflows.Workflow();
            this.WorkflowHistory = new List<WorkflowHistory>();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets / sets the allow project owner to delete activities flag.
        /// </summary>
        [DataMember]
        public bool? AllowProjectOwnerToDeleteActivities
        {
            get { return this._allowProjectOwnerToDeleteActivities; }
            set { this._allowProjectOwnerToDeleteActivities = value; }
        }

        /// <summary>
        /// Gets / sets the activities
        /// </summary>
        [DataMember]
        public IList<ProjectActivity> Activities { get; set; }

        /// <summary>
        /// Gets allow collaborative flag
        /// </summary>
        private bool AllowCollaborative
        {
            get
            {
                // Only the text "true" in any letter case enables this; unlike the AllowOwnerTo*
                // settings, "1" is not accepted here. A missing setting value would throw on
                // ToString.
                return (Settings.Current["AllowCollaborativeOwnership"].ToString().ToLower() == "true");
            }
        }

        /// <summary>
        /// If document is routed returns whether or not to show the Refresh Smart Document option based on version being viewed and project state.
        /// </summary>
        /// <param name="version">The version of the deliverable being viewed.</param>
        /// <param name="isOwner">Whether the requestor is the owner of this deliverable.</param>
        /// <param name="isTeamMember">Whether the requestor is a team member (active or inactive) of this deliverable's project.</param>
        /// <param name="linkedTask">The task associated with routing history</param>
        /// <returns>Whether or not to show the Refresh Smart Document button.</returns>
        public override bool CanRefreshSmartDocument(int version, bool isOwner, bool isTeamMember, ProjectTask linkedTask)
        {
            // With a linked task, membership can come from owning that task; without one, only the
            // deliverable's own owner may refresh.
            if (linkedTask != null)
            {
                // Ownership of the linked task is judged against this deliverable's RequestorID,
                // and a linked task with no owner never grants it.
                bool isMemberOfLinkedTask = ((linkedTask.Owner != null) ? ((ElvabexID)linkedTask.Owner.ID.ID == this.RequestorID) : false);
                // The exact-type comparison means subclasses of ProjectDeliverable or
                // ProjectActivity do not match either branch and fall through to the
                // parent-deliverable rule below.
                if (linkedTask.GetType() == typeof(ProjectDeliverable))
                {
                    // The stage lock checked here is the linked task's, not this deliverable's;
                    // templated documents may be refreshed in any version, untemplated ones only
                    // in the latest.
                    bool canRefreshDeliverable = (!this.Project.IsClosed && !((ProjectDeliverable)linkedTask).IsStageLocked &&
                        ((version == LatestVersion.Version) || (this.Template.ID > 0)) &&
                        (isOwner || isMemberOfLinkedTask) && isTeamMember);
                    return (canRefreshDeliverable);
                }
                else if (linkedTask.GetType() == typeof(ProjectActivity))
                {
                    bool canRefreshActivity = (!this.Project.IsClosed && !((ProjectActivity)linkedTask).IsStageLocked &&
                        ((version == LatestVersion.Version) || (this.Template.ID > 0)) &&
                        (isOwner || isMemberOfLinkedTask) && isTeamMember);
                    return (canRefreshActivity);
                }
            }

            // Requires isOwner; owning a linked task does not count on this path.
            bool canRefreshParentDeliverable = (!this.Project.IsClosed && !this.IsStageLocked &&
                ((version == LatestVersion.Version) || (this.Template.ID > 0)) &&
                isOwner && isTeamMember);
            return (canRefreshParentDeliverable);
        }

        /// <summary>
        /// Gets / sets a flag indicating whether the requestor can save the Smart Document to their personal Welvator area.
        /// </summary>
        [DataMember]
        public bool CanSaveToWelvator { get; set; }

        /// <summary>
        /// Gets / sets a flag indicating whether the requestor can publish the Smart Document.
        /// </summary>
        [DataMember]
        public bool CanPublish { get; set; }

        /// <summary>
        /// Checks if there is a difference in the deliverable passed in and the current app state, and determines if that is valid (user has permission).
        /// </summary>
        /// <param name="existingDeliverable">The existing deliverable.</param>
        /// <returns>
        /// True or it is not valid to update.
        /// </returns>
        public bool CompareForUpdate(ProjectDeliverable existingDeliverable)
        {
            // The message is read once and reused by every permission-mismatch throw below.
            string message = ResourceUtils.GetResource(578);
            // Closed projects and stage-locked deliverables reject any update outright, even when
            // no field differs.
            if (existingDeliverable.Project.IsClosed)
            {
                throw new LocalizableException(584, ResourceUtils.GetResource(584));
            }
            else if (existingDeliverable.IsStageLocked)
            {
                throw new LocalizableException(585, ResourceUtils.GetResource(585));
            }
            // Each field block follows the same rule: a change to a field the requestor may edit
            // is kept; if it may not be edited and the incoming flag matches the server's, the
            // incoming value is reset to the stored one; if the flags differ, the request came
            // from a different permission state and is rejected.
            if (this.IsCollaborative != existingDeliverable.IsCollaborative)
            {
                // If the requestor can only update the func once must mean it has been updated, so only throw if request does not match.
                if (!existingDeliverable.RequestorCanUpdateAllowSharedOwnership)
                {
                    if (this.RequestorCanUpdateAllowSharedOwnership != existingDeliverable.RequestorCanUpdateAllowSharedOwnership)
                    {
                        throw new LocalizableException(578, message);
                    }
                    else
                    {
                        this.IsCollaborative = existingDeliverable.IsCollaborative;
                    }
                }
            }
            if (this.Deadline != existingDeliverable.Deadline)
            {
                // If the requestor can only update the func once must mean it has been updated, so only throw if request does not match.
                if (!existingDeliverable.RequestorCanUpdateDeadline)
                {
                    if (this.RequestorCanUpdateDeadline != existingDeliverable.RequestorCanUpdateDeadline)
                    {
                        throw new LocalizableException(578, message);
                    }
                    else
                    {
                        this.Deadline = existingDeliverable.Deadline;
                    }
                }
            }
            // Compared by ID only, so an Owner with a different name but the same ID counts as
            // unchanged. Both Owner references must be non-null.
            if (this.Owner.ID != existingDeliverable.Owner.ID)
            {
                // If the requestor can only update the func once must mean it has been updated, so only throw if request does not match.
                if (!existingDeliverable.RequestorCanUpdateOwner)
                {
                    if (this.RequestorCanUpdateOwner != existingDeliverable.RequestorCanUpdateOwner)
                    {
                        throw new LocalizableException(578, message);
                    }
                    else
                    {
                        this.Owner = existingDeliverable.Owner;
                    }
                }
            }
            // Status is compared by the inner numeric ID rather than by ElvabexID instance.
            if (this.StatusID.ID != existingDeliverable.StatusID.ID)
            {
                // If the requestor can only update the func once must mean it has been updated, so only throw if request does not match.
                if (!existingDeliverable.RequestorCanUpdateStatus)
                {
                    if (this.RequestorCanUpdateStatus != existingDeliverable.RequestorCanUpdateStatus)
                    {
                        throw new LocalizableException(578, message);
                    }
                    else
                    {
                        this.StatusID = existingDeliverable.StatusID;
                    }
                }
            }
            if (this.StatusNotes != existingDeliverable.StatusNotes)
            {
                // If the requestor can only update the func once must mean it has been updated, so only throw if request does not match.
                if (!existingDeliverable.RequestorCanUpdateStatusNotes)
                {
                    if (this.RequestorCanUpdateStatusNotes != existingDeliverable.RequestorCanUpdateStatusNotes)
                    {
                        throw new LocalizableException(578, message);
                    }
                    else
                    {
                        this.StatusNotes = existingDeliverable.StatusNotes;
                    }
                }
            }
            if (this.Function.ID.ID != existingDeliverable.Function.ID.ID)
            {
                // If the requestor can only update the func once must mean it has been updated, so only throw if request does not match.
                if (!existingDeliverable.RequestorCanUpdateFunction)
                {
                    if (this.RequestorCanUpdateFunction != existingDeliverable.RequestorCanUpdateFunction)
                    {
                        throw new LocalizableException(578, message);
                    }
                    else
                    {
                        this.Function = existingDeliverable.Function;
                    }
                }
            }
            // Unlike the other fields, a workflow change without permission never throws; it is
            // silently reverted to the stored value.
            if (this.WorkflowID != existingDeliverable.WorkflowID)
            {
                if (!ProjectSecurity.RequestorCanUpdateProjectDeliverableWorkflowTemplate(existingDeliverable.Project.IsClosed, existingDeliverable.IsStageLocked, existingDeliverable.HasPMWorkflow, existingDeliverable.Project.RequestorHasCanManage, existingDeliverable.Project.RequestorIsTeamLeader, existingDeliverable.RequestorIsOwner, existingDeliverable.WorkflowStatus))
                {
                    this.WorkflowID = existingDeliverable.WorkflowID; // Server does not need to process anything, but we can allow the update because it was handled in this request by individual controls.
                }
            }
            // Reaching here means every disallowed change has been overwritten with the stored
            // value, so the instance can be saved as is.
            return true;
        }

        /// <summary>
        /// Gets / sets the deadline.
        /// </summary>
        [DataMember]
        public DateTime? Deadline { get; set; }

        /// <summary>
        /// Gets / sets the calculated deadline.
        /// </summary>
        [DataMember]
        public CalculatedDate CalculatedDeadline { get; set; }

        /// <summary>
        /// Gets / sets the en route flag.
        /// </summary>
        [DataMember]
        public bool EnRoute { get; set; }

        /// <summary>
        /// Gets / sets the function
        /// </summary>
        [DataMember]
        public Function Function { get; set; }

        /// <summary>
        /// Gets / sets the functions
        /// </summary>
        [DataMember]
        public List<Function> Functions { get; set; }

        /// <summary>
        /// Gets / sets the functional areas
        /// </summary>
        [DataMember]
        public List<FunctionalArea> FunctionalAreas { get; set; }

        /// <summary>
        /// Gets / sets the has routing history flag.
        /// </summary>
        [DataMember]
        public bool HasRoutingHistory { get; set; }

        /// <summary>
        /// Gets / sets the is collaborative flag.
        /// </summary>
        [DataMember]
        public bool IsCollaborative { get; set; }

        /// <summary>
        /// Gets / sets the is not required flag.
        /// </summary>
        [DataMember]
        public bool IsNotRequiredEnabled { get; set; }

        /// <summary>
        /// Gets / sets the is web doc flag.
        /// </summary>
        [DataMember]
        public bool IsWebDoc { get; set; }

        /// <summary>
        /// Gets / sets the last routing history item's start date.
        /// </summary>
        [DataMember]
        public DateTime LastRoutingEventStartDate { get; set; }

        /// <summary>
        /// Gets / sets the number of completed activities
        /// </summary>
        [DataMember]
        public int NumberOfCompletedActivities { get; set; }

        /// <summary>
        /// Gets / sets the owner modified by user.
        /// </summary>
        [DataMember]
        public User OwnerModifiedBy { get; set; }

        /// <summary>
        /// Gets / sets the owner modified on date.
        /// </summary>
        [DataMember]
        public DateTime? OwnerModifiedOn { get; set; }

        /// <summary>
        /// Gets / sets the finish date.
        /// </summary>
        [DataMember]
        public DateTime? FinishDate { get; set; }

        /// <summary>
        /// Gets / sets the process assistance URL string location.
        /// </summary>
        [DataMember]
        public string ProcessAssistanceUrl { get; set; }

        /// <summary>
        /// gets / sets the Quick Grids.
        /// </summary>
        [DataMember]
        [FieldCodeList]  // This attribute must be below a DataMember attribute to work.
        public List<QuickGrid> QuickGrids { get; set; }

        /// <summary>
        /// Gets a flag indicating whether the requestor can add a new child activity based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanAddNewActivity
        {
            get
            {
                bool canContribute = false;
                // Read-only state blocks everything, even for managers and workflow contributors.
                if (!this.RequestorCanReadOnly)
                {
                    // While a workflow is active, only the workflow's contributor flag decides;
                    // ownership and the manage right are not consulted.
                    if (this.IsWorkflowActive)
                    {
                        canContribute = this.Workflow.RequestorCanContributeForWorkflow;
                    }
                    else if ((this.RequestorIsOwner || this.Project.RequestorIsOwner) && this.Project.RequestorIsTeamMember ||
                            this.Project.RequestorHasCanManage)
                    {
                        // Owners and managers still cannot add activities while the deliverable
                        // has status 1.
                        canContribute = (this.StatusID.ID != 1);
                    }
                }

                return (canContribute);
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can read only based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanReadOnly
        {
            get
            {
                // A closed project or stage lock always makes it read-only; otherwise a requestor
                // outside the team without the manage right is read-only unless an active workflow
                // lets them contribute.
                return (this.Project.IsClosed ||
                    this.IsStageLocked ||
                    (!this.Project.RequestorIsTeamMember && !this.Project.RequestorHasCanManage &&
                    (!this.IsWorkflowActive || !this.Workflow.RequestorCanContributeForWorkflow)));
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can update allow shared ownership based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanUpdateAllowSharedOwnership
        {
            get
            {
                // Requires the AllowCollaborativeOwnership setting; only the project owner on the
                // team or a manager may change it, never the deliverable owner.
                return (!this.RequestorCanReadOnly && this.AllowCollaborative &&
                    ((this.Project.RequestorIsOwner && this.Project.RequestorIsTeamMember) ||
                    this.Project.RequestorHasCanManage));
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can update deadline based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanUpdateDeadline
        {
            get
            {
                // The setting enables owner editing when it is "1" or "true" in any letter case.
                bool allowForIndividualOwner = ((Settings.Current["AllowOwnerToSetDeadline"].ToString() == "1") || (Settings.Current["AllowOwnerToSetDeadline"].ToString().ToLower() == "true"));
                if (!this.RequestorCanReadOnly)
                {
                    // Project owners on the team and managers may always edit; deliverable owners
                    // only when the setting allows.
                    if ((this.Project.RequestorIsOwner && this.Project.RequestorIsTeamMember) ||
                        this.Project.RequestorHasCanManage)
                    {
                        return (true);
                    }

                    // RequestorIsExplicitOwner already includes team membership, so the extra team
                    // check is redundant but harmless.
                    return (allowForIndividualOwner && this.RequestorIsExplicitOwner && this.Project.RequestorIsTeamMember);
                }
                else
                {
                    return (false);
                }
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can update extended fields based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanUpdateExtendedFields
        {
            get
            {
                // Extended fields share the status-notes permission, so changing that rule changes
                // both.
                return (this.RequestorCanUpdateStatusNotes);
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can update the matrix metric filter options based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanUpdateMatrixMetricFilters
        {
            get
            {
                return (!this.RequestorCanReadOnly &&
                        ((this.Project.RequestorIsOwner && this.Project.RequestorIsTeamMember) ||
                        this.Project.RequestorHasCanManage));
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can update function based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanUpdateFunction
        {
            get
            {
                bool allowForIndividualOwner = ((Settings.Current["AllowOwnerToSetFunction"].ToString() == "1") || (Settings.Current["AllowOwnerToSetFunction"].ToString().ToLower() == "true"));
                if (!this.RequestorCanReadOnly)
                {
                    if ((this.Project.RequestorIsOwner && this.Project.RequestorIsTeamMember) ||
                        this.Project.RequestorHasCanManage)
                    {
                        return (true);
                    }

                    return (allowForIndividualOwner && this.RequestorIsExplicitOwner && this.Project.RequestorIsTeamMember);
                }
                else
                {
                    return (false);
                }
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can update owner based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanUpdateOwner
        {
            get
            {
                if (!this.RequestorCanReadOnly)
                {
                    if ((this.Project.RequestorIsOwner && this.Project.RequestorIsTeamMember) ||
                        this.Project.RequestorHasCanManage)
                    {
                        return (true);
                    }
                    // In collaborative mode a non-restricted team member may take ownership of an
                    // unowned deliverable or release one they already own.
                    if (this.AllowCollaborative && this.IsCollaborative)
                    {
                        if (this.RequestorIsExplicitOwner && this.Project.RequestorIsTeamMember &&
                            !Project.RequestorIsRestrictedTeamMember)
                        {
                            return (true); // If the requestor is already assigned they can remove themself.
                        }
                        else
                        {
                            if (this.Project.RequestorIsTeamMember &&
                                !Project.RequestorIsRestrictedTeamMember)
                            {
                                // Only an empty owner can be claimed; a deliverable owned by
                                // someone else stays locked to this requestor.
                                return (this.Owner.ID.IsNewOrEmpty); // If the requestor is a team member try and set the owner.
                            }
                        }
                    }
                }

                return (false);
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can update quick grids based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanUpdateQuickGrids
        {
            get
            {
                return (this.RequestorCanUpdateStatusNotes);
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can update start date based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanUpdateStartDate
        {
            get
            {
                bool allowForIndividualOwner = ((Settings.Current["AllowOwnerToSetStartDate"].ToString() == "1") || (Settings.Current["AllowOwnerToSetStartDate"].ToString().ToLower() == "true"));
                if (!this.RequestorCanReadOnly)
                {
                    if ((this.Project.RequestorIsOwner && this.Project.RequestorIsTeamMember) ||
                        this.Project.RequestorHasCanManage)
                    {
                        return (true);
                    }

                    return (allowForIndividualOwner && this.RequestorIsExplicitOwner && this.Project.RequestorIsTeamMember);
                }
                else
                {
                    return (false);
                }
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can update status based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanUpdateStatus
        {
            get
            {
                // Status 7 freezes the status even for requestors who may still edit the notes.
                return (this.RequestorCanUpdateStatusNotes && (this.StatusID.ID != 7));
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor can update status notes based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorCanUpdateStatusNotes
        {
            get
            {
                if (!this.RequestorCanReadOnly)
                {
                    // An unowned deliverable counts as owned by the project owner through
                    // RequestorIsOwner.
                    if ((this.RequestorIsOwner || this.Project.RequestorIsOwner) && this.Project.RequestorIsTeamMember ||
                            this.Project.RequestorHasCanManage)
                    {
                        return (true);
                    }

                    // Outside the owner and manager path, an active workflow contributor may still
                    // edit.
                    return (this.IsWorkflowActive && this.Workflow.RequestorCanContributeForWorkflow);
                }
                else
                {
                    return (false);
                }
            }
        }

        /// <summary>
        /// Gets / sets a flag indicating whether the current requestor is a reviewer on the Smart Document.
        /// </summary>
        [DataMember]
        public bool RequestorIsDocumentReviewer { get; set; }

        /// <summary>
        /// Gets a flag indicating whether the requestor is an owner and a team member.
        /// </summary>
        public bool RequestorIsExplicitOwner
        {
            get
            {
                // Both the ID match and team membership are needed, so an owner removed from the
                // team loses owner rights.
                return ((this.RequestorID == this.Owner.ID) && this.Project.RequestorIsTeamMember);
            }
        }

        /// <summary>
        /// Gets a flag indicating whether the requestor is an owner based on the checked out project and deliverable.
        /// </summary>
        public bool RequestorIsOwner
        {
            get
            {
                if (this.RequestorIsExplicitOwner)
                {
                    return (true);
                }

                // With no owner set, the project owner stands in as deliverable owner, with no
                // team check here.
                return (this.Owner.ID.IsNewOrEmpty && this.Project.RequestorIsOwner);
            }
        }

        /// <summary>
        /// Gets / sets the reviewer function as found in the review history.
        /// </summary>
        [DataMember]
        public string ReviewerFunction { get; set; }

        /// <summary>
        /// Gets / sets the review ID.
        /// </summary>
        [DataMember]
        public ElvabexID ReviewID { get; set; }

        /// <summary>
        /// Gets / sets the routing status id.
        /// </summary>
        [DataMember]
        public ElvabexID RoutingStatusID { get; set; }

        /// <summary>
        /// Gets / sets the routing type
        /// </summary>
        [DataMember]
        public RoutingType RoutingTypeID
        {
            get
            {
                return _routingTypeID;
            }
            set
            {
                // Rejects integer casts to values not declared in RoutingType, including during
                // deserialization through this setter.
                if (!Enum.IsDefined(typeof(RoutingType), value))
                {
                    throw new ArgumentOutOfRangeException("value", "RoutingType out of range.");
                }
                _routingTypeID = value;
            }
        }
        private RoutingType _routingTypeID;

        /// <summary>
        /// Gets / sets the start date.
        /// </summary>
        [DataMember]
        public CalculatedDate CalculatedStartDate { get; set; }

        /// <summary>
        /// Gets / sets the status id.
        /// </summary>
        [DataMember]
        public ElvabexID StatusID { get; set; }

        /// <summary>
        /// Gets / sets the status modified by user.
        /// </summary>
        [DataMember]
        public User StatusModifiedBy { get; set; }

        // Statuses
        /// <summary>
        /// Gets / sets the status modified on date.
        /// </summary>
        [DataMember]
        public DateTime? StatusModifiedOn { get; set; }

        /// <summary>
        /// Gets / sets the status notes.
        /// </summary>
        [DataMember]
        public string StatusNotes { get; set; }

        /// <summary>
        /// Gets / sets the system name
        /// </summary>
        [DataMember]
        public string SystemName { get; set; }

        /// <summary>
        /// Gets / sets the template.
        /// </summary>
        [DataMember]
        public Template Template { get; set; }

        /// <summary>
        /// Gets / sets a flag that indicates whether the was ever routed and completed.
        /// </summary>
        public bool WasRoutedAndCompleted
        {
            get
            {
                // Relies on the numeric order of RoutingType: only values declared after Routed
                // count, combined with status 1.
                return ((this.RoutingTypeID > RoutingType.Routed) && (this.StatusID == (ElvabexID)1));
            }
        }

        /// <summary>
        /// Gets / sets the web doc.
        /// </summary>
        [DataMember]
        public WebDoc WebDoc { get; set; }

        // Workflow
        /// <summary>
        /// Gets whether or not the current user is an "Owner" (i.e., team leader, owner of the deliverable, etc). Used to determine what
        /// things the user can see / do related to the deliverable.
        /// </summary>
        [DataMember]
        public override bool IsWorkflowOwner
        {
            get
            {
                return (((this.RequestorIsOwner || this.Project.RequestorIsOwner) && this.Project.RequestorIsTeamMember) ||
                    this.Project.RequestorHasCanManage);
            }
        }

        /// <summary>
        /// Gets whether the workflow is complete.
        /// </summary>
        public bool IsWorkflowComplete
        {
            // Workflow status 3 is treated as complete only when a workflow is present.
            get { return this.HasWorkflow && (this.WorkflowStatus == 3); }
        }

        /// <summary>
        /// Gets / sets whether the deliverable has a Guided PM workflow or not.
        /// </summary>
        [DataMember]
        public bool HasPMWorkflow { get; set; }

        /// <summary>
        /// Gets / sets whether the activities must all be complete before processing the workflow.
        /// </summary>
        [DataMember]
        public bool WorkflowRequireActivitiesComplete { get; set; }

        /// <summary>
        /// Gets / sets whether the related documents should be hidden or not.
        /// </summary>
        [DataMember]
        public bool PMHideRelatedDocuments { get; set; }

        /// <summary>
        /// Gets / sets the deliverable's stage name.
        /// </summary>
        [DataMember]
        public string StageName { get; set; }

        /// <summary>
        /// Gets / sets the deliverable's gate name.
        /// </summary>
        [DataMember]
        public string GateName { get; set; }

        /// <summary>
        /// Gets / sets the deliverable's template source id.
        /// </summary>
        [DataMember]
        public int TemplateSource { get; set; }

        /// <summary>
        /// Gets / sets the deliverable's template source type id.
        /// </summary>
        [DataMember]
        public int TemplateSourceType { get; set; }

        /// <summary>
        /// Gets / sets whether the process model had a published version or not.
        /// </summary>
        [DataMember]
        public bool UsePublished { get; set; }

        #endregion
    }
}
