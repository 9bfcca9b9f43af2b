/*
 * Holds one user's permission flags for one access group: access, team management and management
 * rights, plus rights to create, delete and migrate projects and to delete activities. The flag
 * properties and AccessGroupId carry EntityData attributes, with AccessGroupId mapped from the
 * name AccessNodeID rather than its own name.
 */
using System;
using Brametix.Global.Utilities.SqlDatabase;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
    
    /// <summary>
    /// This entity is little wonky and should not be used throughout the app as a base.
    /// The old entity inherited from AccessGroup, which a UserAccessGroup is not if that framework doesn't know about other levels.
    /// </summary>
    public class UserAccessGroup
    {
        [EntityData("AccessNodeID", isMapped: true)]
        public int AccessGroupId { get; set; }
        /// <summary>
        /// UserId has no EntityData attribute, unlike AccessGroupId and the permission flags.
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// ParentId, Level, Rank and Name are marked Obsolete and carry no EntityData attribute,
        /// but still hold whatever values are set.
        /// </summary>
        [Obsolete("This should not be needed in this this entity.  If it is, consider inhertiting from AcccessGroup entity.  Please talk to an Architect.")]
        public int? ParentId { get; set; }
        [Obsolete("This should not be needed in this this entity.  If it is, consider inhertiting from AcccessGroup entity.  Please talk to an Architect.")]
        public int? Level { get; set; }
        [Obsolete("This should not be needed in this this entity.  If it is, consider inhertiting from AcccessGroup entity.  Please talk to an Architect.")]
        public int Rank { get; set; }
        [Obsolete("This should not be needed in this this entity.  If it is, consider inhertiting from AcccessGroup entity.  Please talk to an Architect.")]
        public string Name { get; set; }
        [EntityData("CanAccess", isMapped: true)]
        public bool CanAccess { get; set; }
        [EntityData("CanManageTeam", isMapped: true)]
        public bool CanManageTeam { get; set; }
        [EntityData("CanManage", isMapped: true)]
        public bool CanManage { get; set; }


        [EntityData("CanCreateProjects", isMapped: true)]
        public bool CanCreateProjects { get; set; }

        [EntityData("CanDeleteProjects", isMapped: true)]
        public bool CanDeleteProjects { get; set; }

        [EntityData("CanMigrateProjects", isMapped: true)]
        public bool CanMigrateProjects { get; set; }

        [EntityData("CanDeleteActivities", isMapped: true)]
        public bool CanDeleteActivities { get; set; }

        /// <summary>
        /// Returns the object hash, which is per instance; Equals is not overridden, so both
        /// equality and hashing stay by reference.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
