namespace Brametix.Welvator.Models.Domain.Entities.Legacy
{
	/// <summary>
	/// review Decision for VSGateReview
	/// </summary>
	public enum ReviewDecision
	{
		/// <summary>
		/// NotStarted
		/// </summary>
		NotStarted = 1,
		
		/// <summary>
		///  InReview
		/// </summary>
		InReview = 2,
		
		/// <summary>
		/// Declined
		/// </summary>
		Declined = 3,
		
		/// <summary>
		/// Approved
		/// </summary>
		Approved = 4,
		
		/// <summary>
		/// Rejected
		/// </summary>
		Rejected = 5,
		
		/// <summary>
		/// DidNotReview
		/// </summary>
		DidNotReview = 6,
		
		/// <summary>
		/// Skipped
		/// </summary>
		Skipped = 7,
		
		/// <summary>
		/// Reassigned
		/// </summary>
		Reassigned = 8
	}
}
