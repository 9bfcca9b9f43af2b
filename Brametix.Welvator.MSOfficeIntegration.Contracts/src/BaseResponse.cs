namespace Brametix.Welvator.MSOfficeIntegration.Contracts.ViewModels
{
    /// <summary>
    /// Response wrapper to be used with Addin when success or failure is needed before making any UI request.
    /// Wrapping possible response values within this. 
    /// It will make sure even if requests fails UI message is shown.
    /// </summary>
    public class BaseResponse
    {
        /// <summary>
        /// Defaults to true, so a newly created response, or a deserialized one whose payload omits
        /// Success, reports success until a failure path explicitly sets it to false.
        /// ShowMessageOnSuccess still defaults to false.
        /// </summary>
        private bool _success = true;

        /// <summary>
        /// Success flag of response operation.
        /// </summary>
        public bool Success
        {
            get
            {
                return _success;
            }

            set
            {
                _success = value;
            }
        }

        /// <summary>
        /// Localized message to be shown on Excel in cases of success or error.
        /// </summary>
        public string LocalizedMessage { get; set; }

        /// <summary>
        /// Exception message to be shown in cases of exception.
        /// </summary>
        public string ExceptionMessage { get; set; }

        /// <summary>
        /// Flag to identify whether to show message dialogs in cases of success.
        /// On SaveEvaluationData.
        /// </summary>
        public bool ShowMessageOnSuccess { get; set; }
    }
}
