using System;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    ///   This enumeration describes the various types of QuickControls.
    /// </summary>
    [Serializable]
    public enum QuickControlType
    {
        /// <summary>
        /// The only member is 17, so default(QuickControlType), which is 0, has no name.
        /// </summary>
        ElvabexUserControl = 17
    }
}
