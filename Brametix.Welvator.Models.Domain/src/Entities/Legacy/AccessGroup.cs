using System;
using System.Runtime.Serialization;

using Brametix.Global.Utilities.IDs;
using Brametix.Welvator.Models.Domain.Entities.Base;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Represents a Security Group.
    /// </summary>
    [DataContract]
    [Obsolete("Use Brametix.Welvator.Models.Domain.Entities.Users.AccessNode instead.")]
    public sealed class AccessGroup : EntityBase
    {
        /// <summary>
        /// A unique identifier for this access group.
        /// </summary>
        [DataMember]
        public ElvabexID ID {get; set;}


        /// <summary>
        /// The node immediately above this one in the Hierarchy tree.  Used to construct the Hierarchy.
        /// </summary>
        
        /// <remarks>
        /// This is a VERY LIMITED IMPLEMENTATION of the Hierarchy.  For example, it isn't connected to nodes
        /// not close to it in the Hierarchy
        /// </remarks>

        [DataMember]
        public int Parent {get; set;}

        
        /// <summary>
        /// The name of this node.  This is a limited length for the UI in mind.
        /// </summary>
        [DataMember]
        public string Name {get; set;}

        
        /// <summary>
        /// The full Hierarchy to this item, all parent items (up the tree to the root) and this node are represented 
        /// by their first two letters and separated by a slash.  A JOIN is then made to the Org Unit or the Role table 
        /// (as the case may be) to get the actual name.  This is designed to help us sort the logins easily when lookin 
        /// up the users on the admin Login page.
        /// </summary>
        [DataMember]
        public string Hierarchy {get; set;}


        /// <summary>
        /// How many parent nodes up to get to the root.
        /// </summary>
        [DataMember]
        public int Level {get; set;}


        /// <summary>
        /// Flag to determine if child roles may be added to this role. 
        /// </summary>
        [DataMember]
        public bool CanManage {get; set;}
        }
    }
