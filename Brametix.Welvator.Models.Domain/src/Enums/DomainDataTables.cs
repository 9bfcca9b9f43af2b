using Brametix.Welvator.Models.Domain.Attributes;

namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// A simple enum for defining known data tables residing in the Welvator database.
    /// </summary>
    public enum DomainDataTables
    {
        /// <summary>
        /// No explicit values are given, so the position of each member is its value.
        /// </summary>
        GatesDecision, // A simple enum table containing a description of "go/kill/recycle/etc"
        OptimizerAvailabilityTypes, // A simple enum table containing a description of availabilitytypes available in the portfolio
        ProcessEntity,
        ProjectLinkDependencies,
        RelativeDateTypes,
        AssignmentStatuses,
        /// <summary>
        /// SortOrder in this table distinguishes the selections used for Planning.
        /// </summary>
        MetricDataTypes, // SortOrder is used to distinguish Planning selections
        ImageTypes, // IDs used in images table.
        /// <summary>
        /// This member names the stored procedure that loads its table.
        /// </summary>
        [DbProcedure(Name = "ATT_GetDomainTimesheetProjectAvailabilityTypes")]
        TimesheetAvailability,
        [DbProcedure(Name = "ATT_GetDomainTimesheetStatuses")]
        TimesheetStatuses,
    }
}
