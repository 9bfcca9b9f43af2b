/*
 * Serves the add-in's ribbon XML to Office and routes ribbon callbacks to the shared buttons.
 * GetCustomUI copies the stored XML and fills in default callback names wherever the XML names
 * none. Office then calls OnLoad, which stores the ribbon so that SscButton.Enabled can invalidate
 * controls, and OnAction and GetEnabled look buttons up by control id.
 */
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Brametix.Shared.AddIns
{
    /// <summary>
    /// The add-in's ribbon, from its customUI XML. Buttons that name no callbacks of their own get OnAction and
    /// GetEnabled, which reach the button of the same id in SscButtonContainer; images named by the XML come through
    /// OfficeAddIn.LoadImage.
    /// </summary>
    public sealed class SscRibbon : IRibbonExtensibility
    {
        private readonly XElement _ribbon;

        public SscRibbon(XElement ribbon)
        {
            _ribbon = ribbon;
        }

        public string GetCustomUI(string RibbonID)
        {
            // Editing a copy leaves _ribbon unchanged, so repeated calls never stack attributes.
            XElement customUI = new XElement(_ribbon);
            if (customUI.Attribute("onLoad") == null)
            {
                customUI.SetAttributeValue("onLoad", "OnLoad");
            }

            if (customUI.Attribute("loadImage") == null)
            {
                customUI.SetAttributeValue("loadImage", "LoadImage");
            }

            foreach (XElement button in customUI.Descendants().Where(e => e.Name.LocalName == "button"))
            {
                if (button.Attribute("onAction") == null)
                {
                    button.SetAttributeValue("onAction", "OnAction");
                }

                // A button with a fixed enabled attribute keeps that static value.
                if (button.Attribute("getEnabled") == null && button.Attribute("enabled") == null)
                {
                    button.SetAttributeValue("getEnabled", "GetEnabled");
                }
            }

            return customUI.ToString(SaveOptions.DisableFormatting);
        }

        public void OnLoad(IRibbonUI ribbonUI)
        {
            // Until this runs, Enabled changes do not refresh the ribbon.
            SscButtonContainer.RibbonUI = ribbonUI;
        }

        public void OnAction(IRibbonControl control)
        {
            // GetButton makes an empty button for an unknown id, so such a click does nothing.
            SscButtonContainer.GetButton(control.Id).PerformClick();
        }

        public bool GetEnabled(IRibbonControl control)
        {
            return SscButtonContainer.GetButton(control.Id).Enabled;
        }

        public Image LoadImage(string imageName)
        {
            return OfficeAddIn.LoadImage(imageName);
        }
    }
}
