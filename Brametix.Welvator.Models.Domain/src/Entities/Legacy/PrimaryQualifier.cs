namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
    /// <summary>
    /// Describes available "primary" qualifiers that are used with Field Codes.
    /// </summary>
    public enum PrimaryQualifier
    {
        /// <summary>
        /// Each member is a single bit, so qualifiers combine with bitwise OR, although the enum
        /// has no [Flags] attribute. For example, DisplayName | DataType is 0x5.
        /// </summary>
        None = 0x0,			
        DisplayName = 0x00000001,
        Description = 0x00000002,
        DataType = 0x00000004,
        /// <summary>
        /// The four ListItems values each choose a different list separator or layout.
        /// </summary>
        ListItems_Pipe = 0x00000008,
        ListItems_Comma = 0x00000010,
        ListItems_CR = 0x00000020,
        ListItems_Table = 0x00000040,
        Updateable = 0x00000080,
        ProjectCurrency = 0x00000100,
        CorporateCurrency = 0x00000200
    }
}
