namespace Brametix.Welvator.Models.Domain.Enums.Portfolio
{
	/// <summary>
	/// Portfolio Tool project custom event types
	/// </summary>
	public enum CustomEventProjectAction
	{
		/// <summary>
		/// None is 0. Every later value is implied by its alphabetical position, so a new member
		/// inserted in order renumbers the ones after it.
		/// </summary>
		None = 0,
		Close,
		Copy,
		Create,
		CreateFrom,
		Exclude,
		ForceIn,
		GateDecision,
		GateNote,
		Include,
		Open,
		Pause,
		RankChange,
		Shift,
		StatusNote
	}
}
