namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания типа

    #region Используемые ранее сущности

    /// <summary>
    ///  Описания активности
    /// </summary>
    [DataContract]
    public class PMActivityData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public PMActivityData()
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
    }

    #endregion Используемые ранее сущности

	#endregion
}
