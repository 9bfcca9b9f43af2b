namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Status codes of a deliverable (the Completed status code is 1, as in the fixed status codes).
    /// </summary>
    internal enum CTMS_DELIVERABLE_STATUS
    {
        /// <summary>
        /// Completed
        /// </summary>
        cdsCompleted = 1
    }
}
