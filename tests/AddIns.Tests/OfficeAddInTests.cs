using System;
using System.Drawing;
using Brametix.Shared.AddIns;
using Microsoft.Office.Core;
using StandIn.Office;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AddIns.Tests
{
    // Start-up with the ribbon or the menus and toolbars, chosen by the host version.
    public class OfficeAddInTests : IDisposable
    {
        private readonly CommandBarsStandIn _bars = new CommandBarsStandIn("Menu Bar");
        private int _clicks;

        public OfficeAddInTests()
        {
            SscButtonContainer.Clear();
            SscButtonContainer.GetButton("SaveAsProjectPlan").Click += (s, e) => _clicks++;
        }

        public void Dispose()
        {
            SscButtonContainer.Clear();
        }

        [Fact]
        public void Version16StartsWithTheRibbonWhoseClicksReachTheButton()
        {
            ProjectAddIn addIn = new ProjectAddIn(_bars, 16);
            // The host reads the ribbon markup from the add-in under Project's ribbon ID and sends
            // clicks and enabled queries back to it.
            RibbonHost ribbon = new RibbonHost(addIn.GetRibbon(), "Microsoft.Project.Project");
            addIn.Startup(null, EventArgs.Empty);
            string invalidated = null;
            ribbon.Invalidated += id => invalidated = id;

            ribbon.Click("SaveAsProjectPlan");
            SscButtonContainer.GetButton("SaveAsProjectPlan").Enabled = false;
            // Disabling the button invalidates its ribbon control, and the second click is
            // dropped, so only one click is counted.
            ribbon.Click("SaveAsProjectPlan");

            Assert.Equal(1, _clicks);
            Assert.Equal("SaveAsProjectPlan", invalidated);
            Assert.False(ribbon.IsEnabled("SaveAsProjectPlan"));
            // With the ribbon, no command bar control is made for the button.
            Assert.Null(_bars.FindControl(Type.Missing, Type.Missing, "SaveAsProjectPlan", false));
        }

        [Fact]
        public void Version12BuildsMenusAndToolbarsThatShutdownRemoves()
        {
            ProjectAddIn addIn = new ProjectAddIn(_bars, 12);
            addIn.Startup(null, EventArgs.Empty);

            Assert.Null(addIn.GetRibbon());
            Assert.NotNull(_bars.FindControl(MsoControlType.msoControlPopup, Type.Missing, "SaveToWelvator", false));
            ((IExecutable)_bars.FindControl(MsoControlType.msoControlButton, Type.Missing, "SaveAsProjectPlan", false)).Execute();
            ((IExecutable)_bars["Test"].Controls[1]).Execute();
            // Executing the menu button and the first control of the Test toolbar both reach the
            // one button, giving two clicks.
            Assert.Equal(2, _clicks);

            SscButtonContainer.GetButton("SaveAsProjectPlan").Enabled = false;
            // Disabling the shared button also disables its toolbar copy.
            Assert.False(_bars["Test"].Controls[1].Enabled);

            // Shutdown removes the button and the Test toolbar, and looking up that toolbar
            // afterwards throws ArgumentException.
            addIn.Shutdown(null, EventArgs.Empty);
            Assert.Null(_bars.FindControl(Type.Missing, Type.Missing, "SaveAsProjectPlan", false));
            Assert.Throws<ArgumentException>(() => _bars["Test"]);
        }

        private sealed class ProjectAddIn : OfficeAddIn
        {
            private readonly CommandBars _commandBars;
            private readonly int _version;

            public ProjectAddIn(CommandBars commandBars, int version) : base(commandBars, Product.MSProject, IntPtr.Zero)
            {
                _commandBars = commandBars;
                _version = version;
            }

            public override string ApplicationName
            {
                get { return "Microsoft Project"; }
            }

            public override int ApplicationVersion
            {
                get { return _version; }
            }

            protected override CommandBars CommandBars
            {
                get { return _commandBars; }
            }

            public override RectangleF GetApplicationPosition()
            {
                return RectangleF.Empty;
            }

            public override void SetCursor(bool wait)
            {
            }
        }
    }
}
