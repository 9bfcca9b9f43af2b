using System;

namespace Brametix.Welvator.Models.Domain.Attributes
{
    /// <summary>
    /// Represents an attribute to be used with a portfolio management's scenario change
    /// </summary>
    public sealed class ScenarioAttribute : Attribute
    {
    }
}
