namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using Brametix.Welvator.Models.Domain.Entities.Functions;
    using Brametix.Welvator.Models.Domain.Entities.Legacy.FieldCodes;
    using Brametix.Welvator.Models.Domain.Entities.Projects;
    using Brametix.Welvator.Models.Domain.Entities.QuickGrids;
    using Brametix.Welvator.Models.Domain.Entities.Templates;
    using Brametix.Welvator.Models.Domain.Entities.Users;
    using Brametix.Welvator.Models.Domain.Helpers;
    using Brametix.Global.Utilities.Configuration.Settings.Web;
    using Brametix.Global.Utilities.Exceptions;
    using Brametix.Global.Utilities.IDs;
    using Brametix.Global.Utilities.Resources;
    using Brametix.Global.Utilities.Strings;

    /// <summary>
    /// Populates necessary fields for the project task page
    /// </summary>
    [Serializable]
    [DataContract]
    [ComVisible(true)]
    [Obsolete("Use new Activity entity in Brametix.Welvator.Models.Domain.Entities.Projects.Activity")]
    public class ProjectActivity : ProjectTask
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectActivity"/> class.
        /// </summary>
        public ProjectActivity()
            : this(ElvabexID.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectActivity"/> class.
        /// </summary>
        /// <param name="requestorID">User requesting this record.</param>
        public ProjectActivity(ElvabexID requestorID)
        {
            // Nested objects are created up front because the permission getters dereference
            // Deliverable, Function and others with no null checks.
            this.OwnerModifiedBy = new User();
            this.Function = new Function();
            this.Functions = new List<Function>();
            this.Deliverable = new ProjectDeliverable();
            this.QuickGrids = new List<QuickGrid>();
            this.CalculatedStartDate = new CalculatedDate();
            this.CalculatedDeadline = new CalculatedDate();
            // New activities start as not started.
            this.StatusID = new ElvabexID((int)TaskStatus.NotStarted);
            this.StatusModifiedBy = new User();
            this.StatusNotes = string.Empty;
            this.SystemName = string.Empty;
            this.Template = new Template();
            this.WebDoc = new WebDoc();
        }

        #endregion

        /// <summary>
        /// Gets a value indicating whether [allow collaborative].
        /// </summary>
        /// <value><c>true</c> if [allow collaborative]; otherwise, <c>false</c>.</value>
        private bool AllowCollaborative
        {
            get
            {
                // Only the text "true", in any case, enables collaborative ownership here. The
                // value "1", which the deadline, start date and function settings accept, does not
                // count.
                return Settings.Current[SettingConstants.AllowCollaborativeOwnership].ToString().ToLower() == "true";
            }
        }

        /// <summary>
        /// Determines if the Refresh Smart Document link should be visible for the version of interest.
        /// </summary>
        /// <param name="version">The version requested.</param>
        /// <param name="isOwner">User owning the deliverable.</param>
        /// <param name="isTeamMember">User attached to the project.</param>
        /// <param name="linkedTask">Current task.</param>
        /// <returns>
        /// A value indicating if the link should be visible or not
        /// </returns>
        public override bool CanRefreshSmartDocument(int version, bool isOwner, bool isTeamMember, ProjectTask linkedTask)
        {
            if (linkedTask != null)
            {
                // The linked task's owner counts only when present. Its ID is rewrapped as a new
                // ElvabexID before comparing with the requestor.
                bool isTaskOwner = linkedTask.Owner != null && new ElvabexID(linkedTask.Owner.ID.ID) == this.RequestorID;

                // These are exact type checks, so a subclass of either type falls through to this
                // activity's own rules below.
                if (linkedTask.GetType() == typeof(ProjectDeliverable))
                {
                    // A linked deliverable's stage lock is used, but the project state is this
                    // activity's. A template ID above zero lets a version other than the latest be
                    // refreshed.
                    if (!this.Project.IsClosed && !((ProjectDeliverable)linkedTask).IsStageLocked && (version == LatestVersion.Version || this.Template.ID > 0) && (isOwner || isTaskOwner))
                    {
                        // Passing every rule still needs project team membership; ownership alone
                        // does not show the link.
                        return isTeamMember;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (linkedTask.GetType() == typeof(ProjectActivity))
                {
                    if (!this.Project.IsClosed && !((ProjectActivity)linkedTask).IsStageLocked && (version == LatestVersion.Version || this.Template.ID > 0) && (isOwner || isTaskOwner))
                    {
                        return isTeamMember;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Without a linked task of either exact type, only the deliverable owner flag counts,
            // and this activity's own stage lock applies.
            if (!this.Project.IsClosed && !this.IsStageLocked && (version == LatestVersion.Version || this.Template.ID > 0) && isOwner)
            {
                return isTeamMember;
            }

            return false;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can save to welvator].
        /// </summary>
        /// <value><c>true</c> if [can save to welvator]; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool CanSaveToWelvator { get; set; }

        /// <summary>
        /// Values taken in from the activity update service are compared to the database to ensure no values were changed that were not supposed to be changed.
        /// </summary>
        /// <param name="existingActivity">the <see cref="ProjectActivity"/> that was just updated through the web service</param>
        /// <returns>Returns true if comparison passed</returns>
        /// <exception cref="Global.Utilities.Exceptions.LocalizableException">Thrown if deliverable or activity access due to workflow validation fails.</exception>
        public bool CompareForUpdate(ProjectActivity existingActivity)
        {
            //this is the default if an exception is not thrown below.
            string exceptionMessage = ResourceUtils.GetResource(ResourceConstants.ErrorCompareDoesNotPass);

            if (existingActivity.Project.IsClosed)
            {
                // Closed project and locked stage are checked first, so either one rejects the
                // whole update before any field is compared; a closed project wins over a locked
                // stage.
                throw new LocalizableException(ResourceConstants.ErrorProjectIsClosed, ResourceUtils.GetResource(ResourceConstants.ErrorProjectIsClosed));
            }
            else if (existingActivity.IsStageLocked)
            {
                throw new LocalizableException(ResourceConstants.ErrorIsStageLocked, ResourceUtils.GetResource(ResourceConstants.ErrorIsStageLocked));
            }

            // Each field below follows one pattern. If the incoming value differs and the stored
            // activity denies the requestor that field, a mismatch between this instance's
            // permission and the stored one throws. Otherwise the stored value is copied back and
            // the change is dropped without error.
            if (this.IsCollaborative != existingActivity.IsCollaborative)
            {
                if (!existingActivity.RequestorCanUpdateAllowSharedOwnership)
                {
                    // This instance's permission is computed from its own Project, Deliverable and
                    // owner state. A mismatch means the incoming object claims rights the stored
                    // one does not grant.
                    if (this.RequestorCanUpdateAllowSharedOwnership != existingActivity.RequestorCanUpdateAllowSharedOwnership)
                    {
                        throw new LocalizableException(ResourceConstants.ErrorCompareDoesNotPass, exceptionMessage);
                    }

                    this.IsCollaborative = existingActivity.IsCollaborative;
                }
            }
           
            if (this.Deadline != existingActivity.Deadline)
            {
                if (!existingActivity.RequestorCanUpdateDeadline)
                {
                    if (this.RequestorCanUpdateDeadline != existingActivity.RequestorCanUpdateDeadline)
                    {
                        throw new LocalizableException(ResourceConstants.ErrorCompareDoesNotPass, exceptionMessage);
                    }

                    this.Deadline = existingActivity.Deadline;
                }
            }

            if (this.Description != existingActivity.Description)
            {
                if (!existingActivity.RequestorCanUpdateDescription)
                {
                    if (this.RequestorCanUpdateDescription != existingActivity.RequestorCanUpdateDescription)
                    {
                        throw new LocalizableException(ResourceConstants.ErrorCompareDoesNotPass, exceptionMessage);
                    }

                    this.Description = existingActivity.Description;
                }
            }

            // Unlike the other fields, the name's change and permission tests share one condition,
            // so the else branch also covers an unchanged name and a permitted rename.
            if (this.Name != existingActivity.Name && !existingActivity.RequestorCanUpdateName)
            {
                if (this.RequestorCanUpdateName != existingActivity.RequestorCanUpdateName)
                {
                    throw new LocalizableException(ResourceConstants.ErrorCompareDoesNotPass, exceptionMessage);
                }

                this.Name = existingActivity.Name;
            }
            else
            {
                // A blank name is rejected only when the name is kept as sent. A name copied back
                // from the stored activity is not rechecked here.
                if (StringUtils.IsNullOrWhiteSpace(this.Name))
                {
                    throw new LocalizableException(ResourceConstants.ActivityFieldNameNotEmpty, ResourceUtils.GetResource(ResourceConstants.ActivityFieldNameNotEmpty));
                }
            }

            // Owner identity is compared by ID, not by reference. A reverted owner takes the
            // stored User object itself.
            if (this.Owner.ID != existingActivity.Owner.ID)
            {
                if (!existingActivity.RequestorCanUpdateOwner)
                {
                    if (this.RequestorCanUpdateOwner != existingActivity.RequestorCanUpdateOwner)
                    {
                        throw new LocalizableException(ResourceConstants.ErrorCompareDoesNotPass, exceptionMessage);
                    }

                    this.Owner = existingActivity.Owner;
                }
            }
            
            // Status IDs are compared by their numeric ID, not by ElvabexID equality.
            if (this.StatusID.ID != existingActivity.StatusID.ID)
            {
                if (!existingActivity.RequestorCanUpdateStatus)
                {
                    if (this.RequestorCanUpdateStatus != existingActivity.RequestorCanUpdateStatus)
                    {
                        throw new LocalizableException(ResourceConstants.ErrorCompareDoesNotPass, exceptionMessage);
                    }

                    // This rule : can't set to completed if deliverable is incomplete and if this deliverable has required activities completed. 
                    if (existingActivity.Deliverable.WorkflowRequireActivitiesComplete && (this.StatusID.ID != existingActivity.StatusID.ID))
                    {
                        if (existingActivity.Deliverable.StatusID == new ElvabexID(1) || existingActivity.Deliverable.StatusID == new ElvabexID(7))
                        {
                            throw new LocalizableException(ResourceConstants.ErrorCompareDoesWorkflowRequiresActivitiesCompleted);
                        }
                    }

                    // Reached only when no rule above threw; the stored status replaces the
                    // incoming one.
                    this.StatusID = existingActivity.StatusID;
                }
            }

            if (this.StatusNotes != existingActivity.StatusNotes)
            {
                if (!existingActivity.RequestorCanUpdateStatusNotes)
                {
                    if (this.RequestorCanUpdateStatusNotes != existingActivity.RequestorCanUpdateStatusNotes)
                    {
                        throw new LocalizableException(ResourceConstants.ErrorCompareDoesNotPass, exceptionMessage);
                    }

                    this.StatusNotes = existingActivity.StatusNotes;
                }
            }

            if (this.Function.ID.ID != existingActivity.Function.ID.ID)
            {
                if (!existingActivity.RequestorCanUpdateFunction)
                {
                    if (this.RequestorCanUpdateFunction != existingActivity.RequestorCanUpdateFunction)
                    {
                        // This check uses its own resource key but still carries the generic
                        // compare message built at the top.
                        throw new LocalizableException(ResourceConstants.ErrorCompareNotAllowedToUpdateFunction, exceptionMessage);
                    }
                    else
                    {
                        this.Function = existingActivity.Function;
                    }
                }
            }

            // A workflow change never throws. If the stored state does not permit it, the stored
            // workflow ID is restored.
            if (this.WorkflowID != existingActivity.WorkflowID)
            {
                // Every argument comes from the stored activity, its project and its deliverable,
                // never from the incoming instance.
                if (!ProjectSecurity.RequestorCanUpdateProjectActivityWorkflowTemplate(existingActivity.Project.IsClosed, existingActivity.IsStageLocked, existingActivity.HasPMWorkflow, existingActivity.Project.RequestorHasCanManage, existingActivity.Project.RequestorIsTeamLeader, existingActivity.Deliverable.RequestorIsOwner, existingActivity.Deliverable.WorkflowStatus, existingActivity.RequestorIsOwner, existingActivity.WorkflowStatus))
                {
                    this.WorkflowID = existingActivity.WorkflowID;
                }
            }

            // Reaching here means every denied change was either rejected by an exception or
            // reverted in place. Callers should save this instance, not the incoming data as first
            // received.
            return true;
        }

        /// <summary>
        /// Gets or sets the Activity/Task deadline
        /// </summary>
        [DataMember]
        public DateTime? Deadline { get; set; }

        /// <summary>
        /// Gets or sets the calculated deadline.
        /// </summary>
        /// <value>The calculated deadline.</value>
        [DataMember]
        public CalculatedDate CalculatedDeadline { get; set; }

        /// <summary>
        /// Gets or sets the deliverable.
        /// </summary>
        /// <value>The deliverable.</value>
        [DataMember]
        public ProjectDeliverable Deliverable { get; set; }

        /// <summary>
        /// Gets or sets the function.
        /// </summary>
        /// <value>The function.</value>
        [DataMember]
        public Function Function { get; set; }

        /// <summary>
        /// Gets or sets the functional areas.
        /// </summary>
        /// <value>The functional areas.</value>
        [DataMember]
        public List<FunctionalArea> FunctionalAreas { get; set; }

        /// <summary>
        /// Gets or sets the functions.
        /// </summary>
        /// <value>The functions.</value>
        [DataMember]
        public List<Function> Functions { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this activity is ad hoc.
        /// </summary>
        [DataMember]
        public bool IsAdHoc { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is collaborative.
        /// </summary>
        /// <value><c>true</c> if this instance is collaborative; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsCollaborative { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is an WebDoc
        /// </summary>
        /// <value><c>true</c> if this instance is a WebDoc; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool IsWebDoc { get; set; }

        /// <summary>
        /// Gets or sets the user modifying the owner.
        /// </summary>
        /// <value>The owner modified by.</value>
        [DataMember]
        public User OwnerModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the date the owner was modified on.
        /// </summary>
        /// <value>The owner modified on.</value>
        [DataMember]
        public DateTime? OwnerModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the finish date
        /// </summary>
        [DataMember]
        public DateTime? FinishDate { get; set; }

        /// <summary>
        /// Gets or sets the process assistant URL
        /// </summary>
        [DataMember]
        public string ProcessAssistanceUrl { get; set; }

        /// <summary>
        /// Gets or sets list of the quickgrids
        /// </summary>
        [DataMember]
        [FieldCodeList()]
        public List<QuickGrid> QuickGrids { get; set; }

        /// <summary>
        /// Gets a value indicating whether the Requestor has can delete activities permission.
        /// </summary>
        /// <value><c>true</c> if [requestor can delete]; otherwise, <c>false</c>.</value>
        public bool RequestorCanDelete
        {
            get
            {
                // A new or unsaved activity can never be deleted.
                if (this.ID.IsNewOrEmpty)
                {
                    return false;
                }

                // This is an unassigned activity and the user is the deliverable's owner
                bool requestorIsDeliverableAndProjectTeamLeader = this.Owner.ID.IsNewOrEmpty && this.Deliverable.Owner.ID.IsNewOrEmpty && this.Deliverable.Project.TeamLeader.ID.IsNewOrEmpty;

                // This is the activity's, deliverable and project's owner or the deliverable's owner chain project's owner.
                // We need to check if the user is the project team leader for unassigned activities.
                bool requestorIsActivityOwner = (this.Deliverable.RequestorIsOwner || this.Project.RequestorIsOwner) && this.Project.RequestorIsTeamMember ||
                                    (requestorIsDeliverableAndProjectTeamLeader && this.Project.RequestorHasCanManage);

                // A null AllowProjectOwnerToDeleteActivities counts as false, so owners may delete
                // only when the deliverable sets it to true.
                bool requestorIsActivityOwnerAndCanDelete = this.Deliverable.AllowProjectOwnerToDeleteActivities != null && this.Deliverable.AllowProjectOwnerToDeleteActivities.Value && requestorIsActivityOwner;

                // An active deliverable workflow takes precedence. The requestor must be able to
                // contribute to it, even with the project-wide delete right.
                if (!this.RequestorCanReadOnly && this.Deliverable.IsWorkflowActive)
                {
                    return this.Deliverable.Workflow.RequestorCanContributeForWorkflow && (requestorIsActivityOwnerAndCanDelete || this.Project.RequestorHasCanDeleteActivities);
                }
                else if (!this.RequestorCanReadOnly && this.Deliverable.StatusID.ID != 1)
                {
                    return requestorIsActivityOwnerAndCanDelete || this.Project.RequestorHasCanDeleteActivities;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [requestor can read only].
        /// </summary>
        /// <value><c>true</c> if [requestor can read only]; otherwise, <c>false</c>.</value>
        public bool RequestorCanReadOnly
        {
            get
            {
                // A closed project or locked stage makes every requestor read-only, including
                // managers.
                if (this.Project.IsClosed || this.IsStageLocked)
                {
                    return true;
                }

                // Outsiders to the project, meaning no team membership and no manage right, may
                // still write only by contributing to an active deliverable or activity workflow.
                if (!this.Project.RequestorIsTeamMember && !this.Project.RequestorHasCanManage)
                {
                    if (!(this.Deliverable.IsWorkflowActive && this.Deliverable.Workflow.RequestorCanContributeForWorkflow) && !(this.IsWorkflowActive && this.Workflow.RequestorCanContributeForWorkflow))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [requestor can contribute for collaborative].
        /// </summary>
        /// <value><c>true</c> if [requestor can contrbute for collaborative]; otherwise, <c>false</c>.</value>
        public bool RequestorCanUpdateAllowSharedOwnership
        {
            get
            {
                // Shared-ownership changes also need the collaborative setting. Owners must be
                // team members, while managers need only the manage right.
                return !this.RequestorCanReadOnly && this.AllowCollaborative && ((this.Deliverable.RequestorIsOwner || this.Project.RequestorIsOwner) && this.Project.RequestorIsTeamMember || this.Project.RequestorHasCanManage);
            }
        }

        /// <summary>
        /// Gets a value indicating whether Requestor can update the Deadline
        /// </summary>
        public bool RequestorCanUpdateDeadline
        {
            get
            {
                // The setting counts as on when it reads "1" or "true" in any case.
                bool allowOwnerToSetDeadline = (Settings.Current[SettingConstants.AllowOwnerToSetDeadline].ToString() == "1") || (Settings.Current[SettingConstants.AllowOwnerToSetDeadline].ToString().ToLower() == "true");

                // Because && binds tighter than ||, the explicit-owner clause is evaluated outside
                // the read-only test.
                return !this.RequestorCanReadOnly &&
                    ((this.Deliverable.RequestorIsOwner || this.Project.RequestorIsOwner) &&
                    this.Project.RequestorIsTeamMember ||
                    this.Project.RequestorHasCanManage) ||
                    (allowOwnerToSetDeadline && this.RequestorIsExplicitOwner && this.Project.RequestorIsTeamMember);   // Explicit owner must be a project team member
            }
        }

        /// <summary>
        /// Gets a value indicating whether user can update extended fields.
        /// </summary>
        /// <value><c>true</c> if [user can upate extended fields]; otherwise, <c>false</c>.</value>
        public bool RequestorCanUpdateExtendedFields
        {
            get
            {
                return this.RequestorCanUpdateName;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether [requestor can update the metric filterings]
        /// </summary>
        public bool RequestorCanUpdateMatrixMetricFilters
        {
            get
            {
                return !this.RequestorCanReadOnly &&
                    ((this.Deliverable.RequestorIsOwner || this.Project.RequestorIsOwner) &&
                    this.Project.RequestorIsTeamMember ||
                    this.Project.RequestorHasCanManage);
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether [Requestor can update owner].
        /// </summary>
        /// <value><c>true</c> if [requestor can update owner]; otherwise, <c>false</c>.</value>
        public bool RequestorCanUpdateOwner
        {
            get
            {
                // In a collaborative activity, an unrestricted team member may reassign it when
                // they already own it or when it has no owner.
                return !this.RequestorCanReadOnly && (((this.Deliverable.RequestorIsOwner || this.Project.RequestorIsOwner) &&
                    this.Project.RequestorIsTeamMember) || this.Project.RequestorHasCanManage || (this.AllowCollaborative &&
                    this.IsCollaborative && ((this.RequestorIsExplicitOwner && this.Project.RequestorIsTeamMember && !this.Project.RequestorIsRestrictedTeamMember) || (this.Project.RequestorIsTeamMember && !this.Project.RequestorIsRestrictedTeamMember && this.Owner.ID.IsNewOrEmpty))));
            }
        }

        /// <summary>
        /// Gets a value indicating whether requestor can update activity quickgrids.
        /// </summary>
        public bool RequestorCanUpdateQuickGrids
        {
            get
            {
                // Quick grid rights follow the status notes rights exactly.
                return this.RequestorCanUpdateStatusNotes;
            }
        }

        /// <summary>
        /// Gets a value indicating whether Requestor can update the StartDate
        /// </summary>
        public bool RequestorCanUpdateStartDate
        {
            get
            {
                // Same setting rule as the deadline: "1" or "true" in any case.
                bool allowOwnerToSetStartDate = (Settings.Current[SettingConstants.AllowOwnerToSetStartDate].ToString() == "1") || (Settings.Current[SettingConstants.AllowOwnerToSetStartDate].ToString().ToLower() == "true");

                // As with the deadline, the explicit-owner clause sits outside the read-only test.
                return !this.RequestorCanReadOnly &&
                    ((this.Deliverable.RequestorIsOwner || this.Project.RequestorIsOwner) &&
                    this.Project.RequestorIsTeamMember ||
                    this.Project.RequestorHasCanManage) ||
                    (allowOwnerToSetStartDate && this.RequestorIsExplicitOwner && this.Project.RequestorIsTeamMember); // Explicit owner must be a project team member
            }
        }

        /// <summary>
        /// Gets a value indicating whether requestor can update the activity's Status.
        /// </summary>
        public bool RequestorCanUpdateStatus
        {
            get
            {
                // With the new change for requiring activities to be complete before a deliverable is complete, this activity cannot be changed to complete status.
                if (this.Deliverable.WorkflowRequireActivitiesComplete)
                {
                    // While the deliverable requires activities complete and has status 1 or 7, no
                    // one may change this status, managers included.
                    if (this.Deliverable.StatusID == new ElvabexID(1) || this.Deliverable.StatusID == new ElvabexID(7))
                    {
                        return false;
                    }
                }

                return this.RequestorCanUpdateName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether requestor can update the activity's Status notes.
        /// </summary>
        public bool RequestorCanUpdateStatusNotes
        {
            get
            {
                // Status notes also open to contributors of an active activity workflow, which the
                // name rules do not include.
                return !this.RequestorCanReadOnly && ((this.RequestorIsOwner && this.Project.RequestorIsTeamMember) || this.Project.RequestorHasCanManage || (this.Deliverable.IsWorkflowActive && this.Deliverable.Workflow.RequestorCanContributeForWorkflow) || (this.IsWorkflowActive && this.Workflow.RequestorCanContributeForWorkflow));
            }
        }

        /// <summary>
        /// Gets a value indicating whether Requestor can update ProjectActivity Description
        /// </summary>
        public bool RequestorCanUpdateDescription
        {
            get
            {
                return this.RequestorCanUpdateName;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether requestor can update ProjectActivity name .
        /// </summary>
        public bool RequestorCanUpdateName
        {
            get
            {
                // Name, description, extended fields and, outside the status 1 or 7 case, status
                // all share this rule.
                return !this.RequestorCanReadOnly && (this.RequestorIsOwner && this.Project.RequestorIsTeamMember || this.Project.RequestorHasCanManage || (this.Deliverable.IsWorkflowActive && this.Deliverable.Workflow.RequestorCanContributeForWorkflow));
            }
        }

        /// <summary>
        /// Gets a value indicating whether [Requestor can update function].
        /// </summary>
        /// <value><c>true</c> if [requestor can update function]; otherwise, <c>false</c>.</value>
        public bool RequestorCanUpdateFunction
        {
            get
            {
                // Same setting rule as the deadline: "1" or "true" in any case.
                var allowOwnerToSetFunction = (Settings.Current[SettingConstants.AllowOwnerToSetFunction].ToString() == "1") || (Settings.Current[SettingConstants.AllowOwnerToSetFunction].ToString().ToLower() == "true");

                return !this.RequestorCanReadOnly &&
                    ((this.Deliverable.RequestorIsOwner || this.Project.RequestorIsOwner) &&
                    this.Project.RequestorIsTeamMember ||
                    this.Project.RequestorHasCanManage) ||
                    (allowOwnerToSetFunction && this.RequestorIsExplicitOwner && this.Project.RequestorIsTeamMember);   // Explicit owner must be a project team member
            }
        }

        /// <summary>
        /// Determine if the Requestor is the Assignment owner
        /// </summary>
        /// <value><c>true</c> if [Requestor is assignment owner]; otherwise, <c>false</c>.</value>
        public bool RequestorIsExplicitOwner
        {
            get
            {
                // This compares the requestor with the assigned owner ID only, with no deliverable
                // fallback.
                return this.RequestorID == this.Owner.ID;
            }
        }

        /// <summary>
        /// Determine if the Requestor is the Task owner
        /// </summary>
        /// <value><c>true</c> if [Requestor is task owner]; otherwise, <c>false</c>.</value>
        public bool RequestorIsOwner
        {
            get
            {
                if (this.RequestorIsExplicitOwner)
                {
                    return true;
                }

                // An unassigned activity is treated as owned by its deliverable's owner.
                if (this.Owner.ID.IsNewOrEmpty && this.Deliverable.RequestorIsOwner)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets or sets the calculated start date.
        /// </summary>
        /// <value>The calculated start date.</value>
        [DataMember]
        public CalculatedDate CalculatedStartDate { get; set; }

        /// <summary>
        /// Gets or sets the task status ID
        /// </summary>
        [DataMember]
        public ElvabexID StatusID { get; set; }

        /// <summary>
        /// Gets or sets the user who last modified the status.
        /// </summary>
        /// <value>The status modified by.</value>
        [DataMember]
        public User StatusModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the date the status was last modified on.
        /// </summary>
        /// <value>The status modified on.</value>
        [DataMember]
        public DateTime? StatusModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the Activity Status notes
        /// </summary>
        [DataMember]
        public string StatusNotes { get; set; }

        /// <summary>
        /// Gets or sets the system name of the activity
        /// </summary>
        [DataMember]
        public string SystemName { get; set; }

        /// <summary>
        /// Gets or sets the template.
        /// </summary>
        /// <value>The template.</value>
        [DataMember]
        public Template Template { get; set; }

        /// <summary>
        /// Validates the incoming activity data using the espectations of a "Create" function.
        /// </summary>
        /// <param name="existingDeliverable">The deliverable this activity belongs to.</param>
        /// <returns>true if everything is valid; otherwise a localizable exception will be thrown.</returns>
        /// <exception cref="Global.Utilities.Exceptions.LocalizableException">Thrown if deliverable or activity access due to workflow validation fails.</exception>
        public bool ValidateForCreate(ProjectDeliverable existingDeliverable)
        {
            // Checks run in a fixed order: closed project, locked stage, blank name, then add
            // permission. The first failure decides the exception.
            if (existingDeliverable.Project.IsClosed)
            {
                throw new LocalizableException(ResourceConstants.ErrorProjectIsClosed, ResourceUtils.GetResource(ResourceConstants.ErrorProjectIsClosed));
            }
            else if (existingDeliverable.IsStageLocked)
            {
                throw new LocalizableException(ResourceConstants.ErrorIsStageLocked, ResourceUtils.GetResource(ResourceConstants.ErrorIsStageLocked));
            }

            // A null, empty or whitespace-only name is rejected before any permission is checked.
            if (string.IsNullOrEmpty(this.Name) || StringUtils.IsNullOrWhiteSpace(this.Name))
            {
                throw new LocalizableException(ResourceConstants.ActivityFieldNameNotEmpty, ResourceUtils.GetResource(ResourceConstants.ActivityFieldNameNotEmpty));
            }

            if (!existingDeliverable.RequestorCanAddNewActivity)
            {
                throw new LocalizableException(ResourceConstants.ErrorAddActivityNotAllowed, ResourceUtils.GetResource(ResourceConstants.ErrorAddActivityNotAllowed));
            }

            return true;
        }

        /// <summary>
        /// Gets or sets the element that links an WebDoc to Activities
        /// </summary>
        /// <value>The element that links an WebDoc to Activities.</value>
        [DataMember]
        public WebDoc WebDoc { get; set; }

        /// <summary>
        /// Gets a value indicating whether the requestor is an owner of the activity's workflow.
        /// </summary>
        [DataMember]
        public override bool IsWorkflowOwner
        {
            get
            {
                // Because && binds tighter than ||, this reads as "(not task owner and not project
                // owner) or not a team member".
                if (!this.RequestorIsOwner && !this.Project.RequestorIsOwner || !this.Project.RequestorIsTeamMember)
                {
                    // Managers and deliverable owners pass. Others qualify only through
                    // deliverable workflow status 1 and the right to contribute to it.
                    if (!this.Project.RequestorHasCanManage && !this.Deliverable.RequestorIsOwner)
                    {
                        return this.Deliverable.WorkflowStatus == 1 && this.Deliverable.Workflow.RequestorCanContributeForWorkflow;
                    }
                }

                return true;
            }
        }

        public bool IsWorkflowComplete
        {
            get
            {
                // Complete only when a workflow exists and its status is 3.
                return this.HasWorkflow && this.WorkflowStatus == 3;
            }
        }

        // Indicate if the activity comes from a PM Governance workflow, when true, do not allow renaming, deleting, nor reassigning 
        [DataMember]
        public bool HasPMWorkflow { get; set; }

        // Indicate if the activity comes from a PM Governance workflow, when true, do not allow relating new documents
        [DataMember]
        public bool PMHideRelatedDocuments { get; set; }

        // The stage name this activity belongs 
        [DataMember]
        public string StageName { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the gate.
        /// </summary>
        /// <value>The name of the gate.</value>
        [DataMember]
        public string GateName { get; set; }

        /// <summary>
        /// Gets or sets the templafte source id for documents plugged in from library.
        /// </summary>
        /// <value>the templafte source id for externals.</value>
        [DataMember]
        public int TemplateSource { get; set; }

        /// <summary>
        /// Gets or sets the templafte source type for documents plugged in from library.
        /// </summary>
        /// <value>The templafte source type for externals.</value>
        [DataMember]
        public int TemplateSourceType { get; set; }

        /// <summary>
        /// Gets or sets value for "Retain Last Opened Instance" toggle. Used by library externals.
        /// </summary>
        /// <value>Value for "Retain Last Instance" toggle.</value>
        [DataMember]
        public bool UsePublished { get; set; }

        /// <summary>
        /// Gets or sets value for "Can Publish" toggle. Used by library externals.
        /// </summary>
        /// <value>Value for "Can Publish" toggle.</value>
        [DataMember]
        public bool CanPublish { get; set; }
    }
}
