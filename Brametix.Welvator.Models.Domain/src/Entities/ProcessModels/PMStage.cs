using System.Collections.Generic;
using System.Runtime.Serialization;

using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.Entities.ProcessModels
{
    #region PMStage

    /// <summary>
    /// Entity that represents a stage within a process model
    /// <para>
    /// PMStages are a container for PMDeliverables and PMDecisions.
    /// </para>
    /// </summary>
    [DataContract]
    [System.Serializable]
    public class PMStage : EntityBase
    {
        #region Fields

        #region _deliverablesList

        /// <summary>
        /// Created in both constructors, but DataContract deserialization runs no constructor, so
        /// this is null when the payload has no DeliverablesList. The setter also accepts null.
        /// </summary>
        private List<PMDeliverable> _deliverableslist;

        #endregion _deliverablesList

        #region _phaseID

        private ElvabexID _phaseID;

        #endregion _phaseID

        #region _systemName

        /// <summary>
        /// Set by the two-argument constructor and otherwise only through SystemName; left null by
        /// the parameterless constructor.
        /// </summary>
        private string _systemName;

        #endregion  _systemName

        #region _name

        private string _name;

        #endregion _name

        #region _gateExists

        private bool _gateExists;

        #endregion _gateExists

        private int _processModelId;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets the description.
        /// </summary> 
        public string Description
        { get; set; }



        /// <summary>
        /// Gets or sets the system name.
        /// </summary>
        [DataMember]
        public string SystemName
        {
            get
            {
                return _systemName;
            }
            set
            {
                _systemName = value;
            }
        }

        /// <summary>
        /// Gets or sets the phase ID.
        /// </summary> 
        [DataMember]
        public ElvabexID PhaseID
        {
            get
            {
                return _phaseID;
            }
            set
            {
                _phaseID = value;
            }
        }

        /// <summary>
        /// Serialized, unlike Description. It holds a plain int, while PhaseID holds an ElvabexID.
        /// </summary>
        [DataMember]
        public int ProcessModelId
        {
            get { return _processModelId; }
            set { _processModelId = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// When this stage's exit criterion is a gate, this property indicates if this 
        /// stage has one deliverable for the users to approve/reject/abort.
        /// It is no necessary to show this gate deliverable, since it is just a proxy for the inputs to next gate
        /// </summary>
        [DataMember]
        public bool GateExists
        {
            get
            {
                return _gateExists;
            }
            set
            {
                _gateExists = value;
            }
        }

        /// <summary>
        /// Gets or sets the deliverables.
        /// </summary>
        [DataMember]
        public List<PMDeliverable> DeliverablesList
        {
            get
            {
                return _deliverableslist;
            }
            set
            {
                _deliverableslist = value;
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the 
        /// <see cref="T:PMStage"/> class.
        /// </summary>
        public PMStage()
        {
            // Starts empty rather than null so AddDeliverable works on a newly built stage.
            _deliverableslist = new List<PMDeliverable>();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="T:PMStage"/>
        /// class.
        /// </summary>
        /// <param name="systemName">Name of the system.</param>
        /// <param name="name">The name.</param>
        public PMStage(string systemName, string name)
            : this()
        {
            _systemName = systemName;
            _name = name;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Adds the deliverable.
        /// </summary>
        /// <param name="deliverable">The deliverable.</param>
        public void AddDeliverable(PMDeliverable deliverable)
        {
            _deliverableslist.Add(deliverable);
        }

        #endregion Methods
    }

    #endregion PMStage
}
