namespace Brametix.Welvator.Models.Domain.Interfaces.Configuration {
	using System.Collections.Generic;
	using Brametix.Welvator.Models.Domain.Entities.Assignments;
	using Brametix.Global.Factories.Interfaces;
	using Brametix.Global.Models.Domain.Interfaces.Msd;

	/// <summary>
	/// MSD interface for DomainMSD
	/// </summary>
	public interface IDomainMSD : IMsd, IUnknown, IDal {

		/// <summary>
		/// Gets all the Assignment statuses in the database.
		/// </summary>
		/// <returns>An IEnumerable of Statuses</returns>
		IEnumerable<AssignmentStatus> GetAssignmentStatuses();
	}
}
