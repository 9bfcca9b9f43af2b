namespace Brametix.Welvator.Models.Domain.Enums
{
	/// <summary>
	/// Types of projects in the system
	/// </summary>
	public enum ProjectType
	{
		/// <summary>
		/// No member has the value zero, so default(ProjectType) is not a named type.
		/// </summary>
		Gated = 1,
		Idea = 2,
		NonGated = 3
	}
}
