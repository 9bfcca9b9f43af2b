namespace Brametix.Welvator.Models.Domain.Entities.Projects
{
    /// <summary>
    /// Project class types that permission checks single out.
    /// </summary>
    public enum ProjectClass
    {
        RiskClassType = 2
    }
}
