namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
    /// <summary>
    /// Types of portfolio roles
    /// </summary>
    public enum UserRoleType
    {
        /// <summary>
        /// Numbering starts at 3, and the later members follow as 4, 5 and 6.
        /// </summary>
        PortfolioLoad = 3,
        PortfolioCommit,
        ScenarioLoad,
        ScenarioSave
    }
}
