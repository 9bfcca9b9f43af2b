using System;
using System.Collections.Generic;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    /// <summary>
    /// This object represents a node in an access hierarchy such as those used for Departments, Geographies, and Models
    /// </summary>
    [Serializable]
    public class AccessNode
    {
        /// <summary>
        /// The Level of this node in the Hierarchy.  The top level is 0
        /// </summary>
        public int? Level { get; set; }
        /// <summary>
        /// The unique ID of this node
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// The unique ID of the parent node
        /// </summary>
        public int? ParentId { get; set; }
        /// <summary>
        /// The name of the node, translated if the system is set to translate
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Stores a | delimited list of Ids from the top of the hierarchy to this element
        /// </summary>
        public string Hierarchy { get; set; }
        /// <summary>
        /// List of any Child Nodes.  This should be deleted because it does not belong in this domain model.  Use this information for WCF data, not for type passing or service calling
        /// </summary>
        [Obsolete("This does not belong in the base entity")]
        public List<AccessNode> Children { get; set; }
        /// <summary>
        /// Used as a view indicator of whether this node is selected.  This should be deleted because it does not belong in this domain model.  Use this information for WCF data, not for type passing or service calling
        /// </summary>
        [Obsolete("This is a view specific property it does not belong in the domain model")]
        public bool? Selected { get; set; }

        /// <summary>
        /// Property to tell whether this node contains Child Nodes.  This should be deleted because it does not belong in this domain model.  Use this information for WCF data, not for type passing or service calling
        /// </summary>
        [Obsolete("This is a view specific property it does not belong in the domain model")]
        public bool IsFolder { get; set; }
    }
}
