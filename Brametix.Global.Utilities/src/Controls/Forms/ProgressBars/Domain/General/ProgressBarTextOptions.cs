namespace Brametix.Global.Utilities.Controls.Forms.ProgressBars.Domain.General
{
    // This enum must remain public for instantiation by COM objects.
    public enum ProgressBarTextOptions
    {
        /// <summary>
        /// Values are fixed for COM callers, so None must stay 2.
        /// </summary>
        Text,
        None = 2
    }
}
