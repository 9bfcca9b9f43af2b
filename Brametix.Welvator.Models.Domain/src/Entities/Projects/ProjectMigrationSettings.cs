/*
 * Carries the settings for migrating a project: the new project's code, name, description, group,
 * team leader, process model and dates, the migration map to use, and flags for what to keep from
 * or do to the source project. Every property is marked as a data member and holds no logic of its
 * own.
 */
using System;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Represents migration settings
    /// </summary>
    public class ProjectMigrationSettings : EntityBase
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectMigrationSettings" /> class.
        /// </summary>
        public ProjectMigrationSettings()
        {
        }
        #endregion
        #region Properties
        [DataMember]
        public string ConstructString { get; set; }
        [DataMember]
        public int AccessNodeId { get; set; }
        [DataMember]
        public string NewProjectCode { get; set; }
        [DataMember]
        public int CurrentPhaseId { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int NewProcessModelId { get; set; }
        [DataMember]
        public int NewTeamLeaderId { get; set; }
        [DataMember]
        public bool RetainTeam { get; set; }

        [DataMember]
        public int NewProjectGroup { get; set; }

        [DataMember]
        public string NewProjectDescription { get; set; }

        [DataMember]
        public string Reason { get; set; }

        [DataMember]
        public int RequestorId { get; set; }

        /// <summary>
        /// Only the start and end dates are nullable, so they can be left unset, while an unset int
        /// id here reads as zero.
        /// </summary>
        [DataMember]
        public DateTime? ProjectStartDate { get; set; }

        [DataMember]
        public DateTime? ProjectEndDate { get; set; }

        /// <summary>
        /// Holds only the map's id, not the map itself.
        /// </summary>
        [DataMember]
        public int MigrationMapId { get; set; }

        [DataMember]
        public bool CloseSourceProject { get; set; }

        [DataMember]
        public bool RetainProjectHistory { get; set; }

        [DataMember]
        public bool RetainProjectLinks { get; set; }

        [DataMember]
        public string CloseSourceProjectNote { get; set; }

        [DataMember]
        public string SecurityListValues { get; set; }
        #endregion
    }
}
