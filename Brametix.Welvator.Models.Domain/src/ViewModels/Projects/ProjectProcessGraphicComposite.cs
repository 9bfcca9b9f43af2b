/*
 * Carries what a view needs to draw a project's process graphic: the project ID, start and end
 * dates with their labels and edit flags, display switches, a thumbnail image, the current phase
 * ID, optional reasons and a list of PhaseForProcessGraphic entries. Both classes hold values
 * only; each property reads and writes its own backing field, and nothing checks one value against
 * another. Because they are data contracts, DataContractSerializer writes only the [DataMember]
 * properties, under the property names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Enums;

using Brametix.Welvator.Models.Domain.Entities;

namespace Brametix.Welvator.Models.Domain.ViewModels.Projects
{
    #region Composites

    /// <summary>
    /// Composite used to Display the Process Graphic
    /// in the View Process and Manage Project pages
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProjectProcessGraphicComposite: EntityBase
    {
        /// <summary>
        /// The private field names do not reach the data contract, so renaming a field changes
        /// nothing on the wire, while renaming a property changes the serialized member name.
        /// </summary>
        private DateTime? _endDate;
        private bool _endDateIsEditable;
        private String _endDateLabel;
        private String _iconset;
        private List<PhaseForProcessGraphic> _phases;
        private Int32 _projectID;
        private Boolean _showEndDate;
        private Boolean _showProgressGraphic;
        private Boolean _showStartDate;
        private Boolean _showThumbnail;
        private DateTime? _startDate;
        private Boolean _startDateIsEditable;
        private String _startDateLabel;

        /// <summary>
        /// CurrentPhaseID has no link to Phases; nothing checks that it matches any entry's
        /// PhaseID, and an unset value reads as 0.
        /// </summary>
        private int _currentphaseid;
        /// <summary>
        /// HasReasons is stored apart from Reasons, so it can be true while Reasons is null or
        /// empty; neither is derived from the other.
        /// </summary>
        private Boolean _hasreasons;
        private List<Reason> _reasons;
        /// <summary>
        /// Backs the Thumbnail property and holds a ProjectImage object.
        /// </summary>
        private ProjectImage _tumbnailURL;

        /// <summary>
        /// A null EndDate means no date is held; ShowEndDate and EndDateIsEditable are separate
        /// flags that nothing here derives from this value.
        /// </summary>
        [DataMember]
        public DateTime? EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        [DataMember]
        public Boolean EndDateIsEditable
        {
            get { return _endDateIsEditable; }
            set { _endDateIsEditable = value; }
        }

        [DataMember]
        public String EndDateLabel
        {
            get { return _endDateLabel; }
            set { _endDateLabel = value; }
        }

        [DataMember]
        public String Iconset
        {
            get { return _iconset; }
            set { _iconset = value; }
        }

        /// <summary>
        /// The list is stored by reference, so later changes the caller makes to it show through
        /// this object; it stays null until assigned, as no list is created here.
        /// </summary>
        [DataMember]
        public List<PhaseForProcessGraphic> Phases
        {
            get { return _phases; }
            set { _phases = value; }
        }

        [DataMember]
        public Int32 ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        [DataMember]
        public Boolean ShowEndDate
        {
            get { return _showEndDate; }
            set { _showEndDate = value; }
        }

        [DataMember]
        public Boolean ShowProgressGraphic
        {
            get { return _showProgressGraphic; }
            set { _showProgressGraphic = value; }
        }


        [DataMember]
        public Boolean ShowThumbnail
        {
            get { return _showThumbnail; }
            set { _showThumbnail = value;}

        }

        /// <summary>
        /// The serialized member is named Thumbnail, after the property, not after its backing
        /// field.
        /// </summary>
        [DataMember]
        public ProjectImage Thumbnail
        {
            get { return _tumbnailURL; }
            set { _tumbnailURL = value; }
        }
          
        [DataMember]
        public Boolean ShowStartDate
        {
            get { return _showStartDate; }
            set { _showStartDate = value;}
          
        }

        [DataMember]
        public DateTime? StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        [DataMember]
        public Boolean StartDateIsEditable
        {
            get { return _startDateIsEditable; }
            set { _startDateIsEditable = value; }
        }

         [DataMember]
        public String StartDateLabel
        {
            get { return _startDateLabel; }
            set { _startDateLabel = value; }
        }

         [DataMember]
         public Int32 CurrentPhaseID {
             get { return _currentphaseid; }
             set { _currentphaseid = value; }
         }

         [DataMember]
         public Boolean HasReasons {
             get { return _hasreasons; }
             set { _hasreasons = value; }
         }

         /// <summary>
         /// Reasons is stored by reference and stays null until assigned.
         /// </summary>
         [DataMember]
         public List<Reason> Reasons {
             get { return _reasons; }
             set { _reasons = value; }
         }
    }
    #endregion

    /// <summary>
    /// An individual phase in the process.
    /// Has at most 1 stage and at most 1 gate.
    /// Gate+Stage or Stage+Gate are both possible
    /// </summary>
    [Serializable]
    [DataContract]
    public class PhaseForProcessGraphic
    {
        /// <summary>
        /// A new instance has every gate value null, HasGate and HasStage false and PhaseID 0.
        /// </summary>
        public PhaseForProcessGraphic()
        { }

        /// <summary>
        /// Gate values are nullable while HasGate is a plain bool, so a phase can report no gate
        /// yet still carry gate values, or the reverse; nothing in this class keeps them in step.
        /// </summary>
        private DateTime? _gateDate;
        private int? _gateDecisionCode;
        private bool? _gateEditable;
        private String _gateName;
        private bool _hasStage;
        private bool _hasGate;
        private int _phaseID;
        /// <summary>
        /// StageLocked has three states: true, false, or null when no value was supplied.
        /// </summary>
        private bool? _stageLocked;
        private String _stageName;


        [DataMember]
        public DateTime? GateDate
        {
            get { return _gateDate; }
            set { _gateDate = value; }
        }

        [DataMember]
        public int? GateDecisionCode
        {
            get { return _gateDecisionCode; }
            set { _gateDecisionCode = value; }
        }

        [DataMember]
        public bool? GateEditable
        {
            get { return _gateEditable; }
            set { _gateEditable = value; }
        }

        [DataMember]
        public String GateName
        {
            get { return _gateName; }
            set { _gateName = value; }
        }

        [DataMember]
        public bool HasGate
        {
            get { return _hasGate; }
            set { _hasGate = value; }
        }

        [DataMember]
        public bool HasStage
        {
            get { return _hasStage; }
            set { _hasStage = value; }
        }

        [DataMember]
        public int PhaseID
        {
            get { return _phaseID; }
            set { _phaseID = value; }
        }

        [DataMember]
        public bool? StageLocked
        {
            get { return _stageLocked; }
            set { _stageLocked = value; }
        }

        [DataMember]
        public String StageName
        {
            get { return _stageName; }
            set { _stageName = value; }
        }
    }
}
