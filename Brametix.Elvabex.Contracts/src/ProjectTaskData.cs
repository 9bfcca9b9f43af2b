namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описание задачи проекта
    /// </summary>
    [DataContract]
    public class ProjectTaskData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public ProjectTaskData()
        {
            // All five lookups start empty so callers can add entries directly. The string keys
            // are compared with the default, case-sensitive ordinal comparer, and adding the same
            // key twice throws. Deserialization skips this constructor, so any omitted dictionary
            // arrives as null.
            Stages = new Dictionary<String, StageTaskData>();
            Gates = new Dictionary<String, GateTaskData>();
            Deliverables = new Dictionary<String, DeliverableTaskData>();
            Activities = new Dictionary<String, ActivityTaskData>();
            NonWelvatorTasks = new Dictionary<String, NonWelvatorTaskData>();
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
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public String Name { get; set; }
        /// <summary>
        /// Gets or sets the stages.
        /// </summary>
        /// <value>
        /// The stages.
        /// </value>
        [DataMember]
        public Dictionary<String, StageTaskData> Stages { get; set; }
        /// <summary>
        /// Gets or sets the gates.
        /// </summary>
        /// <value>
        /// The gates.
        /// </value>
        [DataMember]
        public Dictionary<String, GateTaskData> Gates { get; set; }
        /// <summary>
        /// Gets or sets the deliverables.
        /// </summary>
        /// <value>
        /// The deliverables.
        /// </value>
        [DataMember]
        public Dictionary<String, DeliverableTaskData> Deliverables { get; set; }
        /// <summary>
        /// Gets or sets the activities.
        /// </summary>
        /// <value>
        /// The activities.
        /// </value>
        [DataMember]
        public Dictionary<String, ActivityTaskData> Activities { get; set; }
        /// <summary>
        /// Gets or sets the non welvator tasks.
        /// </summary>
        /// <value>
        /// The non welvator tasks.
        /// </value>
        [DataMember]
        public Dictionary<String, NonWelvatorTaskData> NonWelvatorTasks { get; set; }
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
