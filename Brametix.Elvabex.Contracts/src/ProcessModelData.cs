namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описание процесс-модели
    /// </summary>
    [DataContract]
    public class ProcessModelData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public ProcessModelData()
        {
            // Phases starts empty on construction. Process models returned by the service are
            // deserialized without this constructor running, so an omitted Phases arrives as null.
            Phases = new List<PMPhaseData>();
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
        /// Gets or sets a value indicating whether this instance is active.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is active; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean IsActive { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public String Name { get; set; }
        /// <summary>
        /// Gets or sets the name of the system.
        /// </summary>
        /// <value>
        /// The name of the system.
        /// </value>
        [DataMember]
        public String SystemName { get; set; }
        /// <summary>
        /// Gets or sets the phases.
        /// </summary>
        /// <value>
        /// The phases.
        /// </value>
        [DataMember]
        public List<PMPhaseData> Phases { get; set; }
    }
    #endregion Используемые ранее сущности

	#endregion
}
