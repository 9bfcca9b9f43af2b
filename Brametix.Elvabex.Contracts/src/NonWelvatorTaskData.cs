namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    /// Задача не имеющая прямой связи с Welvator
    /// </summary>
    [DataContract]
    public class NonWelvatorTaskData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public NonWelvatorTaskData()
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
        /// Gets or sets the row ID.
        /// </summary>
        /// <value>
        /// The row ID.
        /// </value>
        [DataMember]
        public Int32 RowID { get; set; }
        /// <summary>
        /// Gets or sets the parent deliverable ID.
        /// </summary>
        /// <value>
        /// The parent deliverable ID.
        /// </value>
        [DataMember]
        public Int32 ParentDeliverableID { get; set; }
        /// <summary>
        /// Gets or sets the parent activity ID.
        /// </summary>
        /// <value>
        /// The parent activity ID.
        /// </value>
        [DataMember]
        public Int32 ParentActivityID { get; set; }
        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        /// <value>
        /// The notes.
        /// </value>
        [DataMember]
        public String Notes { get; set; }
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
