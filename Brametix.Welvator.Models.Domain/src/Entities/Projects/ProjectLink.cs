using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Brametix.Welvator.Models.Domain.Entities.Configuration;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Defines a project link
    /// </summary>
    [Serializable]
    [DataContract]
    [ComVisible(true)]
    public class ProjectLink : LinkType
    {
        /// <summary>
        /// The backing fields below serve only the properties marked DataMember. Members without
        /// DataMember are left out when this type goes through a data contract serializer.
        /// </summary>
        private int _projectLinkID;
        private int _leftProjectID;
        private int _rightProjectID;
        private string _comments;
        private List<int> _toProjectIDs;
        private ProjectLinkDependencyType _dependency;
        private bool _visible;

        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectLink()
        {
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the name of the linked to project.
        /// </summary>
        /// <value>The name of the linked to project.</value>
        public string LinkedToProjectName { get; set; }
        /// <summary>
        /// ProjectName, InConflict, the conflict fields, UpdatedOn, UpdatedBy and Depth have no
        /// DataMember. They are not carried across a data contract service call, so the receiver
        /// sees their default values.
        /// </summary>
        public string ProjectName { get; set; }

        public bool InConflict { get; set; }

        /// <summary>
        /// Both conflict fields are nullable, so a link that has never been in conflict can hold
        /// null here rather than zero or a minimum date.
        /// </summary>
        public int? ConflictCreatedBy { get; set; }

        public DateTime? ConflictCreatedOn { get; set; }

        public DateTime UpdatedOn { get; set; }

        public int UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets the project link ID.
        /// </summary>
        /// <value>The project link ID.</value>
        [DataMember]
        public int ProjectLinkID
        {
            get { return _projectLinkID; }
            set { _projectLinkID = value; }
        }

        /// <summary>
        /// Gets or sets the left project ID.
        /// </summary>
        /// <value>The left project ID.</value>
        [DataMember]
        public int LeftProjectID
        {
            get { return _leftProjectID; }
            set { _leftProjectID = value; }
        }

        /// <summary>
        /// Gets or sets the right project ID.
        /// </summary>
        /// <value>The right project ID.</value>
        [DataMember]
        public int RightProjectID
        {
            get { return _rightProjectID; }
            set { _rightProjectID = value; }
        }

        /// <summary>
        /// Gets or sets the comments.
        /// </summary>
        /// <value>The comments.</value>
        [DataMember]
        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        /// <summary>
        /// Gets or sets the depth of this project link.  This is evaluated since the last project link of this type that was added.
        /// </summary>
        /// <value>The depth.</value>
        public int Depth { get; set; }

        /// <summary>
        /// Gets or sets the list of project IDs that this project ID has been linked to.
        /// </summary>
        [DataMember]
        public List<int> ToProjectIDs
        {
            // The list is stored and returned as the same reference. It stays null until a caller
            // assigns it.
            get { return _toProjectIDs; }
            set { _toProjectIDs = value; }
        }

        /// <summary>
        /// The dependency value travels as its enum member. A member added on only one side of a
        /// call will not round-trip.
        /// </summary>
        [DataMember]
        public ProjectLinkDependencyType Dependency
        {
            get { return _dependency; }
            set { _dependency = value; }
        }

        [DataMember]
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        } 
        #endregion
    }

}
