/*
 * A COM dispatch interface for showing, relabelling and stopping a progress form. Late-bound COM
 * callers find members by these DispIds, so changing a DispId breaks existing callers.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Brametix.Global.Utilities.Controls.Forms.ProgressBars.Domain.General;

namespace Brametix.Global.Utilities.Controls.Forms.ProgressBars.Domain.Interfaces
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProgressBarController
    {
        [DispId(1)]
        void Start(String progressBarText, 
            ProgressBarTextOptions enumTextOptions, 
            FormStartPosition formStartPosition,
            int? width,
            int? height);

        [DispId(2)]
        void Stop();

        [DispId(3)]
        void UpdateProgressBarText(String progressBarText);
    }
}
