namespace Brametix.Welvator.Models.Domain.Enums
{
    /// <summary>
    /// This enum represents the errors that are possible in the execution of a Mobile service.
    /// </summary>
    public enum MobileServicesError
    {
        /// <summary>
        /// NoError is 0, so a default value means success. The rest follow in order, for example
        /// NotAuthorized is 5.
        /// </summary>
        NoError = 0,
        ProjectNotFound,
        DiscussionNotFound,
        PostNotFound,
        ProjectClosed,
        NotAuthorized,
        NameMissing,
        UnexpectedError,
        MetricNotFound   
    }
}
