// Stand-in for Microsoft.Office.Core (office.dll): the ribbon extensibility types. A host asks an add-in for
// IRibbonExtensibility, loads the customUI XML from GetCustomUI and invokes the named callbacks with an IRibbonControl.
namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonControl
    {
        string Id { get; }
    }

    public interface IRibbonUI
    {
        void InvalidateControl(string ControlID);
    }
}
