/*
 * Keeps error codes as ushort constants; the values are not in declaration order, so check all of
 * them before adding one.
 */
namespace Brametix.Global.Utilities
{
    /// <summary>
    /// Error codes passed to LocalizableException.
    /// </summary>
    public static class ErrorCodes
    {
        public const ushort InvalidStringValueSpecified = 514;
        public const ushort NullNameString = 534;
        public const ushort IncorrectReferenceTableSystemNameFormat = 547;
        public const ushort RefTableColumnNamesNotUnique = 522;
    }
}
