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
            Assert.Same(ann, cache[UserCache.GetKey("corp", "ann")]);

            Assert.False(cache.TryAuthenticate("corp", "ann", "wrong", out user));
            Assert.Equal(0, cache.Count);

            cache.SlidingExpiration = TimeSpan.FromMilliseconds(20);
            cache.Add("corp", "ann", "secret", ann);
            Thread.Sleep(60);
            Assert.False(cache.TryAuthenticate("corp", "ann", "secret", out user));
        }

        [Fact]
        public void IisUtilsCreatesAnApplicationPool()
        {
            ServerManager manager = new ServerManager();

            IisUtils.CreateApplicationPool(manager, IisUtils.WelvatorOptimizerPoolName, @"CORP\svc", "pw", 2);
            IisUtils.CreateApplicationPool(manager, "Reports", "network service", null, 1);

            ApplicationPool pool = manager.ApplicationPools[IisUtils.WelvatorOptimizerPoolName];
            Assert.Equal(ProcessModelIdentityType.SpecificUser, pool.ProcessModel.IdentityType);
            Assert.Equal("pw", pool.ProcessModel.Password);
            Assert.Equal(2, pool.ProcessModel.MaxProcesses);
            Assert.Equal(TimeSpan.FromHours(4), pool.Recycling.PeriodicRestart.Time);
            Assert.Equal("v4.0", pool.ManagedRuntimeVersion);
            Assert.Equal(@"CORP\svc", IisUtils.GetUserNameFromApplicationPool(pool));
            Assert.Equal(@"NT AUTHORITY\NETWORK SERVICE", IisUtils.GetUserNameFromApplicationPool(manager.ApplicationPools["Reports"]));
            Assert.Null(manager.ApplicationPools["Reports"].ProcessModel.Password);
        }
    }
}
