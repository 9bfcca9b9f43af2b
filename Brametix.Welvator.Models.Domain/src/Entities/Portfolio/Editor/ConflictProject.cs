namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    using System;
    using System.Collections.Generic;

    using Brametix.Welvator.Models.Domain.Entities.Matrices;
    using Brametix.Welvator.Models.Domain.Entities.Projects;

    /// <summary>
    ///   Data transfer class for portfolio project shift message and conflicts.
    /// </summary>
    [Serializable]
    public class ConflictProject : Project
    {
        /// <summary>
        ///   Constructor for creating an instance.
        /// </summary>
        public ConflictProject()
        {
            // The base Project constructor runs first, so Metrics and the other collections
            // already exist. These defaults make a new instance manageable, mergeable and
            // team-valid until the checks clear them.
            CanManage = true;
            CanMergeMatrix = true;
            IsPresetTeamValid = true;
        }

        /// <summary>
        ///   Name of the access group assigned for security.
        /// </summary>
        public string AccessGroupName { get; set; }

        /// <summary>
        ///   Name of the class grouping.
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        ///   Project Close Note.
        /// </summary>
        public string CloseNote { get; set; }

        /// <summary>
        ///   Indicates if the project is being forced into the optimization.
        /// </summary>
        public bool ForceInOptimization { get; set; }

        /// <summary>
        ///   Gate decision conditions text string.
        /// </summary>
        public string GateConditions { get; set; }

        /// <summary>
        ///   Gate note text string.
        /// </summary>
        public string GateNote { get; set; }

        /// <summary>
        ///   Indicates if the current project preset team members are valid.
        /// </summary>
        public bool IsPresetTeamValid { get; set; }

        /// <summary>
        ///   Original project gate decision label.
        /// </summary>
        public string OriginalGateDecision { get; set; }

        /// <summary>
        ///   The display name of the parent access group assigned for security.
        /// </summary>
        public string ParentAccessGroupName { get; set; }

        /// <summary>
        ///   Gets collection of the pool names.
        /// </summary>
        public List<string> PoolNames { get; set; }

        /// <summary>
        ///   Previous gate decision conditions text string.
        /// </summary>
        public string PreviousGateConditions { get; set; }

        /// <summary>
        ///   Previous project gate decision label.
        /// </summary>
        public string PreviousGateDecision { get; set; }

        /// <summary>
        ///   Welvator project details.
        /// </summary>
        public ProjectDetail ProjectDetail { get; set; }

        /// <summary>
        ///   Welvator collection of project gates.
        /// </summary>
        public List<ProjectGate> ProjectGates { get; set; }

        /// <summary>
        ///   Welvator collection of project link requests.
        /// </summary>
        public List<ProjectLink> ProjectLinks { get; set; }

        /// <summary>
        ///   Name of the project reason.
        /// </summary>
        public string ReasonName { get; set; }

        /// <summary>
        ///   Status Note.
        /// </summary>
        public string StatusNote { get; set; }

        /// <summary>
        /// Whether Project is Planned or not
        /// </summary>
        public bool Included { get; set; }

        /// <summary>
        ///   Messages pertaining to project shift.
        /// </summary>
        public List<string> Messages { get; set; }

        /// <summary>
        /// Gets or sets the matrices
        /// </summary>
        /// <value>
        /// A List of Matrices.
        /// </value>
        public List<Matrix> Matrices { get; set; }
        /// <summary>
        /// Determines whether this instance can be committed or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can be committed; otherwise, <c>false</c>.
        /// </value>
        public bool CanCommit
        {
            get
            {
                // Commit requires a manageable, open project with no metrics, no matrices and no
                // messages. A null Matrices or Messages list counts as empty. Metrics is read
                // without a null check.
                return this.CanManage && !this.ProjectClosed && this.Metrics.Count == 0 && (this.Matrices == null || this.Matrices.Count == 0) && (this.Messages == null || this.Messages.Count == 0);
            }
        }
        /// <summary>
        /// Determines whether this instance can continue or not.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can continue; otherwise, <c>false</c>.
        /// </value>
        public bool CanContinue
        {
            get
            {
                // Only messages block continuing. Errors in metrics or matrices do not.
                return (this.Messages == null || this.Messages.Count == 0);
            }
        }
        /// <summary>
        /// Determines whether this instance has errors.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has errors; otherwise, <c>false</c>.
        /// </value>
        public bool HasErrors
        {
            get
            {
                // True when any single blocking condition holds, including an invalid preset team.
                return !this.CanManage || this.ProjectClosed || !this.IsPresetTeamValid || this.Metrics.Count > 0 || (this.Matrices != null && this.Matrices.Count > 0) || (this.Messages != null && this.Messages.Count > 0);
            }
        }

        /// <summary>
        /// Set to true by the constructor.
        /// </summary>
        public bool CanMergeMatrix { get; set; }
    }
}
