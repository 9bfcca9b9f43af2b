using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Metrics;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    /// <summary>
    /// Preferences for MyGates browser
    /// </summary>
    [DataContract]
    [Serializable()]
    public class MyGatesPreferences : EntityBase
    {
        /// <summary>
        /// Both lists start as null. Callers must assign them or check for null before enumerating.
        /// </summary>
        private List<int> _classIDs;
        private List<FilterMetricValue> _filterMetricValues;
        private bool _includeAllClasses;
        private bool _showInactiveClasses;
        private bool _showImages;

        /// <summary>
        /// Nothing is initialised here. The lists are null and every flag is false until set.
        /// </summary>
        public MyGatesPreferences()
        { }

        #region properties

        /// <summary>
        /// Portfolio Class IDs that we are filtering by.
        /// </summary>
        [DataMember]
        public List<int> ClassIDs
        {
            // Here class IDs are plain ints, while MyProjectPreferences uses ElvabexID. The two
            // preference types cannot share a list directly.
            get { return this._classIDs; }
            set { this._classIDs = value; }
        }

        /// <summary>
        /// Metrics that we are filtering by, and their desired values.
        /// </summary>
        [DataMember]
        public List<FilterMetricValue> FilterMetricValues
        {
            // The same list reference is kept and returned, so changes made through one holder
            // show through the other.
            get { return this._filterMetricValues; }
            set { this._filterMetricValues = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to include all classes.
        /// </summary>
        [DataMember]
        public bool IncludeAllClasses
        {
            get { return this._includeAllClasses; }
            set { this._includeAllClasses = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show inactive classes.
        /// </summary>
        [DataMember]
        public bool ShowInactiveClasses
        {
            get { return this._showInactiveClasses; }
            set { this._showInactiveClasses = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show images.
        /// </summary>
        [DataMember]
        public bool ShowImages
        {
            get { return this._showImages; }
            set { this._showImages = value; }
        }

        #endregion

    }
}
