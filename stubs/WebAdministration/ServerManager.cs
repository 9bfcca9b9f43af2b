// Stand-in for Microsoft.Web.Administration (the IIS configuration API, not served on NuGet):
// only the members Brametix.Global.Utilities.IIS.IisUtils calls. The application pools live in
// memory, so the work of IisUtils can be checked.
using System;
using System.Collections.Generic;

namespace Microsoft.Web.Administration
{
    public class ServerManager
    {
        private readonly ApplicationPoolCollection _applicationPools = new ApplicationPoolCollection();

        public ApplicationPoolCollection ApplicationPools
        {
            get { return _applicationPools; }
        }
    }

    public class ApplicationPoolCollection
    {
        private readonly List<ApplicationPool> _pools = new List<ApplicationPool>();

        public ApplicationPool this[string name]
        {
            get { return _pools.Find(p => String.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public ApplicationPool Add(string name)
        {
            if (this[name] != null)
                throw new InvalidOperationException(String.Format("An application pool named '{0}' already exists.", name));
            ApplicationPool pool = new ApplicationPool(name);
            _pools.Add(pool);
            return pool;
        }
    }

    public class ApplicationPool
    {
        private readonly Dictionary<string, object> _attributes = new Dictionary<string, object>(StringComparer.Ordinal);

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

        public void SetAttributeValue(string attributeName, object value)
        {
            _attributes[attributeName] = value;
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
