/*
 * Flat record of a process class's settings: names, flags, a rank and numeric links to other
 * records. Nothing here checks that those IDs exist.
 */
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Process
{
    public class Class
    {
        public string Name { get; set; }

        /// <summary>
        /// Id is a plain int, unlike the ElvabexID used by ElvabexClass.
        /// </summary>
        public int Id { get; set; }

        public bool CanCreateInPlanning { get; set; }

        public bool IncludeInPlanning { get; set; }

        public bool Deleted { get; set; }

        public string Description { get; set; }

        public bool EnableEmailNotifications { get; set; }

        public string IconSet { get; set; }

        /// <summary>
        /// Unlike the bool Include members, this one and IncludeReportingTypeId hold a number, and
        /// they default to 0.
        /// </summary>
        public int IncludeGateLineUpTypeId { get; set; }

        public bool IncludeMyAssignments { get; set; }

        public bool IncludeMyProjects { get; set; }

        public bool IncludeOFFI { get; set; }

        public bool IncludePortfolioEditor { get; set; }

        public int IncludeReportingTypeId { get; set; }

        public bool IncludeResourceEditor { get; set; }

        public bool IsActive { get; set; }

        public bool IsPortfolio { get; set; }

        /// <summary>
        /// Nullable, so an unset link (null) stays distinct from a link to ID 0. The same holds for
        /// PhaseMatrixId and EventDateID.
        /// </summary>
        public int? PlanningProcessModelId { get; set; }

        public int? PhaseMatrixId { get; set; }

        public int ProcessTypeId { get; set; }

        public string ProcessTypeResourceKey { get; set; }

        public string ProcessTypeName { get; set; }

        public int Rank { get; set; }

        public string SystemName { get; set; }

        public string TypeColor { get; set; }

        public string TypeShape { get; set; }

        public int? EventDateID { get; set; }

        /// <summary>
        /// Has three states: null means unset, which is kept apart from an explicit true or false.
        /// </summary>
        public bool? EventIsMetadata { get; set; }

        public bool IncludeTimeTracking { get; set; }

    }
}
