// Stand-in for the Office ribbon loader: what an Office host does with an add-in's IRibbonExtensibility. It reads the
// customUI XML from GetCustomUI, calls the onLoad callback with an IRibbonUI, and invokes the named onAction,
// getEnabled, getImage and loadImage callbacks on the add-in's ribbon object by reflection, as Office invokes them
// by name through IDispatch.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace StandIn.Office
{
    public sealed class RibbonHost : IRibbonUI
    {
        private readonly object _ribbon;
        private readonly XElement _customUI;

        public RibbonHost(IRibbonExtensibility ribbon, string ribbonId)
        {
            _ribbon = ribbon;
            _customUI = XElement.Parse(ribbon.GetCustomUI(ribbonId));

            string onLoad = (string)_customUI.Attribute("onLoad");
            if (onLoad != null)
            {
                Invoke(onLoad, this);
            }
        }

        /// <summary>Raised when the add-in invalidates the ribbon (the control id).</summary>
        public event Action<string> Invalidated;

        /// <summary>The ids of the ribbon's buttons, in document order.</summary>
        public IList<string> ButtonIds
        {
            get { return Buttons().Select(b => (string)b.Attribute("id")).ToList(); }
        }

        public string GetLabel(string id)
        {
            return (string)Button(id).Attribute("label");
        }

        public void Click(string id)
        {
            XElement button = Button(id);
            if (IsEnabled(id))
            {
                string onAction = (string)button.Attribute("onAction");
                if (onAction != null)
                {
                    Invoke(onAction, new RibbonControl(id));
                }
            }
        }

        public bool IsEnabled(string id)
        {
            XElement button = Button(id);
            string getEnabled = (string)button.Attribute("getEnabled");
            if (getEnabled != null)
            {
                return (bool)Invoke(getEnabled, new RibbonControl(id));
            }

            return (bool?)button.Attribute("enabled") ?? true;
        }

        public object GetImage(string id)
        {
            XElement button = Button(id);
            string getImage = (string)button.Attribute("getImage");
            if (getImage != null)
            {
                return Invoke(getImage, new RibbonControl(id));
            }

            string image = (string)button.Attribute("image");
            string loadImage = (string)_customUI.Attribute("loadImage");
            return (image != null && loadImage != null) ? Invoke(loadImage, image) : null;
        }

        /// <summary>
        /// This only raises Invalidated. Office would call the control's get callbacks again when
        /// it next draws the control, but here that happens only when a caller asks for them.
        /// </summary>
        public void InvalidateControl(string ControlID)
        {
            Action<string> handler = Invalidated;
            if (handler != null)
            {
                handler(ControlID);
            }
        }

        private IEnumerable<XElement> Buttons()
        {
            return _customUI.Descendants().Where(e => e.Name.LocalName == "button" && e.Attribute("id") != null);
        }

        private XElement Button(string id)
        {
            XElement button = Buttons().FirstOrDefault(b => (string)b.Attribute("id") == id);
            if (button == null)
            {
                throw new ArgumentException("The ribbon has no button " + id + ".");
            }

            return button;
        }

        /// <summary>
        /// A missing callback throws MissingMethodException, and an exception thrown by a callback
        /// reaches the caller. Office does not pass such errors back to the add-in and reports them
        /// only when add-in user interface errors are shown.
        /// </summary>
        private object Invoke(string callback, object argument)
        {
            MethodInfo method = _ribbon.GetType().GetMethod(callback, BindingFlags.Public | BindingFlags.Instance);
            if (method == null)
            {
                throw new MissingMethodException(_ribbon.GetType().FullName, callback);
            }

            try
            {
                return method.Invoke(_ribbon, new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private sealed class RibbonControl : IRibbonControl
        {
            public RibbonControl(string id)
            {
                Id = id;
            }

            public string Id { get; private set; }
        }
    }
}
