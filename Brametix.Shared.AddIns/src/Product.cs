namespace Brametix.Shared.AddIns
{
    /// <summary>
    /// The Office application an add-in runs in.
    /// </summary>
    public enum Product
    {
        Excel,
        MSProject,
        Outlook,
        PowerPoint,
        Word
    }
}
