namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// Simple enum to relay whether a metadata page should be visible, editable or hidden.
    /// </summary>
    public enum MetadataPageDisplayValues
    {
        /// <summary>
        /// Display a component as Hidden.
        /// </summary>
        Hide = 0,
        /// <summary>
        /// Display a component as visible, but not editable.
        /// </summary>
        Show = 1,
        /// <summary>
        /// Display a component as visible and editable.
        /// </summary>
        Edit = 2,
    }
}
