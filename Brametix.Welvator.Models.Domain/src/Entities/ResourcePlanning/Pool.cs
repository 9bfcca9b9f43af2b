using System;
using System.Collections.Generic;

using Brametix.Welvator.Models.Domain.Entities.Users;
using Brametix.Welvator.Models.Domain.Entities.Security;
using Brametix.Welvator.Models.Domain.Entities.ExtendedFields;

namespace Brametix.Welvator.Models.Domain.Entities.ResourcePlanning
{
    /// <summary>
    /// Represents a resource pool entity
    /// </summary>
    [Serializable]
    public class Pool
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="Pool"/> class.
        /// </summary>
        public Pool() { }
        #endregion

        #region Resource Pool Basic Info

        /// <summary>
        /// Gets or sets the owners.
        /// </summary>
        /// <value>The owners.</value>
        public List<User> AdditionalOwners { get; set; }

        /// <summary>
        /// Gets or sets the can assign.
        /// </summary>
        /// <value>The can assign.</value>
        public bool? CanAssign { get; set; }

        /// <summary>
        /// Gets or sets the can request.
        /// </summary>
        /// <value>The can request.</value>
        public bool? CanRequest { get; set; }

        /// <summary>
        /// Gets or sets the resource pool custom fields.
        /// </summary>
        /// <value>The resource pool custom fields.</value>
        public List<ExtendedField> ExtendedFields { get; set; }

        /// <summary>
        /// Gets or sets the has active demands.
        /// </summary>
        /// <value>The has active demands.</value>
        public bool HasActiveDemands { get; set; }

        /// <summary>
        /// Gets or sets the resource pool id.
        /// </summary>
        /// <value>The resource pool id.</value>
        public int ID { get; set; }

        /// <summary>
        /// Gets or sets the resource pool IsActive flag.
        /// </summary>
        /// <value>The resource pool IsActive flag.</value>
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted.
        /// </summary>
        /// <value><c>true</c> if this instance is deleted; otherwise, <c>false</c>.</value>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the is owner.
        /// </summary>
        /// <value>The is owner.</value>
        public bool? IsOwner { get; set; }

        /// <summary>
        /// Gets or sets the resource pool name.
        /// </summary>
        /// <value>The resource pool name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the owner.
        /// </summary>
        /// <value>The owner.</value>
        public User Owner { get; set; }

        /// <summary>
        /// Gets or sets the resource pool of the manager (owner).
        /// </summary>
        /// <value>The resource pool of the manager (owner).</value>
        public int OwnerID { get; set; }

        /// <summary>
        /// Gets or sets the related pools.
        /// </summary>
        /// <value>The related pools.</value>
        public List<Pool> RelatedPools { get; set; }

        /// <summary>
        /// Gets or sets the security list values.
        /// </summary>
        /// <value>The security list values.</value>
        public List<ObjectSecurityListValues> SecurityListValues { get; set; }

        /// <summary>
        /// Gets or sets the timesheet approvers.
        /// </summary>
        /// <value>The timesheet approvers.</value>
        public List<User> TimesheetApprovers { get; set; }

        /// <summary>
        /// Gets or sets the unit of measure.
        /// </summary>
        /// <value>The unit of measure.</value>
        public string UnitOfMeasure { get; set; }
        #endregion

        /// <summary>
        /// The ID of the resource users will get auto-assigned to when adding completing a submission to the pool
        /// </summary>
        public int? AutoCalcResourceID { get; set; }
    }
}
