// Stand-in for Add-in Express's ADXAddinModule and ADXRibbonButton (AddinExpress.MSO.2005.dll): the module an Office host
// loads as its add-in, and the ribbon buttons it offers. A stand-in host connects the module to its application object
// (the module then becomes CurrentInstance), shows the module's ribbon buttons and raises OnClick when one is pressed.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AddinExpress.MSO
{
    public class ADXAddinModule : Component
    {
        private readonly List<ADXRibbonButton> _ribbonButtons = new List<ADXRibbonButton>();

        /// <summary>The module the host has loaded, or null before a host connects one.</summary>
        public static ADXAddinModule CurrentInstance { get; private set; }

        /// <summary>The host's application object (Word, Excel, PowerPoint or Outlook).</summary>
        public object HostApplication { get; private set; }

        /// <summary>The buttons the host shows on its ribbon, in order.</summary>
        public IList<ADXRibbonButton> RibbonButtons
        {
            get { return _ribbonButtons; }
        }

        /// <summary>Called by the host when it loads the add-in.</summary>
        public void ConnectToHost(object hostApplication)
        {
            HostApplication = hostApplication;
            CurrentInstance = this;
        }

        /// <summary>Called by the host when it unloads the add-in.</summary>
        public void DisconnectFromHost()
        {
            if (CurrentInstance == this)
            {
                CurrentInstance = null;
            }

            HostApplication = null;
        }
    }

    public class ADXRibbonButton : Component
    {
        public ADXRibbonButton(IContainer container)
        {
            container.Add(this);
        }

        public string Caption { get; set; }

        public bool Enabled { get; set; } = true;

        public event EventHandler OnClick;

        /// <summary>Called by the host when the user presses the button.</summary>
        public void Click()
        {
            if (Enabled && OnClick != null)
            {
                OnClick(this, EventArgs.Empty);
            }
        }
    }
}
