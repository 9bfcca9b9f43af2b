using System.Collections.Generic;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Models.Domain.Interfaces.Msd;
using Brametix.Welvator.Models.Domain.Entities.Documents;


namespace Brametix.Welvator.Models.Domain.Interfaces.Documents
{
    /// <summary>
    /// Data contract for project gate documents, with reads by document ids, by project, phase and
    /// user, and by project ids.
    /// </summary>
    public interface IProjectGateDocumentsDal : Global.Models.Domain.Interfaces.Msd.IDal, IUnknown
    {
        /// <summary>
        /// This method returns a the Project Gate Documents associated to the project.
        /// </summary>
        /// <param name="documentIds">The document Ids.</param>
        /// <returns>Returns an enumerable list of ProjectGateDocument data.</returns>
        IEnumerable<ProjectGateDocument> GetProjectGateDocuments(IEnumerable<int> documentIds);

        /// <summary>
        /// This method is used to gets a list of project gate documents for a given phase.
        /// </summary>
        /// <param name="projectID"> The ID of the project for which we are retrieving the Project Gate Documents. </param>
        /// <param name="phaseID"> The ID of the phase for which we are retrieving the Project Gate Documents. </param>
        /// <param name="userID"> The ID of the user for which we are retrieving the Project Gate Documents. </param>
        /// <returns> In the structured XML, the documents are returned in the ProjectGateDocuments element. </returns>
        List<ProjectGateDocument> GetProjectGateDocuments(int projectID, int phaseID, int userID);

        /// <summary>
        /// This method will return a list of Project Gate Document Ids for the Projects provided.
        /// </summary>
        /// <param name="projectIds">The Projects to return Project Gate Documents for.</param>
        /// <returns>A list of Project Gate Document Ids related to these projects.</returns>
        IEnumerable<int> GetProjectGateDocumentIdsByProjectIds(IEnumerable<int> projectIds);
    }
}
