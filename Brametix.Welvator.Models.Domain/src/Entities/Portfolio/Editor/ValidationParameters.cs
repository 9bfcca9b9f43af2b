/*
 * Bundles an optional portfolio project ID, a list of project IDs and the ValidationType to apply.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Enums.Portfolio;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class ValidationParameters
    {
        public int? PortfolioProjectID { get; set; }

        /// <summary>
        /// ProjectIDs starts null.
        /// </summary>
        public List<Int32> ProjectIDs { get; set; }

        public ValidationType ValidationType { get; set; }
    }
}
