using System;
using Microsoft.Office.Interop.MSProject;
using Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties;
using Resources = Brametix.Welvator.MSOfficeIntegration.MSProjectCore.Properties.Resources;
using Brametix.Welvator.MSOfficeIntegration.Shared.Helpers;
using Brametix.Welvator.MSOfficeIntegration.Shared.Interfaces;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    /// <summary>
    /// Container class for easy access to global objects.
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// The private constructor stops instances; all members are static and are set at startup.
        /// </summary>
        private Globals() { }

        /// <summary>
        /// A pointer to the MSProjectAddin object passed in during the Startup() event.
        /// </summary>
        static public MSProjectAddIn _addin { get; set; }

        /// <summary>
        /// A pointer to the Microsoft.Office.Interop.MSProject.Application object passed in during the Startup() event.
        /// </summary>      
        static public Microsoft.Office.Interop.MSProject.Application Application { get; set; }

        /// <summary>
        /// The version string is assigned from outside this class.
        /// </summary>
        public static string Version { get; set; }

        static public UI UIHelper { get; set; }

        static public Web WebHelper { get; set; }
        
        /// <summary>
        /// Gets and sets the public IAddinResourceManager object.
        /// </summary>
        static public IAddinResourceManager AddinResourceManager { get; set; }

        /// <summary>
        /// Display the unhandled exception in a messag box.
        /// </summary>
        /// <param name="ex"></param>
        static public void ShowUnhandledException(Exception ex)
        {
            // AddinResourceManager and UIHelper must both be assigned before any error is shown
            // here, or this handler throws a second exception.
            string genericError = AddinResourceManager.GetString("MSProjectAddin_UnhandledErrorMessage");
            UIHelper.ShowError(genericError, ex.ToString(), Resources.UnhandledException);
        }
    }
}
