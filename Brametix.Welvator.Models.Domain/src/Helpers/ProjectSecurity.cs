namespace Brametix.Welvator.Models.Domain.Helpers
{
    using System.Threading;

    using Brametix.Welvator.Models.Domain.Entities.Legacy;
    using Brametix.Welvator.Models.Domain.Entities.Projects;
    using Brametix.Welvator.Models.Domain.Entities.Workflows;
    using Brametix.Global.Utilities.Configuration.Settings.Web;
    using Brametix.Global.Utilities.IDs;
    using Brametix.Global.Utilities.Security;
    using Project = Brametix.Welvator.Models.Domain.Entities.Projects.Project;

    /// <summary>
    /// Permission checks that should really be on the <see cref="Project"/> class. If this code is migrated to a different domain model, the methods on this class 
    /// should be rolled into the model.
    /// </summary>
    public static class ProjectSecurity
    {
        #region Methods

        /// <summary>
        /// Identifies if the requestor has permission to modify the members of the team.
        /// </summary>
        /// <param name="project">The target <see cref="Project"/> object.</param>
        /// <param name="userCanEditProjectTeam">The returned configuration setting. <b>Project.EditTeam</b></param>
        /// <param name="classType">The project type.</param>
        /// <returns>True, if requestor can modify the members of the team; otherwise false.</returns>
        public static bool RequestorCanEditProjectMembers(Project project, bool userCanEditProjectTeam, int classType)
        {
            // A closed project denies every caller, including the team leader and holders of the
            // PM role.
            if (!project.ProjectClosed)
            {
                // TeamLeaderID and TeamLeaderCanManageTeam are read with .Value, so either being
                // null throws instead of denying. The current principal's identity must be an
                // ElvabexIdentity or the cast throws.
                if ((project.TeamLeaderID.Value == ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID) && project.TeamLeaderCanManageTeam.Value)
                {
                    // The team leader needs the per-project TeamLeaderCanManageTeam flag, not the
                    // EditTeam setting.
                    return true;
                }
                else if (userCanEditProjectTeam)
                {
                    // Only consulted when the EditTeam setting is on. PM may edit any class, while
                    // IM may edit only when classType equals the risk class type.
                    return Thread.CurrentPrincipal.IsInRole("PM") || (classType == (int)ProjectClass.RiskClassType && Thread.CurrentPrincipal.IsInRole("IM"));
                }
            }

            return false;
        }

        /// <summary>
        /// Identifies if the requestor has permission to modify gate dates.
        /// </summary>
        /// <param name="project">The target <see cref="Project"/> object.</param>
        /// <param name="projectGate">The target <see cref="ProjectGate"/> object.</param>
        /// <returns>True, if requestor can modify gate dates; otherwise false.</returns>
        public static bool RequestorCanUpdateGateDate(Project project, ProjectGate projectGate)
        {
            // Gate dates stay fixed once the project is closed.
            if (!project.ProjectClosed)
            {
                // A gate stays editable until the project is more than one phase past it. For
                // example, a gate with PhaseID 2 is editable while CurrentPhase is 3 or less.
                if (project.CurrentPhase <= projectGate.PhaseID + 1)
                {
                    // The null check stops an unassigned gate owner from ever matching the
                    // requestor.
                    if (projectGate.GateOwnerID != null && projectGate.GateOwnerID == ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID)
                    {
                        return true;
                    }

                    // RequestorRights may be null, so CanManage is tested first and Manage only
                    // when rights exist.
                    if (project.CanManage || (project.RequestorRights != null && project.RequestorRights.Manage))
                    {
                        return true;
                    }

                    // The setting is unboxed with a bool cast, so a missing or non-boolean value
                    // throws rather than denying.
                    if ((bool)Settings.Current["AllowProjectOwnerToSetGateDates"]
                        && project.TeamLeaderID == ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID)
                    {
                        // A team leader allowed by the setting may change dates only on gates
                        // whose decision is RecommendedForFutureGate. Any other decision returns
                        // false here without falling through.
                        return projectGate.DecisionID == (int)ProjectGateDecision.RecommendedForFutureGate;
                    }

                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Identifies if the requestor has permission to modify gate keeper assignments.
        /// </summary>
        /// <param name="project">The target <see cref="Project"/> object.</param>
        /// <param name="projectGate">The target <see cref="ProjectGate"/> object.</param>
        /// <returns>True, if requestor can modify gate keeper assignments; otherwise false.</returns>
        public static bool RequestorCanUpdateGatekeeper(Project project, ProjectGate projectGate)
        {
            if (!project.ProjectClosed)
            {
                // Unlike gate dates, gatekeepers lock as soon as the project moves past the gate's
                // phase, with no extra phase of grace.
                if (project.CurrentPhase <= projectGate.PhaseID)
                {
                    // A null gate owner never equals a user ID, so only CanManage applies in that
                    // case.
                    return projectGate.GateOwnerID == ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID || project.CanManage;
                }
            }

            return false;
        }

        /// <summary>
        /// Identifies if the requestor has permission to modify dates.
        /// </summary>
        /// <param name="project">The target <see cref="Project"/> object.</param>
        /// <returns>True, if requestor can modify dates; otherwise false.</returns>
        public static bool RequestorCanUpdateProjectDates(Project project)
        {
            // Project dates need manage rights alone. Team leader status is not enough.
            return !project.ProjectClosed && project.CanManage;
        }

        /// <summary>
        /// Identifies if the requestor has permission to modify activity workflow action owners.
        /// </summary>
        /// <param name="project">The target <see cref="Project"/> object.</param>
        /// <param name="stage">The target <see cref="Stage"/> object.</param>
        /// <param name="deliverable">The target <see cref="ProjectDeliverable"/> object.</param>
        /// <param name="activity">The target <see cref="ProjectActivity"/> object.</param>
        /// <param name="workflowAction">The target <see cref="WorkflowAction"/> object.</param>
        /// <returns>True, if requestor can modify activity workflow action owners; otherwise false.</returns>
        public static bool RequestorCanUpdateActivityWorkflowActionOwner(Project project, Stage stage, ProjectDeliverable deliverable, ProjectActivity activity, WorkflowAction workflowAction)
        {
            // A locked stage or closed project blocks owner changes for every caller, managers
            // included.
            if (!project.ProjectClosed && !stage.IsLocked)
            {
                // Only actions that are Pending or NeedMoreInformation can be reassigned. Actions
                // in any other state return false for everyone.
                if ((workflowAction.ActionState == (int)WorkflowActionState.Pending) || (workflowAction.ActionState == (int)WorkflowActionState.NeedMoreInformation))
                {
                    // Each nested test grants access when it fails. The order runs from manager,
                    // to team leader, to deliverable owner, to contributor on an active
                    // deliverable workflow, to activity owner, to action owner.
                    if (!project.CanManage)
                    {
                        if (project.TeamLeaderID.Value != ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID)
                        {
                            if (deliverable.Owner.ID.ID != ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID)
                            {
                                // Contributors may reassign only while the deliverable workflow is
                                // Active and its template allows contribution.
                                if (!(deliverable.WorkflowStatus == (int)WorkflowStatus.Active && deliverable.Workflow.RequestorCanContributeForWorkflow))
                                {
                                    if (activity.Owner.ID.ID != ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID)
                                    {
                                        // The last resort lets the action's own owner reassign it.
                                        return workflowAction.WorkflowActionOwner.ID.ID == ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID;
                                    }
                                }
                            }
                        }
                    }

                    // Reached when any earlier role check granted access.
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Identifies if the requestor has permission to modify deliverable workflow action owners.
        /// </summary>
        /// <param name="project">The target <see cref="Project"/> object.</param>
        /// <param name="stage">The target <see cref="Stage"/> object.</param>
        /// <param name="deliverable">The target <see cref="Deliverable"/> object.</param>
        /// <param name="workflowAction">The target <see cref="WorkflowAction"/> object.</param>
        /// <returns>True, if requestor can modify deliverable workflow action owners; otherwise false.</returns>
        public static bool RequestorCanUpdateDeliverableWorkflowActionOwner(Project project, Stage stage, Deliverable deliverable, WorkflowAction workflowAction)
        {
            // Same rules as the activity version, minus the contributor and activity owner steps.
            if (!project.ProjectClosed && !stage.IsLocked)
            {
                if ((workflowAction.ActionState == (int)WorkflowActionState.Pending) || (workflowAction.ActionState == (int)WorkflowActionState.NeedMoreInformation))
                {
                    if (!project.CanManage)
                    {
                        if (project.TeamLeaderID.Value != ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID)
                        {
                            if (deliverable.Owner.ID.ID != ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID)
                            {
                                return workflowAction.WorkflowActionOwner.ID.ID == ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID;
                            }
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Identifies if the requestor has permission to modify activity status.
        /// </summary>
        /// <param name="project">The target <see cref="Project"/> object.</param>
        /// <param name="stage">The target <see cref="Stage"/> object.</param>
        /// <param name="deliverable">The target <see cref="ProjectDeliverable"/> object.</param>
        /// <param name="activity">The target <see cref="ProjectActivity"/> object.</param>
        /// <returns>True, if requestor can modify activity status; otherwise false.</returns>
        public static bool ActivityStatusIsEditable(Project project, Stage stage, ProjectDeliverable deliverable, ProjectActivity activity)
        {
            // An active activity workflow governs the status, so no role may edit it directly.
            if (activity.Workflow != null && WorkflowSecurity.IsWorkflowActive(activity.WorkflowStatus))
            {
                return false;
            }

            // When the deliverable workflow requires activities to be complete, an active
            // deliverable workflow or StatusID 1 freezes activity status.
            if (deliverable.Workflow != null && deliverable.WorkflowRequireActivitiesComplete)
            {
                if (WorkflowSecurity.IsWorkflowActive(deliverable.WorkflowStatus) || deliverable.StatusID == (ElvabexID)1)
                {
                    return false;
                }
            }

            // If a deliverable is using either an am active workflow or the active template configured to allow collaborators to update, return true.
            if (deliverable.Workflow != null && deliverable.IsWorkflowActive && deliverable.Workflow.RequestorCanContributeForWorkflow && Thread.CurrentPrincipal.IsInRole("DR"))
            {
                return true;
            }

            // Below this point the rules follow the owner chain: manager, then team leader, then
            // deliverable owner, then activity owner.
            if (!project.ProjectClosed && !stage.IsLocked)
            {
                if (!project.CanManage)
                {
                    if (project.TeamLeaderID.Value != ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID)
                    {
                        // Here the whole ID objects are compared, unlike the .ID.ID comparisons
                        // used in the workflow action checks.
                        if (deliverable.Owner.ID != ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID)
                        {
                            return activity.Owner.ID == ((ElvabexIdentity)Thread.CurrentPrincipal.Identity).UserID.ID;
                        }
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Identifies if requestor has permission to modify project deliverable workflow template.
        /// </summary>
        /// <param name="projectClosed">If project is closed.</param>
        /// <param name="stageLocked">If stage is locked.</param>
        /// <param name="hasPMWorkflow">If project has project manager workflow.</param>
        /// <param name="hasCanManage">If user has can manage permission for project.</param>
        /// <param name="isTeamLeader">If user is team leader of project.</param>
        /// <param name="isDeliverableOwner">If user is deliverable owner.</param>
        /// <param name="workflowStatus">The deliverable workflow status.</param>
        /// <returns>True, if requestor can modify project deliverable workflow template; otherwise false.</returns>
        public static bool RequestorCanUpdateProjectDeliverableWorkflowTemplate(bool projectClosed, bool stageLocked, bool hasPMWorkflow, bool hasCanManage, bool isTeamLeader, bool isDeliverableOwner, int workflowStatus)
        {
            // Templates may change only while the stage is open, there is no PM workflow, and the
            // deliverable workflow is not Active.
            if (!projectClosed && !stageLocked && !hasPMWorkflow && workflowStatus != (int)WorkflowStatus.Active)
            {
                if (hasCanManage || isTeamLeader || isDeliverableOwner)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Identifies if requestor has permission to modify project activity workflow template.
        /// </summary>
        /// <param name="projectClosed">If project is closed.</param>
        /// <param name="stageLocked">If stage is locked.</param>
        /// <param name="hasPMWorkflow">If project has project manager workflow.</param>
        /// <param name="hasCanManage">If user has can manage permission for project.</param>
        /// <param name="isTeamLeader">If user is team leader of project.</param>
        /// <param name="isDeliverableOwner">If user is deliverable owner.</param>
        /// <param name="deliverableWorkflowStatus">The deliverable workflow status.</param>
        /// <param name="isActivityOwner">If user is activity owner.</param>
        /// <param name="workflowStatus">The activity workflow status.</param>
        /// <returns>True, if requestor can modify project activity workflow template; otherwise false.</returns>
        public static bool RequestorCanUpdateProjectActivityWorkflowTemplate(bool projectClosed, bool stageLocked, bool hasPMWorkflow, bool hasCanManage, bool isTeamLeader, bool isDeliverableOwner, int deliverableWorkflowStatus, bool isActivityOwner, int workflowStatus)
        {
            // Both the deliverable workflow and the activity workflow must be inactive, and the
            // activity owner is added to the permitted roles.
            if (!projectClosed && !stageLocked && !hasPMWorkflow && deliverableWorkflowStatus != (int)WorkflowStatus.Active && workflowStatus != (int)WorkflowStatus.Active)
            {
                if (hasCanManage || isTeamLeader || isDeliverableOwner || isActivityOwner)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}
