using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Brametix.Shared.AddIns
{
    /// <summary>
    /// Builds the add-in's toolbars from the &lt;toolbars&gt; XML: each &lt;toolbar name&gt; becomes a command bar
    /// holding &lt;button&gt; and &lt;menu&gt; elements as SscMenus builds them. Dispose removes the toolbars.
    /// </summary>
    public sealed class SscToolbars : IDisposable
    {
        private readonly List<CommandBar> _bars = new List<CommandBar>();

        public SscToolbars(CommandBars commandBars, XElement toolbars)
        {
            foreach (XElement toolbar in toolbars.Elements(OfficeAddIn.OfficeCommandBarsNS + "toolbar"))
            {
                CommandBar bar = commandBars.Add((string)toolbar.Attribute("name"), MsoBarPosition.msoBarTop, false, true);
                foreach (XElement child in toolbar.Elements())
                {
                    SscMenus.AddControl(bar.Controls, child);
                }

                bar.Visible = true;
                _bars.Add(bar);
            }
        }

        public void Dispose()
        {
            foreach (CommandBar bar in _bars)
            {
                foreach (CommandBarControl control in bar.Controls)
                {
                    SscMenus.RemoveControl(control);
                }

                bar.Delete();
            }

            _bars.Clear();
        }
    }
}
