using Brametix.Welvator.Models.Domain.Attributes;

namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// Describes the action to take when adding/updating an item that another user may have changed since the user downloaded it.
    /// </summary>
    [Javascript]
    public enum ActionFlag
    {
        /// <summary>
        /// This ActionFlag means that if someone else changed the resource, our entry should be "gracefully" ignored.
        ///    For instance, delete a file that doesn't exist, save a change after someone else deletes it.
        /// </summary>
        NoChange = 0,

        /// <summary>
        ///   If another user modified the item since this user downloaded it, it will
        ///   be overwritten.  Does not require the source to exist.
        /// </summary>
        Add = 1,

        /// <summary>
        ///   If another user modified the item since this user downloaded it, the update will fail.  Requires
        ///   the source record to exist.
        /// </summary>
        Update = 2,

        /// <summary>
        ///   If another user modified the item since this user downloaded it, the delete will fail. Requires the source
        ///   record to exist.
        /// </summary>
        Delete = 3
    }
}
