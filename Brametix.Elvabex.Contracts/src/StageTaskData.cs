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
    public class StageTaskData : DataContractBase
    {
        /// <summary>
        /// Gets or sets the name of the system.
        /// </summary>
        /// <value>
        /// The name of the system.
        /// </value>
        [DataMember]
        public String SystemName { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public String Name { get; set; }
        /// <summary>
        /// Gets or sets the phase ID.
        /// </summary>
        /// <value>
        /// The phase ID.
        /// </value>
        [DataMember]
        public Int32 PhaseID { get; set; }

        /// <summary>
        /// Конструктор 
        /// </summary>
        public StageTaskData()
        {
        }
    }
    #endregion Используемые ранее сущности

	#endregion
}
