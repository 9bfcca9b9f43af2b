namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Describes available "secondary" qualifiers that are used with Field Codes.
    /// </summary>
    public enum SecondaryQualifier
    {
        /// <summary>
        /// These are bit values that can be combined with OR. For example, MaxLen | DefaultValue is
        /// 0x6.
        /// </summary>
        None = 0x0,
        OnceOnly = 0x00000001,
        MaxLen = 0x00000002,
        DefaultValue = 0x00000004,
        Format1 = 0x00000008,
        Format2 = 0x00000010
    }
}
