/*
 * Five transaction modes, Disabled through RequiresNew, with values 0 to 4.
 */
namespace Brametix.Global.Utilities.SqlDatabase
{
    public enum TransactionType
    {
        Disabled,
        NotSupported,
        Supported,
        Required,
        RequiresNew
    }
}
