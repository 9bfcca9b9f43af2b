/*
 * Carries one project's header data for the resource editor: identity, current phase and stage,
 * icon set, a start and an end date each with a label and an integer setting, and its gates and
 * metrics. Every property simply reads and writes its own private field with no checks.
 */
using Brametix.Welvator.Models.Domain.Entities.Metrics;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels.ResourcePlanning
{
    [Serializable]
    [DataContract]
    public class ResourceEditorProjectInfoViewModel
    {
        /// <summary>
        /// Under [DataContract] the DataContractSerializer serializes only the [DataMember]
        /// properties, while [Serializable] lets field-based formatters such as BinaryFormatter
        /// write these private fields directly; renaming a field affects only that second form.
        /// </summary>
        private String _name;
        private Int32 _id;
        private String _code;
        private Int32 _currentPhaseID;
        private String _currentStageName;
        private String _description;
        private String _iconSet;

        /// <summary>
        /// Both dates are nullable, so a project may lack either one; the label and setting beside
        /// each date are independent values set by the caller, not derived from the date.
        /// </summary>
        private DateTime? _startDate;
        private String _startDateLabel;
        private Int32 _startDateSetting;

        private DateTime? _endDate;
        private String _endDateLabel;
        private Int32 _endDateSetting;

        /// <summary>
        /// No constructor creates these lists, so Gates and Metrics stay null until assigned, and
        /// readers must check before iterating.
        /// </summary>
        private List<ProjectGate> _gates;
        private List<ProjectMetric> _metrics;

        [DataMember]
        public String Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// ID, CurrentPhaseID and both Int32 settings are 0 when unset, since nothing here assigns
        /// them.
        /// </summary>
        [DataMember]
        public Int32 ID
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DataMember]
        public String Code
        {
            get { return this._code; }
            set { this._code = value; }
        }

        [DataMember]
        public Int32 CurrentPhaseID
        {
            get { return this._currentPhaseID; }
            set { this._currentPhaseID = value; }
        }

        [DataMember]
        public String CurrentStageName
        {
            get { return this._currentStageName; }
            set { this._currentStageName = value; }
        }

        [DataMember]
        public String Description
        {
            get { return this._description; }
            set { this._description = value; }
        }

        [DataMember]
        public String IconSet
        {
            get { return this._iconSet; }
            set { this._iconSet = value; }
        }

        [DataMember]
        public DateTime? StartDate
        {
            get { return this._startDate; }
            set { this._startDate = value; }
        }

        [DataMember]
        public String StartDateLabel
        {
            get { return this._startDateLabel; }
            set { this._startDateLabel = value; }
        }

        [DataMember]
        public Int32 StartDateSetting
        {
            get { return this._startDateSetting; }
            set { this._startDateSetting = value; }
        }

        [DataMember]
        public DateTime? EndDate
        {
            get { return this._endDate; }
            set { this._endDate = value; }
        }

        [DataMember]
        public String EndDateLabel
        {
            get { return this._endDateLabel; }
            set { this._endDateLabel = value; }
        }

        [DataMember]
        public Int32 EndDateSetting
        {
            get { return this._endDateSetting; }
            set { this._endDateSetting = value; }
        }

        [DataMember]
        public List<ProjectGate> Gates
        {
            get { return this._gates; }
            set { this._gates = value; }
        }

        [DataMember]
        public List<ProjectMetric> Metrics
        {
            get { return this._metrics; }
            set { this._metrics = value; }
        }

    }
}
