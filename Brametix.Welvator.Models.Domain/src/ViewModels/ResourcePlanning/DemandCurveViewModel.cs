/*
 * Describes one demand curve for editing: its name, unit of measure, time period type, active flag
 * and a list of per-phase rows. Each CombinedDemandCurveValue row puts a phase's demand next to a
 * TimePeriods figure, the stage name and whether a gate exists. That lets one list carry both the
 * amounts and their labels.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Resources;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.ResourcePlanning;
using Brametix.Welvator.Models.Domain.Exceptions;

namespace Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning
{
    [Serializable]
    [DataContract]
    public class DemandCurveViewModel
    {

        private string _name;
        private string _unitOfMeasure;
        private bool _isActive;
        /// <summary>
        /// A bare int; this class defines no named values for it.
        /// </summary>
        private int _timePeriodType;
        /// <summary>
        /// No constructor is declared, so DemandCurveValues is null until a caller assigns a list
        /// to add rows to.
        /// </summary>
        private List<CombinedDemandCurveValue> _demandCurveValues;

        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember]
        public string UnitOfMeasure
        {
            get { return _unitOfMeasure; }
            set { _unitOfMeasure = value; }
        }

        [DataMember]
        public int TimePeriodType
        {
            get { return _timePeriodType; }
            set { _timePeriodType = value; }
        }

        [DataMember]
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        [DataMember]
        public List<CombinedDemandCurveValue> DemandCurveValues
        {
            get { return _demandCurveValues; }
            set { _demandCurveValues = value; }
        }

        /// <summary>
        /// One phase's row in the curve, keyed by PhaseID, which reads 0 until set.
        /// </summary>
        public class CombinedDemandCurveValue
        {
            private int _phaseID;
            /// <summary>
            /// Both nullable decimals, so a row may leave demand or TimePeriods empty, and
            /// TimePeriods may hold fractions such as 1.5.
            /// </summary>
            private decimal? _demand;
            private decimal? _timePeriods;
            private string _stageName;
            /// <summary>
            /// Reads false until set.
            /// </summary>
            private bool _gateExists;

            public int PhaseID
            {
                get { return _phaseID; }
                set { _phaseID = value; }
            }

            public decimal? Demand
            {
                get { return _demand; }
                set { _demand = value; }
            }

            public decimal? TimePeriods
            {
                get { return _timePeriods; }
                set { _timePeriods = value; }
            }
            public string StageName
            {
                get { return _stageName; }
                set { _stageName = value; }
            }
            public bool GateExists
            {
                get { return _gateExists; }
                set { _gateExists = value; }
            }
        }
    }
}
