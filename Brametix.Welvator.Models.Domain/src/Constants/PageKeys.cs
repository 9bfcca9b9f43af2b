/*
 * Holds six static page-key strings for project pages. The empty instance constructor adds
 * nothing, so all use goes through the static fields, which any code can reassign.
 */
namespace Brametix.Welvator.Models.Domain.Constants
{
    public class PageKeys
    {
        public PageKeys()
        {
        }

        public static string ProjectCreate = "PROJECT_CREATE";
        public static string ProjectDetails = "PROJECT_DETAILS";
        public static string ProjectHome = "PROJECT_HOME";
        public static string ProjectMetrics = "PROJECT_METRICS";
        public static string ProjectPortfolio = "PROJECT_PORTFOLIO";
        public static string ProjectStatusReport = "PROJECT_STATUSREPORT";
    }
}
