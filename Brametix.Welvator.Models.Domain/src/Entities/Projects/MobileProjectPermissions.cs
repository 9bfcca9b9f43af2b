using System;

namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// A flag-based enum for determining the Action permissions of mobile users/projects.
    /// </summary>
    [Flags]
    public enum MobileProjectPermissions
    {
        /// <summary>
        /// Combine permissions with OR. For example, StatusReport plus Discussions is 0x5.
        /// </summary>
        None = 0x00000000,
        CanCreateStatusReport = 0x00000001,
        CanProposeGateDecision = 0x00000002,
        /// <summary>
        /// Being allowed to create discussions also allows replying to them.
        /// </summary>
        CanCreateDiscussions = 0x00000004,
        //Also effectively CanReplyToDiscussions
    }
}
