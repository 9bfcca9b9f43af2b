using System;

namespace Brametix.Welvator.Models.Domain.Enums
    {
    /// <summary>
    /// Enum for workflow automated action types
    /// </summary>
    public enum WorkflowAutomatedActionType
        {
        /// <summary>
        /// Zero is None, so an unset action performs nothing.
        /// </summary>
        None = 0,
        SetGateDate = 1,
        CreatePDF = 2
        }
    }
