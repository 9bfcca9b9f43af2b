namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описание стадии
    /// </summary>
    [DataContract]
    public class PMPhaseData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public PMPhaseData()
        {
            // Deliverables starts empty so a phase built in code can be filled without a null
            // check. Incoming data bypasses this constructor, so a phase received without
            // deliverables can have null here.
            Deliverables = new List<PMDeliverableData>();
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
        [DataMember]
        public Int32 ID { get; set; }
        /// <summary>
        /// Gets or sets the name of the gate system.
        /// </summary>
        /// <value>
        /// The name of the gate system.
        /// </value>
        [DataMember]
        public String GateSystemName { get; set; }
        /// <summary>
        /// Gets or sets the name of the gate.
        /// </summary>
        /// <value>
        /// The name of the gate.
        /// </value>
        [DataMember]
        public String GateName { get; set; }
        /// <summary>
        /// Gets or sets the name of the stage system.
        /// </summary>
        /// <value>
        /// The name of the stage system.
        /// </value>
        [DataMember]
        public String StageSystemName { get; set; }
        /// <summary>
        /// Gets or sets the name of the stage.
        /// </summary>
        /// <value>
        /// The name of the stage.
        /// </value>
        [DataMember]
        public String StageName { get; set; }
        /// <summary>
        /// Gets or sets the deliverables.
        /// </summary>
        /// <value>
        /// The deliverables.
        /// </value>
        [DataMember]
        public List<PMDeliverableData> Deliverables { get; set; }
    }
    #endregion Используемые ранее сущности

	#endregion
}
