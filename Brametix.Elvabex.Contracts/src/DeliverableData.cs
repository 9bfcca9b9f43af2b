namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описание деливерабла
    /// </summary>
    [DataContract]
    public class DeliverableData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public DeliverableData()
        {
            // As in ActivityData, the requestor defaults to an empty user so member access does
            // not fail on new instances. The serializer does not call this constructor, so
            // received data may still carry a null RequestorUser.
            RequestorUser = new UserData();
        }

        /// <summary>
        /// Gets or sets the PID
        /// </summary>
        /// <value>
        /// The PID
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
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        [DataMember]
        public Int32 StatusCode { get; set; }
        /// <summary>
        /// Gets or sets the status notes.
        /// </summary>
        /// <value>
        /// The status notes.
        /// </value>
        [DataMember]
        public String StatusNotes { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is requestor deliverable owner.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is requestor deliverable owner; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean IsRequestorDeliverableOwner { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is requestor team member.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is requestor team member; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean IsRequestorTeamMember { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance can publish.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can publish; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean CanPublish { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance can save to welvator.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can save to welvator; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean CanSaveToWelvator { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is project closed.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is project closed; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean IsProjectClosed { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is stage locked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is stage locked; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean IsStageLocked { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is enroute.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is enroute; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean IsEnroute { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [was routed and completed].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [was routed and completed]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean WasRoutedAndCompleted { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether [publish by default].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [publish by default]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean PublishByDefault { get; set; }
        /// <summary>
        /// Gets or sets the requestor user.
        /// </summary>
        /// <value>
        /// The requestor user.
        /// </value>
        [DataMember]
        public UserData RequestorUser { get; set; }

        #region Выбранный workflow документа

        /// <summary>Gets or sets a value indicating whether this instance has workflow.</summary>
        /// <value><c>true</c> if this instance has workflow; otherwise, <c>false</c>.</value>
        [DataMember]
        public Boolean HasWorkflow { get; set; }
        /// <summary>Gets or sets the status.</summary>
        /// <value>The status.</value>
        [DataMember]
        public Int32 WorkflowStatus { get; set; }
        /// <summary>Gets or sets the workflow ID</summary>
        /// <value>The workflow ID</value>
        [DataMember]
        public Int32 WorkflowID { get; set; }
        #endregion
    }
    #endregion Используемые ранее сущности

	#endregion
}
