/*
 * Reads the installed IIS version from the registry and creates or reconfigures application pools
 * through a Microsoft.Web.Administration ServerManager. CreateApplicationPool adds the pool and
 * hands it to UpdateApplicationPool. That method derives the identity type from the user name and
 * consults GetIISVersion to decide on the always-running start mode.
 * GetUserNameFromApplicationPool maps a pool's identity back to an account name.
 */
using System;
using Microsoft.Win32;
using Microsoft.Web.Administration;

namespace Brametix.Global.Utilities.IIS
{
    public static class IisUtils
    {
        public static string WelvatorWebsiteName = "Welvator Main Website";
        public static string WelvatorOptimizerPoolName = "WelvatorOptimizer";

        public static System.Version GetIISVersion()
        {
            // Detect IIS Version
            using (RegistryKey inetStpKey = Registry.LocalMachine.OpenSubKey(
                "Software\\Microsoft\\INETSTP", false))
            {
                if (inetStpKey != null)
                {
                    // A missing value falls back to -1, and either fallback yields version 0.0;
                    // for example MajorVersion 10 and MinorVersion 0 give 10.0.
                    int majorVersion = (int)inetStpKey.GetValue("MajorVersion", -1);
                    int minorVersion = (int)inetStpKey.GetValue("MinorVersion", -1);

                    if (majorVersion != -1 && minorVersion != -1)
                    {
                        return new Version(majorVersion, minorVersion);
                    }
                }
            }
            // 0.0 compares below 7.5, so a machine without the key never gets the start-mode
            // attribute.
            return new Version(0, 0);
        }

        public static string GetUserNameFromApplicationPool(ApplicationPool pool)
        {
            string userName = string.Empty;
            var identityType = pool.ProcessModel.IdentityType;
            switch (identityType)
            {
                case ProcessModelIdentityType.LocalService:
                    userName = "NT AUTHORITY\\LOCAL SERVICE";
                    break;
                case ProcessModelIdentityType.NetworkService:
                    userName = "NT AUTHORITY\\NETWORK SERVICE";
                    break;
                case ProcessModelIdentityType.SpecificUser:
                    userName = pool.ProcessModel.UserName;
                    break;
                // Identity types other than the three named ones, such as ApplicationPoolIdentity,
                // map to an empty string.
                default:
                    userName = string.Empty;
                    break;
            }
            return userName;
        }

        public static void CreateApplicationPool(ServerManager iisManager, string name, string userName, string password, int maxProcesses)
        {
            // No CommitChanges call is made here, so the new pool is persisted only when the
            // caller commits the manager.
            ApplicationPool pool = iisManager.ApplicationPools.Add(name);
            UpdateApplicationPool(pool, userName, password, maxProcesses);
        }

        public static void UpdateApplicationPool(ApplicationPool pool, string userName, string password, int maxProcesses)
        {
            // All application pools should use native 64-bit applications now
            pool.Enable32BitAppOnWin64 = false;

            // Identity type
            ProcessModelIdentityType identityType = GetIdentityTypeFromUserName(userName);
            pool.ProcessModel.IdentityType = identityType;

            // Runtime pool settings
            pool.ManagedRuntimeVersion = "v4.0";
            pool.ProcessModel.MaxProcesses = maxProcesses;
            // Recycles every 240 minutes, that is every four hours.
            pool.Recycling.PeriodicRestart.Time = TimeSpan.FromMinutes(240);
            // User name and password are written only for a specific-user identity.
            if (identityType == ProcessModelIdentityType.SpecificUser)
            {
                pool.ProcessModel.UserName = userName;
                pool.ProcessModel.Password = password;
            }

            // Set IIS 7.5 "Always on" setting for AppPool.
            if (GetIISVersion() >= new Version(7, 5))
            {
                pool.SetAttributeValue("startMode", "AlwaysRunning");
            }
        }

        private static ProcessModelIdentityType GetIdentityTypeFromUserName(string userName)
        {
            // Upper-casing makes the match case-insensitive: "nt authority\local service" yields
            // LocalService, null or empty yields NetworkService, and "DOMAIN\svc" yields
            // SpecificUser.
            userName = (userName ?? string.Empty).ToUpperInvariant();
            if (string.IsNullOrEmpty(userName) ||
                userName.Contains("NETWORK SERVICE"))
            {
                return ProcessModelIdentityType.NetworkService;
            }
            if (userName.Contains("LOCAL SERVICE"))
            {
                return ProcessModelIdentityType.LocalService;
            }

            return ProcessModelIdentityType.SpecificUser;
        }
    }
}
