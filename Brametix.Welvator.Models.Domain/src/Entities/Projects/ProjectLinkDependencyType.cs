using System;
using System.Runtime.Serialization;

using Brametix.Global.Utilities.IDs;
using Brametix.Global.Utilities.Exceptions;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Describes a project link dependency type.
    /// </summary>
    [Serializable]
    [DataContract]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ProjectLinkDependencyType
    {
        /// <summary>
        /// A null ID allows a type that has not been assigned an identifier yet.
        /// </summary>
        private int? _id;
        /// <summary>
        /// Gets / sets the id.
        /// </summary>
        [DataMember]
        public int? ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        /// <summary>
        /// Gets / sets the name.
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _systemName;
        /// <summary>
        /// Gets / sets the system name
        /// </summary>
        [DataMember]
        public string SystemName
        {
            get { return _systemName; }
            set { _systemName = value; }
        }
    }

}
