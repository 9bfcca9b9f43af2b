/*
 * Parameterless delegate returning bool, used as a cancellation-query callback.
 */
namespace Brametix.Global.Utilities.Threading
{
    public delegate bool IsCancelled();
}
