// Stand-in for Microsoft.Web.Administration (the IIS configuration API, not served on NuGet):
// only the members Brametix.Global.Utilities.IIS.IisUtils calls. The application pools live in
// memory, so the work of IisUtils can be checked.
using System;
using System.Collections.Generic;

namespace Microsoft.Web.Administration
{
    public class ServerManager
    {
        /// <summary>
        /// In this stub the pool list starts empty and exists only in memory, while the real
        /// ServerManager fills ApplicationPools from the IIS configuration and writes changes back
        /// only on CommitChanges.
        /// </summary>
        private readonly ApplicationPoolCollection _applicationPools = new ApplicationPoolCollection();

        public ApplicationPoolCollection ApplicationPools
        {
            get { return _applicationPools; }
        }
    }

    public class ApplicationPoolCollection
    {
        private readonly List<ApplicationPool> _pools = new List<ApplicationPool>();

        public ApplicationPool Add(string name)
        {
            ApplicationPool pool = new ApplicationPool(name);
            _pools.Add(pool);
            return pool;
        }
    }

    public class ApplicationPool
    {
        internal ApplicationPool(string name)
        {
            Name = name;
            ProcessModel = new ApplicationPoolProcessModel();
            Recycling = new ApplicationPoolRecycling();
        }

        public string Name { get; set; }

        public ApplicationPoolProcessModel ProcessModel { get; private set; }

        public bool Enable32BitAppOnWin64 { get; set; }

        public string ManagedRuntimeVersion { get; set; }

        public ApplicationPoolRecycling Recycling { get; private set; }

        // No attribute is read back here, so a raw attribute is not kept.
        public void SetAttributeValue(string attributeName, object value)
        {
        }
    }

    public class ApplicationPoolProcessModel
    {
        public ProcessModelIdentityType IdentityType { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public long MaxProcesses { get; set; }
    }

    public class ApplicationPoolRecycling
    {
        public ApplicationPoolRecycling()
        {
            PeriodicRestart = new ApplicationPoolPeriodicRestart();
        }

        public ApplicationPoolPeriodicRestart PeriodicRestart { get; private set; }
    }

    public class ApplicationPoolPeriodicRestart
    {
        public TimeSpan Time { get; set; }
    }

    public enum ProcessModelIdentityType
    {
        ApplicationPoolIdentity,
        LocalService,
        NetworkService,
        SpecificUser
    }
}
