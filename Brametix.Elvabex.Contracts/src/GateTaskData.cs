namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описание задачи гейта
    /// </summary>
    [DataContract]
    public class GateTaskData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public GateTaskData()
        {
        }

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
        /// Gets or sets the start date.
        /// </summary>
        /// <value>
        /// The start date.
        /// </value>
        [DataMember]
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// Gets or sets the finish date.
        /// </summary>
        /// <value>
        /// The finish date.
        /// </value>
        [DataMember]
        public DateTime? FinishDate { get; set; }
        /// <summary>
        /// Gets or sets the deadline.
        /// </summary>
        /// <value>
        /// The deadline.
        /// </value>
        [DataMember]
        public DateTime? Deadline { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [show invalid date warning].
        /// </summary>
        /// <value><c>true</c> if [show invalid date warning]; otherwise, <c>false</c>.</value>
        [DataMember]
        public Boolean ShowInvalidDateWarning { get; set; }
    }
    #endregion Используемые ранее сущности

	#endregion
}
