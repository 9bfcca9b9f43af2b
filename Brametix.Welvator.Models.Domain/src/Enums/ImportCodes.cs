namespace Brametix.Welvator.Models.Domain.Enums
{
    public enum ImportCodes 
    {
        /// <summary>
        /// Values 1 to 7 must match the codes used in the import templates.
        /// </summary>
        None = 0,
        // These values come from the various Import templates
        ResourceDemands = 1,
        ResourceCapacities = 2,
        Resources = 3,
        DemandCurves = 4,
        ResourcePools = 5,
        ResourceDemandValues = 6,
        Projects = 7
    }
}
