/*
 * Exposes kernel32 console functions to managed code through P/Invoke. SetLastError is set, so
 * after a false or zero result the Win32 error code can be read with Marshal.GetLastWin32Error.
 */
namespace Brametix.Global.Utilities.ConsoleWindow
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>Class that hides methods that call unmanaged code, so they are not subject to a stackwalk everytime they get called</summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class Win32Native
    {
        #region Constants

        /// <summary>
        /// 0xFFFFFFFF is the Win32 value that makes AttachConsole use the parent process's console
        /// instead of the console of a specific process id.
        /// </summary>
        internal const uint ATTACH_PARENT_PROCESS = 0xFFFFFFFF;

        #endregion

        #region Methods

        [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Winapi)]
        internal static extern bool AllocConsole();

        [DllImport("kernel32", SetLastError = true, CallingConvention = CallingConvention.Winapi)]
        internal static extern bool AttachConsole(uint dwProcessId);

        [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Winapi)]
        internal static extern bool FreeConsole();

        [DllImport("kernel32.dll", SetLastError = true, CallingConvention = CallingConvention.Winapi)]
        internal static extern IntPtr GetConsoleWindow();

        #endregion
    }
}
