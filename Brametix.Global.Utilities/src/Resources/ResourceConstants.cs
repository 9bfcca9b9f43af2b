/*
 * Holds error codes as ushort constants; GetResource(int) reads the message of each under the key
 * Error plus the number, so ErrorProjectIsClosed is looked up as Error584.
 */
namespace Brametix.Global.Utilities.Resources
{
    /// <summary>
    /// Error codes whose messages are read with <see cref="ResourceUtils.GetResource(int)"/>.
    /// </summary>
    public static class ResourceConstants
    {
        public const ushort ErrorCompareDoesNotPass = 578;
        public const ushort ErrorCompareDoesWorkflowRequiresActivitiesCompleted = 579;
        public const ushort ErrorCompareNotAllowedToUpdateFunction = 580;
        public const ushort ActivityFieldNameNotEmpty = 581;
        public const ushort ErrorAddActivityNotAllowed = 582;
        public const ushort ErrorProjectIsClosed = 584;
        public const ushort ErrorIsStageLocked = 585;
    }
}
