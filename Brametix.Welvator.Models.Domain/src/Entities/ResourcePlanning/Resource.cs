using System;
using System.Collections.Generic;
using System.Linq;


namespace Brametix.Welvator.Models.Domain.Entities.ResourcePlanning
{
    /// <summary>
    /// The resource entity.
    /// </summary>
    [Serializable]
    public class Resource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Resource"/> class.
        /// </summary>
        public Resource()
        {
            // Capacities starts empty, but ParentResourceIDs is left null until it is assigned.
            Capacities = new List<ResourceCapacity>();
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the ELVABEXUserID.
        /// </summary>
        /// <value>The user id.</value>
        public int UserID { get; set; }

        /// <summary>
        /// Gets or sets the ResourcePoolID.
        /// </summary>
        /// <value>The pool id.</value>
        public int PoolID { get; set; }

        /// <summary>
        /// Gets or sets the parent resource ids.
        /// </summary>
        /// <value>The parent resource ids.</value>
        public List<int> ParentResourceIDs { get; set; }

        /// <summary>
        /// Gets or sets whether the resource is calculated
        /// from a calculation
        /// </summary>
        public bool IsCalculatedCapacity { get; set; }

        /// <summary>
        /// Gets or sets a list of resource capacities for the resource
        /// </summary>
        public List<ResourceCapacity> Capacities { get; set; }
    }
}
