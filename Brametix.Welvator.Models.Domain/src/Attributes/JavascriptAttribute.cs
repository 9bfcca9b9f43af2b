using System;

namespace Brametix.Welvator.Models.Domain.Attributes
{
    /// <summary>
    /// Represents an attribute to identify a control
    /// that has an external JavaScript dependency.
    /// </summary>
    public sealed class JavascriptAttribute : Attribute
    {
    }
}
