// Stand-in for Microsoft.Web.Administration, which is not served here: IIS is not on this machine, so the server manager knows no application pools (a pool looked up by name is null) and committing changes does nothing.
using System;
using System.Collections.Generic;

namespace Microsoft.Web.Administration
{
    public enum ManagedPipelineMode
    {
        Integrated = 0,
        Classic = 1
    }

    public enum ProcessModelIdentityType
    {
        LocalSystem = 0,
        LocalService = 1,
        NetworkService = 2,
        SpecificUser = 3,
        ApplicationPoolIdentity = 4
    }

    public sealed class ApplicationPoolProcessModel
    {
        public ProcessModelIdentityType IdentityType { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public sealed class ApplicationPool
    {
        public ApplicationPool(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public string ManagedRuntimeVersion { get; set; }
        public ManagedPipelineMode ManagedPipelineMode { get; set; }
        public ApplicationPoolProcessModel ProcessModel { get; } = new ApplicationPoolProcessModel();

        /// <summary>There is no worker process to restart here.</summary>
        public ObjectState Recycle()
        {
            return ObjectState.Started;
        }
    }

    public enum ObjectState
    {
        Starting = 0,
        Started = 1,
        Stopping = 2,
        Stopped = 3,
        Unknown = 4
    }

    public class ServerManagerException : Exception
    {
        public ServerManagerException(string message) : base(message)
        {
        }
    }

    public sealed class ApplicationPoolCollection : IEnumerable<ApplicationPool>
    {
        private readonly List<ApplicationPool> _pools = new List<ApplicationPool>();

        /// <summary>The pool of that name (ignoring case), or null when there is none.</summary>
        public ApplicationPool this[string name]
        {
            get { return _pools.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IEnumerator<ApplicationPool> GetEnumerator() => _pools.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class VirtualDirectory
    {
        public string Path { get; set; }
        public string PhysicalPath { get; set; }
    }

    public sealed class Application
    {
        public string Path { get; set; }
        public List<VirtualDirectory> VirtualDirectories { get; } = new List<VirtualDirectory>();
    }

    public sealed class Site
    {
        public string Name { get; set; }
        public List<Application> Applications { get; } = new List<Application>();
    }

    public sealed class ServerManager : IDisposable
    {
        public ApplicationPoolCollection ApplicationPools { get; } = new ApplicationPoolCollection();

        /// <summary>No IIS sites exist here: the collection is empty.</summary>
        public List<Site> Sites { get; } = new List<Site>();

        private readonly Configuration applicationHostConfiguration = new Configuration();

        public Configuration GetApplicationHostConfiguration()
        {
            return applicationHostConfiguration;
        }

        public void CommitChanges()
        {
        }

        public void Dispose()
        {
        }
    }
}
