/*
 * Role checks on the current thread's principal for managing functions and functional areas.
 * Adding, updating or deleting either passes for role "AD" or "PD", while updating function users
 * needs "AD" alone. Each call reads Thread.CurrentPrincipal afresh, so the result follows whatever
 * principal the calling thread holds at that moment.
 */
using System.Threading;

namespace Brametix.Welvator.Models.Domain.Helpers
{
    public static class FunctionsSecurity
    {
        public static bool RequestorCanAddFunction()
        {
            return Thread.CurrentPrincipal.IsInRole("AD")
                || Thread.CurrentPrincipal.IsInRole("PD");
        }

        public static bool RequestorCanAddFunctionalArea()
        {
            return Thread.CurrentPrincipal.IsInRole("AD")
                   || Thread.CurrentPrincipal.IsInRole("PD");
        }

        public static bool RequestorCanDeleteFunction()
        {
            return Thread.CurrentPrincipal.IsInRole("AD")
                || Thread.CurrentPrincipal.IsInRole("PD");
        }

        public static bool RequestorCanDeleteFunctionalArea()
        {
            return Thread.CurrentPrincipal.IsInRole("AD")
                   || Thread.CurrentPrincipal.IsInRole("PD");
        }

        public static bool RequestorCanUpdateFunction()
        {
            return Thread.CurrentPrincipal.IsInRole("AD")
                || Thread.CurrentPrincipal.IsInRole("PD");
        }

        public static bool RequestorCanUpdateFunctionalArea()
        {
            return Thread.CurrentPrincipal.IsInRole("AD")
                   || Thread.CurrentPrincipal.IsInRole("PD");
        }

        /// <summary>
        /// Narrower than the other checks: a caller holding only "PD" gets false here.
        /// </summary>
        public static bool RequestorCanUpdateFunctionUsers()
        {
            return Thread.CurrentPrincipal.IsInRole("AD");
        }
    }
}
