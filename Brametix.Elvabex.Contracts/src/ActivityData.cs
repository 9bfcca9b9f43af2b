namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описания активности
    /// </summary>
    [DataContract]
    public class ActivityData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public ActivityData()
        {
            // The requestor starts as an empty UserData rather than null, so code reading
            // RequestorUser.Name or UserID on a freshly built instance does not throw. This only
            // covers instances made through this constructor: DataContractSerializer does not run
            // constructors when it deserializes, so an incoming message that omits RequestorUser
            // still leaves it null, and receivers should check for that.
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
        /// Gets or sets the deliverable ID.
        /// </summary>
        /// <value>
        /// The deliverable ID.
        /// </value>
        [DataMember]
        public Int32 DeliverableID { get; set; }
        /// <summary>
        /// Gets or sets the name of the deliverable.
        /// </summary>
        /// <value>
        /// The name of the deliverable.
        /// </value>
        [DataMember]
        public String DeliverableName { get; set; }
        /// <summary>
        /// Gets or sets the workflow status.
        /// </summary>
        /// <value>
        /// The workflow status.
        /// </value>
        [DataMember]
        public Int32 WorkflowStatus { get; set; }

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
        /// Gets or sets a value indicating whether this instance is requestor activity owner.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is requestor activity owner; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean IsRequestorActivityOwner { get; set; }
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
    }
    #endregion Используемые ранее сущности

	#endregion
}
