// Stand-in for Microsoft.AspNet.SignalR (Core), which is not served here: hubs, their callers' context, clients and groups, and GlobalHost; the connections are served by HubDispatcher.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Hubs;

namespace Microsoft.AspNet.SignalR
{
    public abstract class Hub : IDisposable
    {
        public HubCallerContext Context { get; set; }

        public IHubCallerConnectionContext<dynamic> Clients { get; set; }

        public IGroupManager Groups { get; set; }

        public virtual Task OnConnected() => Task.CompletedTask;

        public virtual Task OnReconnected() => Task.CompletedTask;

        public virtual Task OnDisconnected(bool stopCalled) => OnDisconnected();

        /// <summary>The form of SignalR 1.x, which its hubs override.</summary>
        public virtual Task OnDisconnected() => Task.CompletedTask;

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public interface INameValueCollection
    {
        string this[string key] { get; }

        string Get(string key);
    }

    internal class NameValues : INameValueCollection
    {
        readonly NameValueCollection _values;

        public NameValues(NameValueCollection values)
        {
            _values = new NameValueCollection(values);
        }

        public string this[string key] => _values[key];

        public string Get(string key) => _values[key];
    }

    public partial class HubCallerContext
    {
        public HubCallerContext(string connectionId, INameValueCollection queryString)
        {
            ConnectionId = connectionId;
            QueryString = queryString;
        }

        public string ConnectionId { get; }

        public INameValueCollection QueryString { get; }

        public IRequest Request { get; set; }
    }

    public interface IRequest
    {
        IDictionary<string, object> Environment { get; }
    }

    /// <summary>The request of a hub call: its OWIN environment holds the client's address.</summary>
    public class HubRequest : IRequest
    {
        public HubRequest(string remoteIpAddress)
        {
            Environment = new Dictionary<string, object> { ["server.RemoteIpAddress"] = remoteIpAddress };
        }

        public IDictionary<string, object> Environment { get; }
    }

    public interface IGroupManager
    {
        Task Add(string connectionId, string groupName);

        Task Remove(string connectionId, string groupName);
    }

    public interface IHubContext
    {
        IHubConnectionContext<dynamic> Clients { get; }

        IGroupManager Groups { get; }
    }

    public interface IConnectionManager
    {
        IHubContext GetHubContext<T>() where T : Hub;

        IHubContext GetHubContext(string hubName);
    }

    public interface IDependencyResolver
    {
        object GetService(Type serviceType);

        void Register(Type serviceType, Func<object> activator);
    }

    public class DefaultDependencyResolver : IDependencyResolver
    {
        readonly Dictionary<Type, Func<object>> _activators = new Dictionary<Type, Func<object>>();

        public object GetService(Type serviceType)
        {
            Func<object> activator;
            lock (_activators)
            {
                _activators.TryGetValue(serviceType, out activator);
            }
            return activator?.Invoke();
        }

        public void Register(Type serviceType, Func<object> activator)
        {
            lock (_activators)
            {
                _activators[serviceType] = activator;
            }
        }
    }

    public static class DependencyResolverExtensions
    {
        public static T Resolve<T>(this IDependencyResolver resolver) => (T)resolver.GetService(typeof(T));
    }

    public interface IConfigurationManager
    {
        int DefaultMessageBufferSize { get; set; }

        TimeSpan TransportConnectTimeout { get; set; }

        TimeSpan ConnectionTimeout { get; set; }

        TimeSpan DisconnectTimeout { get; set; }
    }

    public class DefaultConfigurationManager : IConfigurationManager
    {
        public int DefaultMessageBufferSize { get; set; } = 1000;

        public TimeSpan TransportConnectTimeout { get; set; } = TimeSpan.FromSeconds(5);

        /// <summary>How long a long poll is held open without messages.</summary>
        public TimeSpan ConnectionTimeout { get; set; } = TimeSpan.FromSeconds(110);

        /// <summary>How long a connection may go without a poll before it counts as disconnected.</summary>
        public TimeSpan DisconnectTimeout { get; set; } = TimeSpan.FromSeconds(30);
    }

    public static class GlobalHost
    {
        public static IDependencyResolver DependencyResolver { get; } = new DefaultDependencyResolver();

        public static IConnectionManager ConnectionManager { get; } = new ConnectionManager();

        public static IConfigurationManager Configuration { get; } = new DefaultConfigurationManager();

        public static Microsoft.AspNet.SignalR.Hubs.IHubPipeline HubPipeline { get; } = new Microsoft.AspNet.SignalR.Hubs.HubPipeline();
    }

    public class HubConfiguration
    {
        public bool EnableJSONP { get; set; }

        public bool EnableDetailedErrors { get; set; }

        public bool EnableJavaScriptProxies { get; set; } = true;

        /// <summary>SignalR 1.x: whether browsers may call from other sites.</summary>
        public bool EnableCrossDomain { get; set; }
    }
}

namespace Microsoft.AspNet.SignalR.Hubs
{
    public interface IHubPipeline
    {
        IHubPipeline AddModule(HubPipelineModule pipelineModule);
    }

