namespace Brametix.Welvator.MSOfficeIntegration.Shared.Helpers
{
    /// <summary>
    /// Wraps a single value as the JSON body of a service call, e.g. {"Value":"key"}.
    /// </summary>
    /// <typeparam name="T">Type of the wrapped value</typeparam>
    public class DTO<T>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">The value to send</param>
        public DTO(T value)
        {
            Value = value;
        }

        /// <summary>
        /// The wrapped value
        /// </summary>
        public T Value { get; set; }
    }
}
