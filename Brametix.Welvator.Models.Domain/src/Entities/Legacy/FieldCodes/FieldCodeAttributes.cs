using System;

namespace Brametix.Welvator.Models.Domain.Entities.Legacy.FieldCodes
{
    /// <summary>
    /// An attribute that specifies that a property should be treated as a string by the field code interpolator.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class FieldCodeStringAttribute : Attribute
    {
    }

    /// <summary>
    /// An attribute that specifies that a property should be treated as an enumerable collection of strings by the field code interpolator.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class FieldCodeListAttribute : Attribute
    {
    }
}
