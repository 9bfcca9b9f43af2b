namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    ///   Really only used in ELVABEX2, but and OldValue and NewValues are Strings for DataSerialization
    /// </summary>
    public enum DomainClassEvents
    {
        /// <summary>
        /// OldValue and NewValue are kept as strings so that they serialize.
        /// </summary>
        StatusReport = 1,
        ProjectCreation = 2,
        ProjectMigration = 3,
        ProjectClosed = 4,
        ProjectReOpened = 5,
        InTroubleChange = 6,
        TeamLeaderChange = 7,
        GateDateChange = 8,
        /// <summary>
        /// Values 9 to 14 log the gate decisions, one value per decision.
        /// </summary>
        GateDecision_Go = 9,
        GateDecision_ConditionalGo = 10, // v10.3
        GateDecision_Kill = 11,
        GateDecision_Hold = 12,
        GateDecision_Recycle = 13,
        GateDecision_NoDecision = 14,
        GateConditionChange = 15,
        GateNotesChange = 16,
        CurrencyChange = 17,
        GateDateChangebyPortfolioOptimizer = 18,
        StageLocked = 19,
        StageUnlocked = 20,
        AdvanceToGate = 21,
        GateKeeperDecision = 22,
        GateKeeperChange = 23,
        StatusReportDeleted = 24,
        ProjectNameChange = 25,
        AdvanceToStage = 26,
        /// <summary>
        /// This logs when a team leader adds a user to, or removes one from, a project the team
        /// leader leads.
        /// </summary>
        TeamLeaderManageTeamChange = 27, // Logs when a TL adds or removes a user from a project that he is TL of.
    }
}
