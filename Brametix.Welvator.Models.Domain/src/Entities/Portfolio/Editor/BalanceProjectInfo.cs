namespace Brametix.Welvator.Models.Domain.Entities.Portfolio.Editor
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Data transfer class for server side calculation progress.
    /// </summary>
    [Serializable]
    public class BalanceProjectInfo
    {
        /// <summary>
        /// Percent Complete value to use when signalling the start of shifting projects to accommodate new or changed information from the CPM table calculations.
        /// </summary>
        public const int InitializePercentComplete = 10;

        /// <summary>
        /// Percent Complete value to use when signalling nearing the end of shifting projects to accommodate new or changed information from the CPM table calculations.
        /// </summary>
        public const int FinalizePercentComplete = 90;

        /// <summary>
        /// Collection of project names that has analytics data that is either cyclical or too many analytics passes are occurring.
        /// </summary>
        public List<string> BadProjectNames { get; set; }

        /// <summary>
        /// Percent Complete of the current state of the server calculation process.
        /// </summary>
        public int PercentComplete { get; set; }

        /// <summary>
        /// Name of the project in progress during the status retrievals.
        /// </summary>
        public string InProgressProjectName { get; set; }

        /// <summary>
        /// Shift size of the project in progress in epochs.
        /// </summary>
        public int? InProgressShift { get; set; }

        /// <summary>
        /// Gets whether the calculations is running or no.
        /// </summary>
        public bool IsInProgress
        {
            get
            {
                // Both 0 and 100 count as not running. Cancellation also ends the running state at
                // any percentage, for example 50 when IsCancelled is set.
                return this.PercentComplete > 0 && this.PercentComplete < 100 && !this.IsCancelled;
            }
        }

        /// <summary>
        /// Gets or sets whether CPM table calculation and project shifting has been cancelled.
        /// </summary>
        public bool IsCancelled { get; set; }

        /// <summary>
        /// Gets or sets whether project shift was detected.
        /// </summary>
        public bool IsShifted { get; set; }

        /// <summary>
        /// Gets or sets whether project data has been changed (e.g. metric values or reference to another project).
        /// </summary>
        public bool ProjectsChanged { get; set; }

        /// <summary>
        /// Exception information thrown during calculations and data retrieval.
        /// </summary>
        public Exception Exception { get; set; }
    }
}