    /// <summary>The modules added to GlobalHost.HubPipeline; each is told of an error that a hub method throws.</summary>
    public sealed class HubPipeline : IHubPipeline
    {
        readonly List<HubPipelineModule> _modules = new List<HubPipelineModule>();

        public IHubPipeline AddModule(HubPipelineModule pipelineModule)
        {
            lock (_modules) _modules.Add(pipelineModule);
            return this;
        }

        internal void IncomingError(Exception error, IHubIncomingInvokerContext invokerContext)
        {
            HubPipelineModule[] modules;
            lock (_modules) modules = _modules.ToArray();
            foreach (var module in modules)
            {
                module.IncomingError(new ExceptionContext(error), invokerContext);
            }
        }
    }

    public abstract class HubPipelineModule
    {
        internal void IncomingError(ExceptionContext exceptionContext, IHubIncomingInvokerContext invokerContext) => OnIncomingError(exceptionContext, invokerContext);

        protected virtual void OnIncomingError(ExceptionContext exceptionContext, IHubIncomingInvokerContext invokerContext)
        {
        }
    }

    public class ExceptionContext
    {
        public ExceptionContext(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; set; }
    }

    /// <summary>The hub method call that failed.</summary>
    public interface IHubIncomingInvokerContext
    {
    }

    sealed class HubIncomingInvokerContext : IHubIncomingInvokerContext
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class HubNameAttribute : Attribute
    {
        public HubNameAttribute(string hubName)
        {
            HubName = hubName;
        }

        public string HubName { get; }
    }

    public interface IHubConnectionContext<T>
    {
        T All { get; }

        T Client(string connectionId);

        T Group(string groupName, params string[] excludeConnectionIds);
    }

    public interface IHubCallerConnectionContext<T> : IHubConnectionContext<T>
    {
        T Caller { get; }
    }

    /// <summary>Sends a method call to the clients of a hub that <c>select</c> picks when the call is made.</summary>
    public class ClientProxy : DynamicObject
    {
        readonly string _hub;
        readonly Func<IEnumerable<Connection>> _select;

        public ClientProxy(string hub, Func<IEnumerable<Connection>> select)
        {
            _hub = hub;
            _select = select;
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = Invoke(binder.Name, args);
            return true;
        }

        public Task Invoke(string method, params object[] args)
        {
            var serializer = HubDispatcher.Serializer();
            var message = new Newtonsoft.Json.Linq.JObject
            {
                ["H"] = _hub,
                ["M"] = method,
                ["A"] = new Newtonsoft.Json.Linq.JArray(args.Select(a => a == null ? Newtonsoft.Json.Linq.JValue.CreateNull() : Newtonsoft.Json.Linq.JToken.FromObject(a, serializer))),
            };
            foreach (var connection in _select())
            {
                connection.Enqueue(message);
            }
            return Task.CompletedTask;
        }
    }

    internal class HubConnectionContext : IHubCallerConnectionContext<object>
    {
        readonly string _hub;
        readonly string _caller;

        public HubConnectionContext(string hub, string caller)
        {
            _hub = hub;
            _caller = caller;
        }

        public object All => new ClientProxy(_hub, () => Connection.All.Where(c => c.Hubs.Contains(_hub)));

        public object Caller => Client(_caller);

        public object Client(string connectionId) => new ClientProxy(_hub, () => Connection.All.Where(c => c.Id == connectionId));

        public object Group(string groupName, params string[] excludeConnectionIds) =>
            new ClientProxy(_hub, () => Connection.InGroup(_hub, groupName).Where(c => !excludeConnectionIds.Contains(c.Id)));
    }

    internal class GroupManager : IGroupManager
    {
        readonly string _hub;

        public GroupManager(string hub)
        {
            _hub = hub;
        }

        public Task Add(string connectionId, string groupName)
        {
            Connection.AddToGroup(_hub, groupName, connectionId);
            return Task.CompletedTask;
        }

        public Task Remove(string connectionId, string groupName)
        {
            Connection.RemoveFromGroup(_hub, groupName, connectionId);
            return Task.CompletedTask;
        }
    }

    internal class HubContext : IHubContext
    {
        public HubContext(string hub)
        {
            Clients = new HubConnectionContext(hub, null);
            Groups = new GroupManager(hub);
        }

        public IHubConnectionContext<dynamic> Clients { get; }

        public IGroupManager Groups { get; }
    }
}

namespace Microsoft.AspNet.SignalR
{
    using Microsoft.AspNet.SignalR.Hubs;

    internal class ConnectionManager : IConnectionManager
    {
        public IHubContext GetHubContext<T>() where T : Hub => GetHubContext(HubDispatcher.NameOf(typeof(T)));

        public IHubContext GetHubContext(string hubName) => new HubContext(HubDispatcher.NameOf(HubDispatcher.Find(hubName)) ?? hubName);
    }
}
