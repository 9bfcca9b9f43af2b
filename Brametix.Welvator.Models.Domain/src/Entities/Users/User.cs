using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Configuration;
using Brametix.Global.Utilities;
using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.SqlDatabase;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    /// <summary>
    /// A user
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [DataContract]
    public class User : EntityBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        public User()
            : this(ElvabexID.Empty) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public User(ElvabexID id)
            : this(id, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="login">The login.</param>
        /// <param name="name">The name.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="virtualMeetingAddress">The virtual meeting address.</param>
        public User(ElvabexID id, string login, string name, string emailAddress, string virtualMeetingAddress)
            : this(id, login, name, emailAddress, virtualMeetingAddress, string.Empty, false) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="login">The login.</param>
        /// <param name="name">The name.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="virtualMeetingAddress">The virtual meeting address.</param>
        /// <param name="homepage">The homepage.</param>
        /// <param name="active">The active.</param>
        public User(ElvabexID id, string login, string name, string emailAddress, string virtualMeetingAddress, string homepage, bool active)
        {
            // ID and UserID share one backing value, so assigning ID here also sets UserID; a
            // later write to either one replaces the other.
            ID = id;
            Login = login;
            Name = name;
            EmailAddress = emailAddress;
            VirtualMeetingAddress = virtualMeetingAddress;
            Homepage = homepage;
            // The shorter constructors pass empty strings and false here, so a default user starts
            // inactive with empty text fields rather than nulls.
            Active = active;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The ID.
        /// </summary>
        [DataMember]
        public virtual ElvabexID ID
        {
            // ID has no storage of its own and reads and writes UserID, so both data members carry
            // the same number when serialised.
            get
            {
                return UserID;
            }
            // Writing ID replaces UserID, so code that sets both keeps whichever it sets last.
            set
            {
                UserID = value;
            }
        }

        /// <summary>
        /// The user's id.
        /// </summary>
        [DataMember]
        [EntityData(true)]
        public virtual int UserID { get; set; }

        /// <summary>
        /// The user's login.
        /// </summary>
        [DataMember]
        [EntityData("UserLogin",true,-1)]
        public virtual string Login { get; set; }

        /// <summary>
        /// The user's name.
        /// </summary>
        [DataMember]
        [EntityData(true)]
        public virtual string Name { get; set; }

        /// <summary>
        /// The user's Active state.
        /// </summary>
        [DataMember]
        [EntityData(true)]
        public virtual bool Active { get; set; }

        /// <summary>
        /// The user's domain id.
        /// </summary>
        [DataMember]
        [EntityData(true)]
        public virtual int DomainID { get; set; }

        /// <summary>
        /// The user's distinguished name.
        /// </summary>
        [DataMember]
        [EntityData(true)]
        public virtual string DistinguishedName { get; set; }

        /// <summary>
        /// The user's email address.
        /// </summary>
        [DataMember]
        [EntityData(true)]
        public virtual string EmailAddress { get; set; }

        /// <summary>
        /// The user's resource pool id.
        /// </summary>
        [DataMember]
        public virtual int ResourcePoolID { get; set; }

        /// <summary>
        /// The user's homepage.
        /// </summary>
        [DataMember]
        public virtual string Homepage { get; set; }

        /// <summary>
        /// The show confirmations flag.
        /// </summary>
        [DataMember]
        public virtual bool ShowConfirmations { get; set; }

        /// <summary>
        /// The user's virtual meeting address.
        /// </summary>
        [DataMember]
        [EntityData(true)]
        public virtual string VirtualMeetingAddress { get; set; }

        /// <summary>
        /// The user's APE role IDs.
        /// </summary>
        [DataMember]
        public virtual string APERoleIDs { get; set; }

        /// <summary>
        /// The user's associated Template User.
        /// </summary>
        [DataMember]
        [EntityData(true)]
        public virtual string TemplateUser { get; set; }

        /// <summary>
        /// The user's language.
        /// </summary>
        [DataMember]
        public virtual Language Language { get; set; }

        /// <summary>
        /// The user's deleted state.
        /// </summary>
        [DataMember]
        public virtual bool Deleted { get; set; }

        /// <summary>
		/// The user's custom link 1.
		/// </summary>
		[DataMember]
        public string CustomLink1 { get; set; }
        /// <summary>
        /// The user's custom link 1 name.
        /// </summary>
        [DataMember]
        public string CustomLink1Name { get; set; }
        /// <summary>
		/// The user's custom link 2.
		/// </summary>
		[DataMember]
		public string CustomLink2 { get; set; }
        /// <summary>
        /// The user's custom link 2 name.
        /// </summary>
        [DataMember]
        public string CustomLink2Name { get; set; }
        /// <summary>
		/// The user's custom link 3.
		/// </summary>
		[DataMember]
		public string CustomLink3 { get; set; }
        /// <summary>
        /// The user's custom link 3 name.
        /// </summary>
        [DataMember]
        public string CustomLink3Name { get; set; }
        /// <summary>
		/// The user's custom link 4.
		/// </summary>
		[DataMember]
		public string CustomLink4 { get; set; }
        /// <summary>
        /// The user's custom link 4 name.
        /// </summary>
        [DataMember]
        public string CustomLink4Name { get; set; }
        /// <summary>
		/// The user's custom link 5.
		/// </summary>
		[DataMember]
		public string CustomLink5 { get; set; }
        /// <summary>
        /// The user's custom link 5 name.
        /// </summary>
        [DataMember]
        public string CustomLink5Name { get; set; }
        /// <summary>
        /// The user's portfolio reporting role id.
        /// </summary>
        [DataMember]
        public int ReportingRoleID { get; set; }
        /// <summary>
        /// The user's new project manager role balance resources.
        /// </summary>
        [DataMember]
        public bool BalanceResources { get; set; }
        /// <summary>
        /// The user's language id.
        /// </summary>
        [DataMember]
        public int LanguageID { get; set; }

        /// <summary>
        /// The user's canAccessRestrictedMetrics flag.
        /// </summary>
        [DataMember]
        public bool CanAccessRestrictedMetrics { get; set; }

        /// <summary>
        /// The user's DateFormatId.
        /// </summary>
        [DataMember]
        public int? DateFormatId { get; set; }

        /// <summary>
        /// The user's Auto-Search preference.
        /// </summary>
        [DataMember]
        public bool AutoSearch { get; set; }

        #endregion Properties
    }
}
