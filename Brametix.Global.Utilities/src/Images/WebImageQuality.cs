/*
 * Three quality levels; High is the default value, zero.
 */
namespace Brametix.Global.Utilities.Images
{
    public enum WebImageQuality
    {
        High,
        Medium,
        Low
    }
}
