namespace Brametix.Global.Factories.Interfaces
{
    /// <summary>
    /// Marker for every contract whose implementation is obtained through the factory.
    /// </summary>
    public interface IUnknown
    {
    }
}
