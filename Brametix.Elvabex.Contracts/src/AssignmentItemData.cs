namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описание единицы назначения
    /// </summary>
    [DataContract]
    public class AssignmentItemData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public AssignmentItemData()
        {
            // This assignment only restates the default value of a Boolean. Each item starts as a
            // non-deliverable node until it is set otherwise, and items in Children form a tree of
            // any depth.
            IsDeliverable = false;
            // Children starts empty so a leaf node has zero children rather than null. That holds
            // only when the object is built here; after deserialization a missing Children member
            // stays null.
            Children = new List<AssignmentItemData>();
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
        /// Gets or sets a value indicating whether this instance is deliverable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is deliverable; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean IsDeliverable { get; set; }

        /// <summary>
        /// Gets or sets the type of the template.
        /// </summary>
        /// <value>
        /// The type of the template.
        /// </value>
        [DataMember]
        public Int32 TemplateType { get; set; }

        /// <summary>
        /// Gets or sets the children.
        /// </summary>
        /// <value>
        /// The children.
        /// </value>
        [DataMember]
        public List<AssignmentItemData> Children { get; set; }
    }

    #endregion Используемые ранее сущности

	#endregion
}
