/*
 * Base for Office host add-ins: it holds the host application object, the product and the window
 * handle, and loads menu, toolbar and ribbon XML from the derived assembly's resources. The host
 * wires Startup and Shutdown to its lifecycle. Startup builds legacy menus (before version 14) and
 * toolbars from the command-bar XML and then calls OnStartup. Shutdown calls OnShutdown before
 * releasing image references and disposing toolbars and menus. SupportsRibbon picks between ribbon
 * and command bars from the host name and version, and the last constructed instance is kept
 * statically so LoadImage can reach it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;

namespace Brametix.Shared.AddIns
{
    // For developing an Office add-in. Common functionality for the Excel, Project, Visio and Word add-ins.
    public abstract class OfficeAddIn
    {
        /// <summary>
        /// Exposes the raw host window handle as an IWin32Window so it can be passed where Windows
        /// Forms expects an owner window.
        /// </summary>
        private sealed class HwndWrapper : IWin32Window
        {
            public HwndWrapper(IntPtr hwnd)
            {
                Handle = hwnd;
            }

            public IntPtr Handle { get; private set; }
        }

        /// <summary>
        /// Namespace the menus and toolbars elements must be in for Startup to find them.
        /// </summary>
        public static readonly XNamespace OfficeCommandBarsNS = "urn:brametix-com:office-commandbars:1";

        private SscMenus _menus;
        private SscRibbon _ribbon;
        private SscToolbars _toolbars;
        private ResourceManager _resourceManager;

        /// <summary>
        /// Set by every constructor, so when several add-ins are constructed in one process, the
        /// most recent one serves LoadImage.
        /// </summary>
        private static OfficeAddIn _current;

        protected OfficeAddIn(object application, Product product, IntPtr hwnd)
        {
            Application = application;
            Product = product;
            Hwnd = new HwndWrapper(hwnd);

            _current = this;
        }

        public object Application { get; private set; }

        public abstract string ApplicationName { get; }

        public abstract int ApplicationVersion { get; }

        public abstract RectangleF GetApplicationPosition();

        public abstract void SetCursor(bool wait);

        public IWin32Window Hwnd { get; private set; }

        public Product Product { get; private set; }

        public void Startup(object sender, EventArgs e)
        {
            // Load the menus and toolbars.
            XElement menusAndToolbars = GetMenusAndToolbarsXml();
            if (menusAndToolbars != null)
            {
                // Menus are built only for hosts before version 14; toolbars are built whenever
                // the XML contains them.
                if (ApplicationVersion < 14)
                {
                    XElement menus = menusAndToolbars.Descendants(OfficeCommandBarsNS + "menus").FirstOrDefault();
                    if (menus != null)
                    {
                        _menus = new SscMenus(CommandBars, Product, menus);
                    }
                }

                XElement toolbars = menusAndToolbars.Descendants(OfficeCommandBarsNS + "toolbars").FirstOrDefault();
                if (toolbars != null)
                {
                    _toolbars = new SscToolbars(CommandBars, toolbars);
                }
            }

            OnStartup();
        }

        protected abstract CommandBars CommandBars { get; }

        public void Shutdown(object sender, EventArgs e)
        {
            // Subclass cleanup runs before the toolbars and menus are disposed.
            OnShutdown();

            // Clear button image references.
            SscButtonContainer.Clear();

            if (_toolbars != null)
            {
                _toolbars.Dispose();
                _toolbars = null;
            }

            if (_menus != null)
            {
                _menus.Dispose();
                _menus = null;
            }
        }

        protected virtual Image GetImage(string name)
        {
            return GetResourceImage(name);
        }

        public static Image LoadImage(string name)
        {
            // Throws if no add-in has been constructed yet, because _current is still null then.
            return _current.GetImage(name);
        }

        // Retrieve the menu and toolbars for the workbook.
        protected virtual XElement GetMenusAndToolbarsXml()
        {
            // With a ribbon no command-bar XML is returned, so Startup builds neither menus nor
            // toolbars.
            if (!SupportsRibbon)
            {
                XElement menusAndToolbars = GetResourceXml("AddInMenusAndToolbars");
                if (menusAndToolbars != null)
                {
                    return menusAndToolbars;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the ribbon on the first call and caches it; when no ribbon XML is available it
        /// returns null and tries again on the next call.
        /// </summary>
        public IRibbonExtensibility GetRibbon()
        {
            if (_ribbon == null)
            {
                XElement ribbon = GetRibbonXml();
                if (ribbon != null)
                {
                    _ribbon = new SscRibbon(ribbon);
                }
            }

            return _ribbon;
        }

        protected virtual XElement GetRibbonXml()
        {
            if (!SupportsRibbon)
            {
                return null;
            }

            return GetResourceXml("AddInRibbon");
        }

        protected virtual void OnShutdown()
        {
        }

        protected virtual void OnStartup()
        {
        }

        protected virtual bool SupportsRibbon
        {
            get
            {
                // Project gets a ribbon from version 14, every other host from version 12.
                return (ApplicationName == "Microsoft Project") ?
                    (ApplicationVersion >= 14) :
                    (ApplicationVersion >= 12);
            }
        }

        /// <summary>
        /// Looks once in the derived type's assembly for a resource ending in
        /// "Properties.Resources.resources" and strips ".resources" to get the base name, so
        /// "X.Properties.Resources.resources" becomes "X.Properties.Resources". Without such a
        /// resource it falls back to the resources named after the type.
        /// </summary>
        private ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    Type type = GetType();
                    Assembly assembly = type.Assembly;
                    string resourceName = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("Properties.Resources.resources", StringComparison.Ordinal));
                    if (!string.IsNullOrEmpty(resourceName))
                    {
                        string name = resourceName.Substring(0, resourceName.Length - ".resources".Length);
                        _resourceManager = new ResourceManager(name, assembly);
                    }
                    else
                    {
                        _resourceManager = new ResourceManager(type);
                    }
                }

                return _resourceManager;
            }
        }

        private Image GetResourceImage(string name)
        {
            try
            {
                return ResourceManager.GetObject(name) as Image;
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// A missing string resource and invalid XML both come back as null, because any exception
        /// is swallowed.
        /// </summary>
        private XElement GetResourceXml(string name)
        {
            try
            {
                string s = ResourceManager.GetString(name);
                return XElement.Parse(s);
            }
            catch
            {
            }

            return null;
        }
    }
}
