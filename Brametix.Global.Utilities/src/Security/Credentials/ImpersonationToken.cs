using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Brametix.Global.Utilities.Security.Credentials
{
    /// <summary>
    /// A Windows logon token for a user (advapi32 LogonUser); Windows only.
    /// </summary>
    public sealed class ImpersonationToken
    {
        private const int Logon32LogonInteractive = 2;
        private const int Logon32ProviderDefault = 0;

        private readonly string _domainName;
        private readonly string _userName;
        private readonly string _password;
        private IntPtr _token = IntPtr.Zero;

        public ImpersonationToken(string domainName, string userName, string password)
        {
            _domainName = domainName;
            _userName = userName;
            _password = password;
        }

        /// <summary>
        /// Logs the user on at the first call and returns the token handle.
        /// </summary>
        public IntPtr GetTokenHandle()
        {
            if (_token == IntPtr.Zero)
            {
                if (!LogonUser(_userName, _domainName, _password, Logon32LogonInteractive, Logon32ProviderDefault, out _token))
                    throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            return _token;
        }

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword, int dwLogonType, int dwLogonProvider, out IntPtr phToken);
    }
}
