/*
 * Tests the rights checks of ProjectSecurity, WorkflowSecurity and FunctionsSecurity, which read
 * the requestor from Thread.CurrentPrincipal. SignIn replaces that principal with a
 * GenericPrincipal whose ElvabexIdentity carries the user ID and the given role codes. The field
 * keeps the principal found at construction, and Dispose restores it after each test. NewProject
 * builds an open or closed project in phase 2, led by Leader with team management allowed.
 */
using System;
using System.Security.Principal;
using System.Threading;

using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.Security;
using Brametix.Welvator.Models.Domain.Entities.Legacy;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Workflows;
using Brametix.Welvator.Models.Domain.Helpers;
using Xunit;
using Project = Brametix.Welvator.Models.Domain.Entities.Projects.Project;

namespace Domain.Tests
{
    /// <summary>
    /// Project, workflow and function rights for the team leader, a team member and an
    /// outsider.
    /// </summary>
    public class SecurityTests : IDisposable
    {
        /// <summary>
        /// These are distinct user IDs. Member owns the activities and actions below, and Outsider
        /// has no link to the project.
        /// </summary>
        private const int Leader = 10, Member = 20, Outsider = 30;
        private readonly IPrincipal _saved = Thread.CurrentPrincipal;

        public void Dispose()
        {
            Thread.CurrentPrincipal = _saved;
        }

        private static void SignIn(int userId, params string[] roles)
        {
            Thread.CurrentPrincipal = new GenericPrincipal(new ElvabexIdentity("user" + userId, new ElvabexID(userId)), roles);
        }

        private static Project NewProject(bool closed)
        {
            return new Project { TeamLeaderID = Leader, TeamLeaderCanManageTeam = true, ProjectClosed = closed, CurrentPhase = 2 };
        }

        /// <summary>
        /// Leader and the owning Member may edit on an open project with no running workflow.
        /// Outsider may not, and a closed project or an active workflow blocks even the leader.
        /// </summary>
        [Theory]
        [InlineData(Leader, false, false, true)]
        [InlineData(Member, false, false, true)]
        [InlineData(Outsider, false, false, false)]
        [InlineData(Leader, true, false, false)]
        [InlineData(Leader, false, true, false)]
        public void ActivityStatusIsEditableOnlyByTheOwnerChainOfAnOpenUnlockedProject(int user, bool closed, bool workflowActive, bool expected)
        {
            SignIn(user);
            var activity = new ProjectActivity { Owner = new User(new ElvabexID(Member)) };
            if (workflowActive)
            {
                // Both the workflow and the Active status are set, so this row checks that a
                // running workflow blocks editing.
                activity.Workflow = new Workflow();
                activity.WorkflowStatus = (int)WorkflowStatus.Active;
            }

            Assert.Equal(expected, ProjectSecurity.ActivityStatusIsEditable(NewProject(closed), new Stage(), activity.Deliverable, activity));
        }

        [Fact]
        public void TeamEditingNeedsLeaderRightsOrTheRoleForTheClass()
        {
            SignIn(Leader);
            // Leader may edit the members of an open project but not those of a closed one.
            Assert.True(ProjectSecurity.RequestorCanEditProjectMembers(NewProject(false), false, 0));
            Assert.False(ProjectSecurity.RequestorCanEditProjectMembers(NewProject(true), true, 0));

            // An outsider with the IM role passes only when the flag is true and the class is
            // RiskClassType; dropping either condition fails.
            SignIn(Outsider, "IM");
            Assert.True(ProjectSecurity.RequestorCanEditProjectMembers(NewProject(false), true, (int)ProjectClass.RiskClassType));
            Assert.False(ProjectSecurity.RequestorCanEditProjectMembers(NewProject(false), true, 0));
            Assert.False(ProjectSecurity.RequestorCanEditProjectMembers(NewProject(false), false, (int)ProjectClass.RiskClassType));
        }

