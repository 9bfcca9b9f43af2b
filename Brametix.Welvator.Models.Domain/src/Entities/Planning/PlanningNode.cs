namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    using System;
    using System.Collections.Generic;

    using Brametix.Welvator.Models.Domain.Entities.Matrices;
    using Brametix.Welvator.Models.Domain.Entities.Projects;
    using Brametix.Global.Models.Domain.Exceptions;

    /// <summary>
    /// A node in the planning hierarchy. Most members are nullable so that partially loaded nodes
    /// can be carried; use the Ensure methods before relying on ID, Position or Type.
    /// </summary>
    public class PlanningNode
    {
        #region Public Properties

        public List<Milestone> Milestones { get; set; }

        /* 
         * Set ID as nullable so not all nodes require an ID
        */
        public int? ID { get; set; }

        public string Description { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? EventDate { get; set; }

        public int? EventId { get; set; }

        public bool? EventIsMetadata { get; set; }

        public string Thumbnail { get; set; }

        public DateTime? StartDate { get; set; }

        public string Title { get; set; }

        public Position Position { get; set; }

        public PlanningNodeType Type { get; set; }

        /// <summary>
        /// Null means the node sits at the top level. OldParentNodeID holds the prior parent, so a
        /// move can be detected by comparing the two.
        /// </summary>
        public int? ParentNodeID { get; set; }

        public int? OldParentNodeID { get; set; }

        public List<ProjectMatrix> Matrices { get; set; }

        public List<PlanningNodeMetric> Metrics { get; set; }

        public bool? AvailableToBalancer { get; set; }

        public int? TeamLeaderID { get; set; }

        public List<ProjectMember> ProjectMembers { get; set; }

        public bool? IsTeamLeader { get; set; }

        public int AccessNodeId { get; set; }

        public List<SecurityListValues> SecurityList { get; set; }

        public bool? IsTeamMember { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Verifies that node ID is set, otherwise throws exception
        /// </summary>
        public void EnsureID()
        {
            // Throws BrametixException when ID is null; returns without effect otherwise.
            if (!ID.HasValue)
            {
                throw new BrametixException("Planning node ID is not set.");
            }
        }

        /// <summary>
        /// Verifies that node position is set, otherwise throws exception
        /// </summary>
        public void EnsurePosition()
        {
            if (Position == null)
            {
                throw new BrametixException("Planning node position is not set.");
            }
        }

        /// <summary>
        /// Verifies that node type is set, otherwise throws exception
        /// </summary>
        public void EnsureType()
        {
            // Checks in two stages: a missing Type throws here, and a present Type must also carry
            // its own ID, checked by Type.EnsureID.
            if (Type == null)
            {
                throw new BrametixException("Planning node type is not set.");
            }
            else
            {
                Type.EnsureID();
            }
        }

        #endregion Public Methods
    }
}
