// Stand-in for Microsoft.Office.Core (office.dll): the command bar types that 011 (SscMenus, SscToolbars, ExcelAddIn)
// and 005 (MSProjectAddIn) call. Plain managed interfaces; StandIn.Office.CommandBarsStandIn implements them.
using System.Collections;

namespace Microsoft.Office.Core
{
    public enum MsoControlType
    {
        msoControlButton = 1,
        msoControlPopup = 10
    }

    public enum MsoBarPosition
    {
        msoBarTop = 1
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public delegate void _CommandBarsEvents_OnUpdateEventHandler();

    public interface CommandBars : IEnumerable
    {
        CommandBar this[object Index] { get; }

        /// <summary>
        /// Here every argument of Add, FindControl, Controls.Add and Delete is required, while
        /// office.dll marks them all optional.
        /// </summary>
        CommandBar Add(object Name, object Position, object MenuBar, object Temporary);

        CommandBarControl FindControl(object Type, object Id, object Tag, object Visible);

        event _CommandBarsEvents_OnUpdateEventHandler OnUpdate;
    }

    public interface CommandBar
    {
        bool Visible { get; set; }

        CommandBarControls Controls { get; }

        void Delete();
    }

    public interface CommandBarControls : IEnumerable
    {
        CommandBarControl this[object Index] { get; }

        CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary);
    }

    public interface CommandBarControl
    {
        string Caption { get; set; }

        bool Enabled { get; set; }

        bool Visible { get; set; }

        string Tag { get; set; }

        bool BeginGroup { get; set; }

        void Delete(object Temporary);
    }

    public interface CommandBarButton : CommandBarControl
    {
        event _CommandBarButtonEvents_ClickEventHandler Click;
    }

    public interface CommandBarPopup : CommandBarControl
    {
        CommandBarControls Controls { get; }
    }
}
