/*
 * Generic progress callback taking a stage of type T, a value and a maximum.
 */
namespace Brametix.Global.Utilities.Threading
{
    public delegate void SetProgress<T>(T stage, int value, int maximum);
}
