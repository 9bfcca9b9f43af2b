namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описание назначений проекта
    /// </summary>
    [DataContract]
    public class AssignmentData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public AssignmentData()
        {
            // Phases starts empty for locally built instances. A deserialized message that omits
            // it leaves Phases null, because data contract deserialization does not call this
            // constructor.
            Phases = new List<AssigmentPhaseData>();
        }

        /// <summary>
        /// Gets or sets the PID.
        /// </summary>
        /// <value>
        /// The PID.
        /// </value>
        [DataMember]
        public Int32 ProjectID { get; set; }

        /// <summary>
        /// Gets or sets the name of the project.
        /// </summary>
        /// <value>
        /// The name of the project.
        /// </value>
        [DataMember]
        public String ProjectName { get; set; }

        /// <summary>
        /// Gets or sets the project image.
        /// </summary>
        /// <value>
        /// The project image.
        /// </value>
        [DataMember]
        public Byte[] ProjectImage { get; set; }

        /// <summary>
        /// Gets or sets the stage image.
        /// </summary>
        /// <value>
        /// The stage image.
        /// </value>
        [DataMember]
        public Byte[] StageImage { get; set; }

        /// <summary>
        /// Gets or sets the phases.
        /// </summary>
        /// <value>
        /// The phases.
        /// </value>
        [DataMember]
        public List<AssigmentPhaseData> Phases { get; set; }
    }
    #endregion Используемые ранее сущности

	#endregion
}
