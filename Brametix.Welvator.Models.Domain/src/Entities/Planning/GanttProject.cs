/*
 * Carries one project's data for a Gantt view: layout integers, dates with their display labels,
 * appearance, user permissions, team and event-date details, and status flags. It has no logic
 * beyond a constructor default and one derived date check.
 */
using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class GanttProject
    {
        /// <summary>
        /// Only Milestones is created here, so it starts empty rather than null; SecurityList,
        /// ReferenceCell and the other references stay null until a caller sets them.
        /// </summary>
        public GanttProject()
        {
            Milestones = new List<Milestone>();
        }

        // for view
        public List<Milestone> Milestones { get; set; }
        public int Id { get; set; }
        public int Left { get; set; }
        public int Width { get; set; }
        public bool ExemptFromDateCheck { get; set; }
        public int AccessNodeId { get; set; }
        public List<SecurityListValues> SecurityList { get; set; }
        public bool UserCanDelete { get; set; }
        public bool UserCanAdd { get; set; }
        public int OverFlowLeft { get; set; }
        public int OverFlowRight { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string StartDateLabel { get; set; }
        public string EndDateLabel { get; set; }
        public string Thumbnail { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public string Shape { get; set; }
        public int TypeId { get; set; }
        public PlanningCell ReferenceCell { get; set; }
        public string AdditionalClasses { get; set; }
        public int? TeamLeaderID { get; set; }
        public bool IsTeamLeader { get; set; }
        public bool IsTeamMember { get; set; }
        public string VerticalValue { get; set; }
        public bool HasChildren { get; set; }
        public bool? IsEventDateMetadata { get; set; }
        public int? EventDateId { get; set; }
        public DateTime? EventDate { get; set; }
        public bool? IsEventDateCalculated { get; set; }

        /// <summary>
        /// Worked out on each read and never stored: true only when both dates are set and the end
        /// falls before the start, so an end one day before the start gives true, while equal dates
        /// or a missing date give false.
        /// </summary>
        public bool DateMissMatch
        {
            get
            {
                return (StartDate != null && EndDate != null && EndDate < StartDate);
            }
        }

        public int ParentId { get; set; }
        public bool InTrouble { get; set; }
        public bool Warning { get; set; }
        public bool UnmetPreviousGateConditions { get; set; }
        public bool Ready { get; set; }
    }
}
