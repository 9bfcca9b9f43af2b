/*
 * Holds descriptive data for a single project as auto-properties: identity, access group, class,
 * process model, team leader, preset team, stage and gate text, creation data, start, end and
 * pause dates, and one free extra string. Every property is nullable or a reference type, so null
 * means a value was not supplied. There is no logic, validation or default.
 */
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class ProjectDetail
    {
        #region Properties

        public int? ID
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }

        public string Code
        {
            get; set;
        }

        public string Description
        {
            get; set;
        }

        /// <summary>
        /// Nullable bool, so there are three states: true, false and not set.
        /// </summary>
        public bool? IsInTrouble
        {
            get; set;
        }

        /// <summary>
        /// IDs and names come in pairs here and for the team leader and preset team; nothing keeps
        /// a pair in step, so changing an ID leaves the old name in place.
        /// </summary>
        public int? AccessGroupId
        {
            get; set;
        }

        public string AccessGroupName
        {
            get; set;
        }

        public int? ClassId
        {
            get; set;
        }

        public int? ProcessModelId
        {
            get; set;
        }

        public int? TeamLeaderId
        {
            get; set;
        }

        public string TeamLeaderName
        {
            get; set;
        }

        public int? PresetTeamId
        {
            get; set;
        }

        public string PresetTeamName
        {
            get; set;
        }

        public string LastGateDecision
        {
            get; set;
        }

        /// <summary>
        /// Only the phase is an ID; CurrentStage, NextGate and LastGateDecision are plain text with
        /// no link to it.
        /// </summary>
        public int? CurrentPhaseId
        {
            get; set;
        }

        public string CurrentStage
        {
            get; set;
        }

        public string NextGate
        {
            get; set;
        }

        public string Action
        {
            get; set;
        }

        public DateTime? DateCreated
        {
            get; set;
        }

        public string CreatedByName
        {
            get; set;
        }

        /// <summary>
        /// Nullable dates with no check that start precedes end.
        /// </summary>
        public DateTime? StartDate
        {
            get; set;
        }

        public DateTime? EndDate
        {
            get; set;
        }

        public DateTime? PauseStartDate
        {
            get; set;
        }

        /// <summary>
        /// No check that a pause falls between the start and end dates or that its start precedes
        /// its end.
        /// </summary>
        public DateTime? PauseEndDate
        {
            get; set;
        }

        /// <summary>
        /// A single free string; its format is not defined or parsed here.
        /// </summary>
        public string ExtraData
        {
            get; set;
        }

        #endregion
    }
}
