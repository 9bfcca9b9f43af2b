using System;
using System.Runtime.Serialization;

using Brametix.Welvator.Models.Domain.Entities.Functions;
using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Global.Utilities.IDs;


namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    #region TeamMember

    /// <summary>
    /// Entity that represents a team member within a project.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TeamMember : User
    {
        #region Fields

        #region _canCreateStatusReports

        /// <summary>
        /// The rights flags default to false, so a new member has neither right until it is
        /// granted.
        /// </summary>
        private bool _canCreateStatusReports;

        #endregion _canCreateStatusReports

        #region _canManage

        private bool _canManage;

        #endregion _canManage

        #region _projectId

        /// <summary>
        /// Plain int, while ProjectMember.ProjectID is an ElvabexID. The two are not kept in step here.
        /// </summary>
        private int _projectId;

        #endregion _projectId

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance can create status reports.
        /// </summary> 
        [DataMember]
        public bool CanCreateStatusReports
        {
            get
            {
                return _canCreateStatusReports;
            }
            set
            {
                _canCreateStatusReports = value;
            }
        }

        /// <summary>
        /// Gets or sets the project id.
        /// </summary>
        [DataMember]
        public int ProjectId
        {
            get
            {
                return _projectId;
            }
            set
            {
                _projectId = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can add and remove project team members.
        /// </summary> 
        [DataMember]
        public bool CanManage
        {
            get
            {
                return _canManage;
            }
            set
            {
                _canManage = value;
            }
        }
        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TeamMember"/> class.
        /// </summary>
        public TeamMember()
            : this(ElvabexID.Empty)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TeamMember"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public TeamMember(ElvabexID id)
            : this(id, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty)
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TeamMember"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public TeamMember(ElvabexID id, string login, string name, string emailAddress, string virtualMeetingAddress)
            : this(id, login, name, emailAddress, virtualMeetingAddress, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TeamMember"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="login">The login.</param>
        /// <param name="name">The name.</param>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="virtualMeetingAddress">The virtual meeting address.</param>
        /// <param name="homepage">The homepage.</param>
        public TeamMember(ElvabexID id, string login, string name, string emailAddress, string virtualMeetingAddress, string homepage)
        {
            // These assign members inherited from User. No other member of User is set here.
            this.ID = id;
            this.Login = login;
            this.Name = name;
            

            this.EmailAddress = emailAddress;
            this.VirtualMeetingAddress = virtualMeetingAddress;
            this.Homepage = homepage;
        }

        #endregion Constructor
    }

    #endregion Team member
}
