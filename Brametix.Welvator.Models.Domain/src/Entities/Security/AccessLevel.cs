using System;

namespace Brametix.Welvator.Models.Domain.Entities.Security
{
    /// <summary>
    ///   AccessLevel describes the access level associated with an AccessGroup.
    ///   Each access group can have one or more access levels which
    ///   determine what the members of the AccessGroups are
    ///   able to do. 
    /// </summary>
    [Obsolete("The use of this enum is not neccessary.  We should be using the boolean CanXXX flags in Brametix.Welvator.Models.Domain.Entities.Users.AccessNode")]
    public enum AccessLevel
    {
        /// <summary>
        /// Access is 0, so it is the default level.
        /// </summary>
        Access = 0,
        ManageTeam = 1, // Allow Edit Team list on a gate where they have process edit rights.
        ManageProcess = 2,
        /// <summary>
        /// This permits creating new projects through the INBOX.
        /// </summary>
        AddProject = 3, // Allow creation of new projects using INBOX
        MigrateProject = 4,
        DeleteProject = 5,
        DeleteActivity = 6
    }
}
