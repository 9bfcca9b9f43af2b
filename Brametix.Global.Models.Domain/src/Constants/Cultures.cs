using System.Globalization;

namespace Brametix.Global.Models.Domain.Constants
{
    /// <summary>
    /// Represents the member wise data used by the
    /// resource management objects
    /// </summary>
    public class Cultures
    {
        /// <summary>
        /// Default culture
        /// </summary>
        public const string Default = "en-US";

        /// <summary>
        /// CultureIinfo for en-US culture (English - United States).
        /// </summary>
        public static CultureInfo EnglishCulture = new CultureInfo(Default, false);
    }
}
