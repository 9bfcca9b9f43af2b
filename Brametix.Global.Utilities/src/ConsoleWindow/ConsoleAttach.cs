/*
 * Gives the process a console window and tracks whether it owns one. EnsureConsole returns an
 * ownership flag that the caller passes on to KeepConsoleOpen and DetachConsole. Both act only
 * when that flag is true, so a console borrowed from the parent process is neither paused nor
 * freed.
 */
#region Namespaces

using System;
using System.Runtime.InteropServices;

#endregion

namespace Brametix.Global.Utilities.ConsoleWindow
{
    public static class ConsoleAttach
    {
        public static bool EnsureConsole(bool ownsConsole)
        {
            // Attaches to the parent's console and allocates a new one only when no console exists
            // and attaching fails.
            if (!ownsConsole &&
                Win32Native.GetConsoleWindow() == IntPtr.Zero &&
                !Win32Native.AttachConsole(Win32Native.ATTACH_PARENT_PROCESS))
            {
                ownsConsole = Win32Native.AllocConsole();
            }

            return ownsConsole;
        }

        public static void KeepConsoleOpen(bool silent, bool ownsConsole)
        {
            if (!silent && ownsConsole)
            {
                // Pauses so the output stays readable before the owned window closes.
                Console.Out.Write("Press <enter> to close window.");
                Console.In.ReadLine();
            }
        }

        public static void DetachConsole(bool ownsConsole)
        {
            if (ownsConsole)
            {
                Win32Native.FreeConsole();
            }
        }
    }
}
