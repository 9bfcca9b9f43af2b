/*
 * Tests UserCache, which keeps principals under a key built from domain and user name and
 * authenticates against the stored password. It drops an entry after a wrong password and expires
 * entries after SlidingExpiration. It also tests IisUtils, which sets an application pool's
 * identity, password, process count, recycling time and runtime, and reads the pool's user name
 * back.
 */
using System;
using System.Security.Principal;
using System.Threading;

using Brametix.Global.Utilities.IIS;
using Brametix.Global.Utilities.Security;
using Microsoft.Web.Administration;
using Xunit;

namespace Utilities.Tests
{
    public class SecurityAndHostingTests
    {
        [Fact]
        public void UserCacheKeepsUsersAndExpiresThem()
        {
            UserCache cache = new UserCache();
            IPrincipal ann = new GenericPrincipal(new GenericIdentity("ann"), new string[0]);
            IPrincipal user;

            cache.Add("corp", "ann", "secret", ann);
            Assert.True(cache.TryAuthenticate("corp", "ann", "secret", out user));
            Assert.Same(ann, user);
            // GetKey builds from domain and user name the same key under which Add stored the
            // principal.
            Assert.Same(ann, cache[UserCache.GetKey("corp", "ann")]);

            Assert.False(cache.TryAuthenticate("corp", "ann", "wrong", out user));
            // A failed password check is expected to remove the entry, leaving the cache empty.
            Assert.Equal(0, cache.Count);

            // A 20 ms expiry with a 60 ms sleep leaves a threefold margin for the entry to lapse.
            cache.SlidingExpiration = TimeSpan.FromMilliseconds(20);
            cache.Add("corp", "ann", "secret", ann);
            Thread.Sleep(60);
            Assert.False(cache.TryAuthenticate("corp", "ann", "secret", out user));
        }

        [Fact]
        public void IisUtilsUpdatesAnApplicationPool()
        {
            // CommitChanges is never called, so these pools exist only in this ServerManager's
            // memory.
            ServerManager manager = new ServerManager();
            ApplicationPool pool = manager.ApplicationPools.Add(IisUtils.WelvatorOptimizerPoolName);
            ApplicationPool reports = manager.ApplicationPools.Add("Reports");

            IisUtils.UpdateApplicationPool(pool, @"CORP\svc", "pw", 2);
            // A built-in account name in lowercase with a null password; it is read back below as
            // NT AUTHORITY\NETWORK SERVICE.
            IisUtils.UpdateApplicationPool(reports, "network service", null, 1);

            Assert.Equal(ProcessModelIdentityType.SpecificUser, pool.ProcessModel.IdentityType);
            Assert.Equal("pw", pool.ProcessModel.Password);
            Assert.Equal(2, pool.ProcessModel.MaxProcesses);
            // The recycling time and runtime version are not passed in, so UpdateApplicationPool
            // sets them itself.
            Assert.Equal(TimeSpan.FromHours(4), pool.Recycling.PeriodicRestart.Time);
            Assert.Equal("v4.0", pool.ManagedRuntimeVersion);
            Assert.Equal(@"CORP\svc", IisUtils.GetUserNameFromApplicationPool(pool));
            Assert.Equal(@"NT AUTHORITY\NETWORK SERVICE", IisUtils.GetUserNameFromApplicationPool(reports));
            Assert.Null(reports.ProcessModel.Password);
        }
    }
}
