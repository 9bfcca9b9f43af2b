namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	/// <summary>
	/// Values defining events recorded in the Journal
	/// </summary>
	public enum ClassEvent
	{
		/// <summary>
		/// Indicates a status report event.
		/// </summary>
		StatusReport = 1,
		
		/// <summary>
		/// Indicates a project creation event.
		/// </summary>
		ProjectCreation = 2,
		
		/// <summary>
		/// Indicates a project migration event.
		/// </summary>
		ProjectMigration = 3,
		
		/// <summary>
		/// Indicates a project closed event.
		/// </summary>
		ProjectClosed = 4,
		
		/// <summary>
		/// Indicates a project reopened event.
		/// </summary>
		ProjectReopened = 5,
		
		/// <summary>
		/// Indicates a project in trouble event.
		/// </summary>
		ProjectInTrouble = 6,
		
		/// <summary>
		/// Indicates a team leader change event.
		/// </summary>
		TeamLeaderChange = 7,
		
		/// <summary>
		/// Indicates a date change event.
		/// </summary>
		DateChange = 8,
		
		/// <summary>
		/// Indicates a Go event.
		/// </summary>
		Go = 9,

		/// <summary>
		/// Indicates a Conditional Go event.
		/// </summary>
		ConditionalGo = 10,
		
		/// <summary>
		/// Indicates a Kill event.
		/// </summary>
		Kill = 11,
		
		/// <summary>
		/// Indicates a Hold event.
		/// </summary>
		Hold = 12,
		
		/// <summary>
		/// Indicates a Recycle event.
		/// </summary>
		Recycle = 13,

		/// <summary>
		/// Indicates a pending decision event.
		/// </summary>
		PendingDecision = 14,
		
		/// <summary>
		/// Indicates a condition change event.
		/// </summary>
		ConditionChange = 15,
		
		/// <summary>
		/// Indicates a noted change event.
		/// </summary>
		NotesChange = 16,
		
		/// <summary>
		/// Indicates a Currency change event.
		/// </summary>
		CurrencyChange = 17
	}
}