        [Fact]
        public void LeaderMovesGateDatesOnlyOfGatesRecommendedForLater()
        {
            SignIn(Leader);
            var recommended = new ProjectGate { PhaseID = 1, DecisionID = (int)ProjectGateDecision.RecommendedForFutureGate };
            var decided = new ProjectGate { PhaseID = 1, DecisionID = (int)GateDecision.Go };
            var past = new ProjectGate { PhaseID = 0, DecisionID = (int)ProjectGateDecision.RecommendedForFutureGate };

            // For the leader, only the phase 1 gate that is still recommended for a future gate
            // may move; a decided gate or a phase 0 gate may not.
            Assert.True(ProjectSecurity.RequestorCanUpdateGateDate(NewProject(false), recommended));
            Assert.False(ProjectSecurity.RequestorCanUpdateGateDate(NewProject(false), decided));
            Assert.False(ProjectSecurity.RequestorCanUpdateGateDate(NewProject(false), past));

            SignIn(Member);
            // As owner of the decided gate, Member may move its date on an open project but not on
            // a closed one.
            decided.GateOwnerID = Member;
            Assert.True(ProjectSecurity.RequestorCanUpdateGateDate(NewProject(false), decided));
            Assert.False(ProjectSecurity.RequestorCanUpdateGateDate(NewProject(true), decided));
        }

        [Fact]
        public void OnlyOpenWorkflowActionsChangeOwner()
        {
            var deliverable = new Deliverable { Owner = new User(new ElvabexID(Leader)) };
            var action = new WorkflowAction { WorkflowActionOwner = new User(new ElvabexID(Member)), ActionState = (int)WorkflowActionState.Pending };

            // The pending action's owner may change its owner, and an outsider may not. The
            // leader, who owns the deliverable, is refused on a locked stage and on an approved
            // action.
            SignIn(Member);
            Assert.True(ProjectSecurity.RequestorCanUpdateDeliverableWorkflowActionOwner(NewProject(false), new Stage(), deliverable, action));
            SignIn(Outsider);
            Assert.False(ProjectSecurity.RequestorCanUpdateDeliverableWorkflowActionOwner(NewProject(false), new Stage(), deliverable, action));
            SignIn(Leader);
            Assert.False(ProjectSecurity.RequestorCanUpdateDeliverableWorkflowActionOwner(NewProject(false), new Stage { IsLocked = true }, deliverable, action));
            action.ActionState = (int)WorkflowAction.StateFlags.Approved;
            Assert.False(ProjectSecurity.RequestorCanUpdateDeliverableWorkflowActionOwner(NewProject(false), new Stage(), deliverable, action));
        }

        [Fact]
        public void WorkflowTemplatesChangeOnlyWhileNoWorkflowRuns()
        {
            Assert.True(WorkflowSecurity.IsWorkflowActive((int)WorkflowStatus.Active));
            // With every flag false except the sixth, and status 0, the template may change. With
            // flags four and five set and status Active it may not, and the activity template in
            // the next case may not either.
            Assert.True(ProjectSecurity.RequestorCanUpdateProjectDeliverableWorkflowTemplate(false, false, false, false, false, true, 0));
            Assert.False(ProjectSecurity.RequestorCanUpdateProjectDeliverableWorkflowTemplate(false, false, false, true, true, true, (int)WorkflowStatus.Active));
            Assert.False(ProjectSecurity.RequestorCanUpdateProjectActivityWorkflowTemplate(false, false, true, true, true, true, 0, true, 0));
        }

        [Theory]
        [InlineData("AD", true, true)]
        [InlineData("PD", true, false)]
        [InlineData("TM", false, false)]
        public void FunctionRightsFollowTheRoles(string role, bool canEdit, bool canChangeUsers)
        {
            // AD may add functions, delete functional areas and change function users; PD may do
            // the first two, and TM may do none.
            SignIn(Member, role);
            Assert.Equal(canEdit, FunctionsSecurity.RequestorCanAddFunction());
            Assert.Equal(canEdit, FunctionsSecurity.RequestorCanDeleteFunctionalArea());
            Assert.Equal(canChangeUsers, FunctionsSecurity.RequestorCanUpdateFunctionUsers());
        }
    }
}
