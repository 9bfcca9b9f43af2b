namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описание задачи стадии
    /// </summary>
    [DataContract]
    public class PhaseTaskData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public PhaseTaskData()
        {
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
        /// Gets or sets the name of the stage.
        /// </summary>
        /// <value>
        /// The name of the stage.
        /// </value>
        [DataMember]
        public String StageName { get; set; }
        /// <summary>
        /// Gets or sets the gate data.
        /// </summary>
        /// <value>
        /// The gate data.
        /// </value>
        [DataMember]
        public GateTaskData GateData { get; set; }
        /// <summary>
        /// Gets or sets the name of the system of the stage.
        /// </summary>
        /// <value>
        /// The name of the system of the stage.
        /// </value>
        [DataMember]
        public String StageSystemName { get; set; }
    }
    #endregion Используемые ранее сущности

	#endregion
}
