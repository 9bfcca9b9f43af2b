/*
 * Extends IUnknown with one operation on a document path.
 */
using Brametix.Global.Factories.Interfaces;

namespace Brametix.Welvator.Office.Domain.Interfaces
{
    public interface IOfficePIInject : IUnknown
    {
        void Inject(string documentPath);
    }
}
