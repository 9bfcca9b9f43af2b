/*
 * Records how a metric is used in a process model: milestone, required and favorite flags, plus a
 * nullable association flag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    [Serializable]
    public class ProcessModelMetric
    {
        public Int32 ProcessModelId { get; set; }

        public Int32 MetricId { get; set; }

        public Boolean IsMilestone { get; set; }

        public Boolean IsRequired { get; set; }

        public Boolean IsFavorite { get; set; }

        public bool? IsAssociated { get; set; }

        /// <summary>
        /// XmlIgnore keeps this out of XmlSerializer output, which cannot serialize Dictionary
        /// types. It starts null.
        /// </summary>
        [XmlIgnore]
        public Dictionary<string, int> PageSettings { get; set; }
    }
}
