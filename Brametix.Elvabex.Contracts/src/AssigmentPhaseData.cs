namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описания стадии для назначений
    /// </summary>
    [DataContract]
    public class AssigmentPhaseData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public AssigmentPhaseData()
        {
            // Deliverables starts empty so callers can add to it straight away. A deserialized
            // instance skips this constructor, so Deliverables can still arrive as null when the
            // sender leaves it out.
            Deliverables = new List<AssignmentItemData>();
        }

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
        public List<AssignmentItemData> Deliverables { get; set; }
    }
    #endregion Используемые ранее сущности

	#endregion
}
