namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    /// Описание задачи деливерабла
    /// </summary>
    [DataContract]
    public class DeliverableTaskData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public DeliverableTaskData()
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
        /// Gets or sets the parent ID.
        /// </summary>
        /// <value>
        /// The parent ID.
        /// </value>
        [DataMember]
        public Int32 ParentID { get; set; }
        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>
        /// The start date.
        /// </value>
        [DataMember]
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// Gets or sets the start date string.
        /// </summary>
        /// <value>
        /// The start date string.
        /// </value>
        [DataMember]
        public String StartDateString { get; set; }
        /// <summary>
        /// Gets or sets the finish date.
        /// </summary>
        /// <value>
        /// The finish date.
        /// </value>
        [DataMember]
        public DateTime? FinishDate { get; set; }
        /// <summary>
        /// Gets or sets the finish date string.
        /// </summary>
        /// <value>
        /// The finish date string.
        /// </value>
        [DataMember]
        public String FinishDateString { get; set; }
        /// <summary>
        /// Gets or sets the deadline.
        /// </summary>
        /// <value>
        /// The deadline.
        /// </value>
        [DataMember]
        public DateTime? Deadline { get; set; }
        /// <summary>
        /// Gets or sets the deadline string.
        /// </summary>
        /// <value>
        /// The deadline string.
        /// </value>
        [DataMember]
        public String DeadlineString { get; set; }
        /// <summary>
        /// Gets or sets the user ID.
        /// </summary>
        /// <value>
        /// The user ID.
        /// </value>
        [DataMember]
        public Int32 UserID { get; set; }
        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        [DataMember]
        public String UserName { get; set; }
        /// <summary>
        /// Gets or sets the status code.
        /// </summary>
        /// <value>
        /// The status code.
        /// </value>
        [DataMember]
        public Int32 StatusCode { get; set; }
        /// <summary>
        /// Gets or sets the name of the status.
        /// </summary>
        /// <value>
        /// The name of the status.
        /// </value>
        [DataMember]
        public String StatusName { get; set; }
        /// <summary>
        /// Gets or sets the status notes.
        /// </summary>
        /// <value>
        /// The status notes.
        /// </value>
        [DataMember]
        public String StatusNotes { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether routing is enabled.
        /// </summary>
        /// <value><c>true</c> if routing enabled; otherwise, <c>false</c>.</value>
        [DataMember]
        public Boolean RoutingEnabled { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [not required enabled].
        /// </summary>
        /// <value><c>true</c> if [not required enabled]; otherwise, <c>false</c>.</value>
        [DataMember]
        public Boolean NotRequiredEnabled { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [show invalid date warning].
        /// </summary>
        /// <value><c>true</c> if [show invalid date warning]; otherwise, <c>false</c>.</value>
        [DataMember]
        public Boolean ShowInvalidDateWarning { get; set; }

        #region Выбранный workflow документа

        /// <summary>Gets or sets a value indicating whether this instance has workflow.</summary>
        /// <value><c>true</c> if this instance has workflow; otherwise, <c>false</c>.</value>
        [DataMember]
        public Boolean HasWorkflow { get; set; }
        /// <summary>Gets or sets a value indicating whether [workflow require activities complete].</summary>
        /// <value><c>true</c> if [workflow require activities complete]; otherwise, <c>false</c>.</value>
        [DataMember]
        public Boolean WorkflowRequireActivitiesComplete { get; set; }
        #endregion
    }
    #endregion Используемые ранее сущности

	#endregion
}
