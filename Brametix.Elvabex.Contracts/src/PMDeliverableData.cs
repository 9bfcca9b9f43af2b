namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания типа

    #region Используемые ранее сущности

    /// <summary>
    ///  Описание деливерабла
    /// </summary>
    [DataContract]
    public class PMDeliverableData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public PMDeliverableData()
        {
            // Activities starts empty for instances built in code. Deserialized instances keep
            // null here if the sender leaves the member out.
            Activities = new List<PMActivityData>();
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
        /// Gets or sets the activities.
        /// </summary>
        /// <value>
        /// The activities.
        /// </value>
        [DataMember]
        public List<PMActivityData> Activities { get; set; }
    }
    #endregion Используемые ранее сущности

	#endregion
}
