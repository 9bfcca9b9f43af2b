using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Brametix.Welvator.MSOfficeIntegration.MSProjectCore
{
    // Interop-calling methods safely encapsulated in a separate class, 
    // with the SuppressUnmanagedCodeSecurity attribute applied.
    [SuppressUnmanagedCodeSecurity]
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// CharSet.Auto binds to the Unicode FindWindowW on current Windows. Either argument may be
        /// null to match any class or any title. The call returns IntPtr.Zero when no window
        /// matches.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string strClassName, string strWindowName);
    }
}
