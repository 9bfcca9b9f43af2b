/*
 * Carries the details of one custom editor event: the event kind, its scenario and the projects,
 * project link, metrics, phases and pools it touches.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Enums.Portfolio;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    public class CustomEventDetail
    {
        #region Properties

        public Enums.Portfolio.CustomEvent Event { get; set; }
        /// <summary>
        /// Non-nullable, so an unset scenario reads as 0 rather than null.
        /// </summary>
        public int ScenarioID { get; set; }
        public int? ProjectID { get; set; }
        /// <summary>
        /// Every list starts as null, not empty.
        /// </summary>
        public List<int> ProjectIDs { get; set; }
        public int? ProjectLinkID { get; set; }
        public CustomEventProjectAction? ProjectAction { get; set; }
        public List<int> MetricIds { get; set; }
        public List<string> MetricSystemNames { get; set; }
        public List<int> PhaseIDs { get; set; }
        public List<int> PoolIDs { get; set; }

        #endregion
    }
}
