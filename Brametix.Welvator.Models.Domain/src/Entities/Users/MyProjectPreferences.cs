using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    /// <summary>
    /// Preferences for MyProjects browser
    /// </summary>
    [DataContract]
    [Serializable()]
    public class MyProjectPreferences : EntityBase
    {
        /// <summary>
        /// The lists start as null and every flag starts as false.
        /// </summary>
        private List<ElvabexID> _classIDs;
        private List<FilterMetricValue> _filterMetricValues;
        private bool _includeDeliverables;
        private bool _showHold;
        private bool _showKill;
        private bool _showImages;
        private bool _showInactiveClasses;
        private bool _includeAllClasses;

        /// <summary>
        /// The constructor sets nothing, so a new instance hides on-hold and killed projects and
        /// leaves out deliverables until told otherwise.
        /// </summary>
        public MyProjectPreferences()
        { }

        #region properties

        /// <summary>
        /// Portfolio Class IDs that we are filtering by.
        /// </summary>
        [DataMember]
        public List<ElvabexID> ClassIDs
        {
            // These are ElvabexID values, not the int IDs used by MyGatesPreferences. The conversion
            // has to happen wherever the two meet.
            get { return this._classIDs; }
            set { this._classIDs = value; }
        }

        /// <summary>
        /// Metrics that we are filtering by, and their desired values.
        /// </summary>
        [DataMember]
        public List<FilterMetricValue> FilterMetricValues
        {
            // The list reference is stored as given and is null until assigned.
            get { return this._filterMetricValues; }
            set { this._filterMetricValues = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to include deliverables.
        /// </summary>
        [DataMember]
        public bool IncludeDeliverables
        {
            get { return this._includeDeliverables; }
            set { this._includeDeliverables = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show projects that are on hold.
        /// </summary>
        [DataMember]
        public bool ShowHold
        {
            get { return this._showHold; }
            set { this._showHold = value; }
        }

        /// <summary>
        /// Boolean indicating whether or not to show projects that are killed.
        /// </summary>
        [DataMember]
        public bool ShowKill
        {
            get { return this._showKill; }
            set { this._showKill = value; }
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
        /// Boolean indicating whether or not to include all type classes or only ordinary (true, false, respectively)
        /// </summary>
        [DataMember]
        public bool IncludeAllClasses
        {
            // When this is false, only ordinary classes are meant to be included, as the comment
            // above describes.
            get { return this._includeAllClasses; }
            set { this._includeAllClasses = value; }
        }

        #endregion

    }
}
