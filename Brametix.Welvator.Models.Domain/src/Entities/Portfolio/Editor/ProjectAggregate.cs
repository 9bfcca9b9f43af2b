/*
 * Carries one project's summary row for a portfolio editor: its ranks, status flags, class and
 * process type, plus a bag of display values keyed by name. The XmlInclude attributes let
 * XmlSerializer accept AggregateDetail and String instances where an object-typed value appears.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Enums.Portfolio;
using Brametix.Global.Utilities.Collections;

namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(AggregateDetail))]
    [System.Xml.Serialization.XmlInclude(typeof(String))]
    public class ProjectAggregate 
    {
        private Dictionary<string, object> _displayValues;
        
        public Dictionary<string, object> DisplayValues
        {
            get
            {
                // The dictionary is created on first read with a case-insensitive comparer, so
                // keys such as "Cost" and "COST" reach the same entry. Assigning null makes the
                // next read create a fresh empty dictionary.
                if (_displayValues == null)
                {
                    _displayValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                }
                return _displayValues;
            }
            set
            {
                // A dictionary assigned here keeps its own comparer, so case-insensitive lookup
                // holds only for the lazily created one.
                _displayValues = value;
            }
        }

        public int? ProjectID { get; set; }

        public string Name { get; set; }

        public int? Rank { get; set; }

        public int? ScenarioRank { get; set; }

        public int? OriginalSessionRank { get; set; }

        public ProjectStatus? Status { get; set; }

        public bool? IsActive { get; set; }

        public bool? IsHighlighted { get; set; }

        public int ClassID { get; set; }

        public int? ProcessTypeID { get; set; }

        public int? Cumulative { get; set; }

        public bool? HasCompleteDemands { get; set; }

        public bool? HasCurves { get; set; }

        public AggregateDetailType? DetailType { get; set; }

        public bool? HasOverbookedResource { get; set; }

        public bool? HasLinks { get; set; }

        public bool? HasProjectPause { get; set; }
        
        public bool? ForceInOptimization { get; set; }
    }
}
