using System;

namespace Brametix.Welvator.Models.Domain.Entities.Users
{
    /// <summary>
    /// Object used to hold Notification settings.
    /// </summary>
    public class Notification
    {
        /// <summary>
        /// This type has no serialization attributes, unlike the other user entities.
        /// </summary>
        public Notification()
        {
        }

        /// <summary>
        /// Gets or sets the ID of the notification to instruct whether to change or to look up data for
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Gets or sets the notification code which is a hard coded system static identifer.
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Gets or sets the notification name, ie. Deliverable Activation, which is displayed to the end user.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Determines if the notification is an instant notification
        /// </summary>
        public bool IsInstant { get; set; }
        /// <summary>
        /// Gets or sets the resource key of the Notification.
        /// </summary>
        public string ResourceKey { get; set; }
    }
}
