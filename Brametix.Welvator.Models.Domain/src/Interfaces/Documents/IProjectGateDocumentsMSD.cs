namespace Brametix.Welvator.Models.Domain.Interfaces.Documents
{
	using System.Collections.Generic;
	using Brametix.Welvator.Models.Domain.Entities.Documents;
	using Brametix.Global.Factories.Interfaces;
	using Brametix.Global.Models.Domain.Interfaces.Msd;

	/// <summary>
	/// Interface used to get Gate Documents 
	/// </summary>
	public interface IProjectGateDocumentsMSD : IMsd, IUnknown, IDal
	{
		/// <summary>
		/// Returns a list of Gate documents for the project and phase. 
		/// </summary>
		/// <param name="projectID">ID project.</param>
		/// <param name="phaseID">ID phase.</param>
		/// <param name="userID">ID of the user running the query.</param>
		/// <returns></returns>
		List<ProjectGateDocument> GetProjectGateDocuments(int projectID, int phaseID, int userID);
	}
}
