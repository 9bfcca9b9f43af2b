namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Indicates whether a given notification publish type is instant or pulled.
    /// </summary>
    public enum NotificationType
    {
        /// <summary>
        /// Starts at 1, so 0 is not a named member.
        /// </summary>
        StatusReport = 1,
        Instant = 2
    }

    public enum NotificationFormat
    {
        /// <summary>
        /// Starts at 1, so 0 is not a named member.
        /// </summary>
        Text = 1,
        Html = 2
    }
}
