/*
 * A time span given as a count of one interval type, for example Quantity 3 of a
 * PlanningDateIntervalType.
 */
using Brametix.Welvator.Models.Domain.Entities.Planning;
using Brametix.Global.Models.Domain;
using Brametix.Global.Models.Domain.Exceptions;
using System;

namespace Brametix.Welvator.Models.Domain.Entities.Planning
{
    public class Period
    {
        #region Properties
        public PlanningDateIntervalType Type { get; set; }
        public int Quantity { get; set; }

        #endregion
    }
}
