using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Brametix.Shared.AddIns
{
    /// <summary>
    /// Builds the add-in's menus from the &lt;menus&gt; XML: each &lt;menu id caption [commandBar]&gt; becomes a popup on
    /// the host's menu bar (its commandBar attribute, else the product's main menu bar), holding &lt;button id caption
    /// [beginGroup]&gt; and nested &lt;menu&gt; elements. Controls are tagged with their ids, and a click reaches the
    /// button of the same id in SscButtonContainer. Dispose removes the menus.
    /// </summary>
    public sealed class SscMenus : IDisposable
    {
        private readonly List<CommandBarControl> _controls = new List<CommandBarControl>();

        public SscMenus(CommandBars commandBars, Product product, XElement menus)
        {
            string menuBar = (product == Product.Excel) ? "Worksheet Menu Bar" : "Menu Bar";
            foreach (XElement menu in menus.Elements(OfficeAddIn.OfficeCommandBarsNS + "menu"))
            {
                CommandBar bar = commandBars[(string)menu.Attribute("commandBar") ?? menuBar];
                _controls.Add(AddControl(bar.Controls, menu));
            }
        }

        public void Dispose()
        {
            _controls.ForEach(RemoveControl);
            _controls.Clear();
        }

        // Adds a <menu> as a popup with its children, or a <button> as a button.
        internal static CommandBarControl AddControl(CommandBarControls controls, XElement element)
        {
            string id = (string)element.Attribute("id");
            CommandBarControl control;
            if (element.Name == OfficeAddIn.OfficeCommandBarsNS + "menu")
            {
                CommandBarPopup popup = (CommandBarPopup)controls.Add(MsoControlType.msoControlPopup, Type.Missing, Type.Missing, Type.Missing, true);
                foreach (XElement child in element.Elements())
                {
                    AddControl(popup.Controls, child);
                }

                control = popup;
            }
            else
            {
                CommandBarButton button = (CommandBarButton)controls.Add(MsoControlType.msoControlButton, Type.Missing, Type.Missing, Type.Missing, true);
                button.Click += OnClick;
                SscButtonContainer.GetButton(id).Attach(button);
                control = button;
            }

            control.Tag = id;
            control.Caption = (string)element.Attribute("caption");
            control.BeginGroup = (bool?)element.Attribute("beginGroup") ?? false;
            return control;
        }

        internal static void RemoveControl(CommandBarControl control)
        {
            CommandBarPopup popup = control as CommandBarPopup;
            if (popup != null)
            {
                foreach (CommandBarControl child in popup.Controls)
                {
                    RemoveControl(child);
                }
            }

            CommandBarButton button = control as CommandBarButton;
            if (button != null)
            {
                button.Click -= OnClick;
                SscButtonContainer.GetButton(button.Tag).Detach(button);
            }

            control.Delete(true);
        }

        private static void OnClick(CommandBarButton ctrl, ref bool cancelDefault)
        {
            SscButtonContainer.GetButton(ctrl.Tag).PerformClick();
        }
    }
}
