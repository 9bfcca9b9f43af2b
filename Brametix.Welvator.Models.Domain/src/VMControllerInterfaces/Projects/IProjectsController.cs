using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using Brametix.Welvator.Models.Domain.Exceptions;
using Brametix.Welvator.Models.Domain.ViewModels;
using Brametix.Global.Factories.Interfaces;
using Brametix.Global.Utilities.IDs;

namespace Brametix.Welvator.Models.Domain.VMControllerInterfaces.Projects
{
    /// <summary>
    /// The VM Controller for the various non-project viewmodel pages and dialogs.
    /// </summary>
    public interface IProjectsController : IUnknown
    {
        /// <summary>
        /// Updates the project matrix metrics for projects that use the given matrix and are associated with the same configuration reference ID and data reference table ID.
        /// </summary>
        /// <param name="matrixSystemName">The matrix system name.</param>
        /// <param name="configReferenceTableID">The configuration reference ID.</param>
        /// <param name="dataReferenceTableID">The data reference table ID.</param>
        /// <returns></returns>
        List<ImportMatrixException> UpdateProjectMatrixMetricsForImport(string matrixSystemName, int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Validates if columns in projectmatrixmetric data table for projects that use the given matrix and are associated with the same configuration reference ID and data reference table ID, can be deleted.
        /// </summary>
        /// <param name="matrixSystemName">The matrix system name.</param>
        /// <param name="configReferenceTableID">The configuration reference ID.</param>
        /// <param name="dataReferenceTableID">The data reference table ID.</param>
        /// <returns></returns>
        List<ImportMatrixException> ValidateProjectMatrixMetricsForImport(string matrixSystemName, int configReferenceTableID, int dataReferenceTableID);

        /// <summary>
        /// Gets the condition <see cref="ProjectGateCondition"/> and sublist items <see cref="ProjectGateConditionSublist"/> for the <see cref="Project"/> previous <see cref="ProjectGate"/>.
        /// </summary>
        /// <param name="projectID">The project ID.</param>
        /// <returns>Completed <see cref="ProjectGateCondition"/> and <see cref="ProjectGateConditionSublist"/> for the <see cref="Project"/> previous <see cref="ProjectGate"/> gate.</returns>
        PreviousGateConditionsViewModel GetProjectGateConditions(int projectID);

        /// <summary>
        /// Confirms the previous condistions for the given project.
        /// This marks the PreviousGateConditionNotMet as false on the project's current gate (or gate that the 
        /// project just transitioned to ie current phase = 4, project gate = 3, transtioned = true ??)
        /// </summary>
        /// <param name="projectID">The project ID.</param>
        void ConfirmPreviousGateConditions(int projectID, int phaseID);

        /// <summary>
        /// Updates the project's stage/gate date in the database.
        /// </summary>
        /// <param name="projectID">ID of the project to update.</param>
        /// <param name="phaseID">The project's current phaseID.</param>
        /// <param name="gateDate">The new project gate date (ie date that the project is forecasted to move on</param>
        /// <param name="reasonID">The new project gate date reason.</param>
        void UpdateProjectGateDate(ElvabexID projectID, ElvabexID phaseID, DateTime? gateDate, ElvabexID reasonID);

        /// <summary>
        /// Updates the project start/stop dates in the database.
        /// </summary>
        /// <param name="projectID">The ID of the project to update.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        void UpdateProjectDates(ElvabexID projectID, DateTime? startDate, DateTime? endDate);

        /// <summary>
        /// Calculates the project metrics. (This will recalculate the metrics and insert them into the DB)
        /// </summary>
        /// <param name="projectID">ID of the project.</param>
        void CalculateProjectMetrics(int projectID);
    }
}
