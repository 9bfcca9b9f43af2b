/*
 * Holds one static, reassignable marker string for a list with no value selected.
 */
namespace Brametix.Welvator.Models.Domain.Constants
{
    public class Metrics
    {
        public Metrics()
        {
        }

        public static string NoListValueSelected = "[ELVABEX_NO_VALUE_SELECTED]";
    }
}
