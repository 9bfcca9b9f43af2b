namespace Brametix.Elvabex.Contracts
{
	using System;
	using System.Runtime.Serialization;
                 
	using Brametix.Global.Utilities.ServiceModel;

	#region Описания класса

    #region Используемые ранее сущности

    /// <summary>
    ///  Описание пользователя
    /// </summary>
    [DataContract]
    public class UserData : DataContractBase
    {
        /// <summary>
        /// Конструктор 
        /// </summary>
        public UserData()
        {
        }

        /// <summary>
        /// Gets or sets the user ID.
        /// </summary>
        /// <value>
        /// The user ID.
        /// </value>
        [DataMember]
        public Int32 UserID { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public String Name { get; set; }
        /// <summary>
        /// Gets or sets the login.
        /// </summary>
        /// <value>
        /// The login.
        /// </value>
        [DataMember]
        public String Login { get; set; }
        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        /// <value>
        /// The email address.
        /// </value>
        [DataMember]
        public String EmailAddress { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is project owner.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is project owner; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Boolean? IsProjectOwner { get; set; }
    }
    #endregion Используемые ранее сущности

	#endregion
}
