/*
 * Planning metric shaped for table display that adds an optional start date, a sequence of Period
 * values, a metadata flag and the planning node type to PlanningMetric.
 */
namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    using System;
    using System.Collections.Generic;

    using Brametix.Welvator.Models.Domain.Entities.Base;

    /// <summary>
    /// Description of PlanningTableMetric.
    /// </summary>
    public class PlanningTableMetric : PlanningMetric
    {
        #region Public Properties

        public DateTime? StartDate { get; set; }

        public IEnumerable<Period> Periods { get; set; }

        public bool IsMetadata { get; set; }

        public PlanningNodeType PlanningNodeType { get; set; }

        #endregion
    }
}
