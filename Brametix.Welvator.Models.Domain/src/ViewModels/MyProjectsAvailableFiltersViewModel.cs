/*
 * Carries the classes and metrics offered as filters for a project list. Both are lists that are
 * returned and replaced by reference, with no copying.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Brametix.Welvator.Models.Domain.Entities.Classes;
using Brametix.Welvator.Models.Domain.Entities.Metrics;

namespace Brametix.Welvator.Models.Domain.ViewModels
{
    /// <summary>
    /// With both attributes present, DataContractSerializer follows the DataMember properties,
    /// while field-based serializers that honour Serializable use the private field names instead.
    /// </summary>
    [Serializable]
    [DataContract]
    public class MyProjectsAvailableFiltersViewModel
    {
        private List<ElvabexClass> _elvabexClasses;
        private List<Metric> _metrics;

        /// <summary>
        /// Exposed as Classes while the field is _elvabexClasses; the member name on the wire is the
        /// property name.
        /// </summary>
        [DataMember]
        public List<ElvabexClass> Classes
        {
            get
            {
                return _elvabexClasses;
            }
            set
            {
                _elvabexClasses = value;
            }
        }

        [DataMember]
        public List<Metric> FilterMetrics
        {
            get
            {
                return _metrics;
            }
            set
            {
                _metrics = value;
            }
        }

    }
}
