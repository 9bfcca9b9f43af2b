/*
 * Holds a set of preferences: a list of class IDs, a list of FilterMetricValue filters, and two
 * flags for including all classes and showing inactive ones. Every property is a data member that
 * reads and writes a private field directly.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Security;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    [Serializable, DataContract]
    public class GateLineupPreferences : EntityBase
    {
        /// <summary>
        /// The class creates neither list, so both read null until assigned, and callers adding IDs
        /// or filters must assign a list first.
        /// </summary>
        private List<int> _classIDs;
        private List<FilterMetricValue> _filterMetricValues;
        private bool _includeAllClasses;
        private bool _showInactiveClasses;

        #region Constructors
        public GateLineupPreferences()
        {
        }
        #endregion

        #region Public Properties
        [DataMember()]
        public List<int> ClassIDs
        {
            get
            {
                return _classIDs;
            }
            set
            {
                _classIDs = value;
            }
        }

        [DataMember()]
        public List<FilterMetricValue> FilterMetricValues
        {
            get
            {
                return _filterMetricValues;
            }
            set
            {
                _filterMetricValues = value;
            }
        }

        /// <summary>
        /// IncludeAllClasses and ClassIDs are stored independently; the class does not clear or
        /// ignore ClassIDs when the flag is true.
        /// </summary>
        [DataMember()]
        public bool IncludeAllClasses
        {
            get
            {
                return _includeAllClasses;
            }
            set
            {
                _includeAllClasses = value;
            }
        }

        [DataMember()]
        public bool ShowInactiveClasses
        {
            get
            {
                return _showInactiveClasses;
            }
            set
            {
                _showInactiveClasses = value;
            }
        }

        #endregion
    }
}
