/*
 * Holds a serializable list of gate lineup entries plus a count; each entry describes one project
 * at a stage gate with its owner and a list of metrics. Count is stored separately and is never
 * derived from the list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels
{
    /// <summary>
    /// Only members marked DataMember take part in data contract serialization.
    /// </summary>
    [System.Serializable]
    [DataContract]
	public class GateLineupViewModel
    {
        #region Properties

        private int _count;

        /// <summary>
        /// Null until assigned, unlike each entry's metrics list.
        /// </summary>
        private List<GateLineup> _gateLineups;

        [DataMember]
        public List<GateLineup> GateLineups
        {
            get { return _gateLineups; }
            set { _gateLineups = value; }
        }

        [DataMember]
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        #endregion

        #region Constructor(s)

        public GateLineupViewModel() { }

        #endregion

        #region Subclasses

        public class GateLineup
        {
            /// <summary>
            /// Starts empty so metrics can be added without a null check; the setter can still
            /// replace it with null.
            /// </summary>
            private List<Metric> _metrics = new List<Metric>();

            public int ProjectID { get; set; }

            public string ProjectName { get; set; }

            public int ProjectTypeID { get; set; }

            public bool ProjectInTrouble { get; set; }

            public int ProjectReadyStatus { get; set; }

            public string ProjectIconSet { get; set; }

            public string StageName { get; set; }

            public string GateName { get; set; }

			/// <summary>
			/// Nullable, so an entry may have no meeting date.
			/// </summary>
			public System.DateTime? GateMeetingDate { get; set; }

            public int GateOwnerID { get; set; }

            public string GateOwnerName { get; set; }

            public string GateOwnerEmail { get; set; }

            public string GateOwnerVMA { get; set; }

            public List<Metric> Metrics { get { return _metrics; } set { _metrics = value; } }

            #region Subclasses

            public class Metric
            {
                public int ID { get; set; }

                public int DataTypeID { get; set; }

                public string SystemName { get; set; }

                /// <summary>
                /// Typed as object, so any kind of value can be held.
                /// </summary>
                public object Value { get; set; }

                public int Precision { get; set; }
            }
            #endregion
        }
        #endregion
    }
}
