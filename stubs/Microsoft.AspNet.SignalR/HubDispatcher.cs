// Stand-in for Microsoft.AspNet.SignalR (Core), which is not served here: SignalR 2's protocol on long polling (negotiate, connect, start, send, poll, reconnect, ping, abort), enough for the .NET and JavaScript clients of SignalR 2 to call hub methods and receive what is sent to their connection or group. Other transports are refused, so that the clients fall back to long polling.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Owin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.AspNet.SignalR.Hubs
{
    /// <summary>One client connection: the hubs it uses, its query string and the messages waiting for its next poll.</summary>
    public partial class Connection
    {
        static readonly ConcurrentDictionary<string, Connection> Connections = new ConcurrentDictionary<string, Connection>();
        static readonly ConcurrentDictionary<string, HashSet<string>> Groups = new ConcurrentDictionary<string, HashSet<string>>(StringComparer.Ordinal);
        static readonly Timer Sweeper = new Timer(_ => Sweep(), null, 5000, 5000);

        readonly List<JToken> _messages = new List<JToken>();
        int _cursor;
        int _polling;
        DateTime _lastSeen = DateTime.UtcNow;

        public string Id { get; private set; }

        public List<string> Hubs { get; private set; }

        public INameValueCollection QueryString { get; private set; }

        public bool Aborted { get; private set; }

        public static IEnumerable<Connection> All => Connections.Values;

        public static Connection Get(string id)
        {
            Connection connection;
            return id != null && Connections.TryGetValue(id, out connection) ? connection : null;
        }

        /// <summary>The address of the client that opened the connection.</summary>
        public string RemoteIpAddress { get; private set; }

        public static Connection Open(string id, IEnumerable<string> hubs, NameValueCollection query, string remoteIpAddress = null)
        {
            return Connections.GetOrAdd(id, _ => new Connection { Id = id, Hubs = hubs.ToList(), QueryString = new NameValues(query), RemoteIpAddress = remoteIpAddress });
        }

        public static IEnumerable<Connection> InGroup(string hub, string group)
        {
            HashSet<string> members;
            if (group == null || !Groups.TryGetValue(hub + "." + group, out members)) return new Connection[0];
            lock (members) return members.Select(Get).Where(c => c != null).ToList();
        }

        public static void AddToGroup(string hub, string group, string connectionId)
        {
            var members = Groups.GetOrAdd(hub + "." + group, _ => new HashSet<string>());
            lock (members) members.Add(connectionId);
        }

        public static void RemoveFromGroup(string hub, string group, string connectionId)
        {
            HashSet<string> members;
            if (group != null && Groups.TryGetValue(hub + "." + group, out members))
            {
                lock (members) members.Remove(connectionId);
            }
        }

        public void Enqueue(JToken message)
        {
            lock (_messages)
            {
                _messages.Add(message);
                _cursor++;
                Monitor.PulseAll(_messages);
            }
        }

        /// <summary>Waits until a message is there, the connection is aborted or the timeout passes, and takes every waiting message.</summary>
        public JObject Poll(TimeSpan timeout)
        {
            Interlocked.Increment(ref _polling);
            try
            {
                lock (_messages)
                {
                    var until = DateTime.UtcNow + timeout;
                    while (_messages.Count == 0 && !Aborted && DateTime.UtcNow < until)
                    {
                        Monitor.Wait(_messages, until - DateTime.UtcNow);
                    }
                    var result = new JObject { ["C"] = _cursor.ToString(), ["M"] = new JArray(_messages) };
                    _messages.Clear();
                    return result;
                }
            }
            finally
            {
                _lastSeen = DateTime.UtcNow;
                Interlocked.Decrement(ref _polling);
            }
        }

        public string Cursor
        {
            get { lock (_messages) return _cursor.ToString(); }
        }

        /// <summary>Ends the connection: its hubs' OnDisconnected run and it leaves its groups.</summary>
        public void Close(bool stopCalled)
        {
            Connection removed;
            if (!Connections.TryRemove(Id, out removed)) return;
            lock (_messages)
            {
                Aborted = true;
                Monitor.PulseAll(_messages);
            }
            foreach (var hub in Hubs)
            {
                HubDispatcher.Run(hub, this, h => h.OnDisconnected(stopCalled)).Wait();
            }
            foreach (var members in Groups.Values)
            {
                lock (members) members.Remove(Id);
            }
        }

        static void Sweep()
        {
            var limit = DateTime.UtcNow - GlobalHost.Configuration.DisconnectTimeout;
            foreach (var connection in Connections.Values.Where(c => c._polling == 0 && c._lastSeen < limit).ToList())
            {
                try { connection.Close(false); }
                catch (Exception) { }
            }
        }
    }

    public static class HubDispatcher
    {
        static readonly Lazy<Dictionary<string, Type>> HubTypes = new Lazy<Dictionary<string, Type>>(LoadHubTypes);

        internal static JsonSerializer Serializer()
        {
            return GlobalHost.DependencyResolver.Resolve<JsonSerializer>() ?? JsonSerializer.CreateDefault();
        }

        public static Type Find(string hubName)
        {
            Type type;
            return hubName != null && HubTypes.Value.TryGetValue(hubName, out type) ? type : null;
        }

        public static string NameOf(Type hubType)
        {
            return hubType == null ? null : hubType.GetCustomAttribute<HubNameAttribute>()?.HubName ?? hubType.Name;
        }

        static Dictionary<string, Type> LoadHubTypes()
        {
            IEnumerable<Assembly> assemblies;
            try { assemblies = System.Web.Compilation.BuildManager.GetReferencedAssemblies().Cast<Assembly>(); }
            catch (Exception) { assemblies = AppDomain.CurrentDomain.GetAssemblies(); }
            var hubs = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (var assembly in assemblies)
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var type in types.Where(IsHubType))
                {
                    hubs[NameOf(type)] = type;
                }
            }
            return hubs;
        }

        /// <summary>A hub class that loads here (under Mono a type whose base class names a type the runtime lacks fails when asked).</summary>
        static bool IsHubType(Type t)
        {
            try { return typeof(Hub).IsAssignableFrom(t) && !t.IsAbstract && t.IsPublic; }
            catch (TypeLoadException) { return false; }
        }

        /// <summary>Creates the hub for one call from a connection, runs the call and disposes the hub.</summary>
        internal static async Task<object> Run(string hubName, Connection connection, Func<Hub, Task> call, Func<Hub, object> invoke = null)
        {
            var type = Find(hubName);
            using (var hub = (Hub)Activator.CreateInstance(type))
            {
                hub.Context = new HubCallerContext(connection.Id, connection.QueryString) { Request = new HubRequest(connection.RemoteIpAddress), User = connection.User };
                hub.Clients = new HubConnectionContext(NameOf(type), connection.Id);
                hub.Groups = new GroupManager(NameOf(type));
                if (call != null)
                {
                    await call(hub);
                    return null;
                }
                var result = invoke(hub);
                var task = result as Task;
                if (task == null) return result;
                await task;
                var resultProperty = task.GetType().GetProperty("Result");
                return task.GetType().IsGenericType && resultProperty.PropertyType.Name != "VoidTaskResult" ? resultProperty.GetValue(task) : null;
            }
        }

        /// <summary>Answers one request under the SignalR path (the path under it is in <c>context.Request.Path</c>).</summary>
        public static async Task ProcessRequest(IOwinContext context, HubConfiguration configuration)
        {
            var request = context.Request;
            var query = request.Query;
            var path = request.Path.TrimEnd('/').ToLowerInvariant();
            var token = query["connectionToken"];
            JToken answer;
            switch (path)
            {
                case "/negotiate":
                    answer = new JObject
                    {
                        ["Url"] = request.PathBase,
                        ["ConnectionToken"] = Guid.NewGuid().ToString("N"),
                        ["ConnectionId"] = null,
                        ["KeepAliveTimeout"] = null,
                        ["DisconnectTimeout"] = GlobalHost.Configuration.DisconnectTimeout.TotalSeconds,
                        ["ConnectionTimeout"] = GlobalHost.Configuration.ConnectionTimeout.TotalSeconds,
                        ["TryWebSockets"] = false,
                        ["ProtocolVersion"] = "1.5",
                        ["TransportConnectTimeout"] = GlobalHost.Configuration.TransportConnectTimeout.TotalSeconds,
                        ["LongPollDelay"] = 0.0,
                    };
                    answer["ConnectionId"] = answer["ConnectionToken"];
                    break;
                case "/ping":
                    answer = new JObject { ["Response"] = "pong" };
                    break;
                case "/connect":
                case "/reconnect":
                case "/poll":
                case "/start":
                case "/send":
                case "/abort":
                    if (query["transport"] != "longPolling" || string.IsNullOrEmpty(token))
                    {
                        context.Response.StatusCode = 400;
                        await context.Response.WriteAsync("Protocol error: Unknown transport.");
                        return;
                    }
                    answer = await Answer(path, token, request, configuration);
                    break;
                default:
                    context.Response.StatusCode = 404;
                    return;
            }
            var json = answer == null ? "" : answer.ToString(Formatting.None);
            var callback = query["callback"];
            if (configuration.EnableJSONP && !string.IsNullOrEmpty(callback))
            {
                context.Response.ContentType = "application/javascript; charset=UTF-8";
                await context.Response.WriteAsync(callback + "(" + json + ");");
                return;
            }
            context.Response.ContentType = "application/json; charset=UTF-8";
            await context.Response.WriteAsync(json);
        }

        static async Task<JToken> Answer(string path, string token, IOwinRequest request, HubConfiguration configuration)
        {
            var connection = Connection.Get(token);
            if (connection == null && (path == "/connect" || path == "/reconnect" || path == "/poll"))
            {
                var hubs = JArray.Parse(request.Query["connectionData"] ?? "[]").Select(h => NameOf(Find((string)(h["Name"] ?? h["name"])))).Where(h => h != null);
                connection = Connection.Open(token, hubs, request.Query, request.RemoteIpAddress);
                connection.User = request.User;
                foreach (var hub in connection.Hubs)
                {
                    await Run(hub, connection, h => path == "/reconnect" ? h.OnReconnected() : h.OnConnected());
                }
            }
            else if (connection != null && path == "/reconnect")
            {
                foreach (var hub in connection.Hubs)
                {
                    await Run(hub, connection, h => h.OnReconnected());
                }
            }
            if (connection == null)
            {
                // An ended connection: an abort has nothing left to do, other calls are refused.
                return path == "/abort" ? null : new JObject { ["E"] = "Unrecognized connection: " + token };
            }
            switch (path)
            {
                case "/connect":
                    return new JObject { ["C"] = connection.Cursor, ["S"] = 1, ["M"] = new JArray() };
                case "/start":
                    return new JObject { ["Response"] = "started" };
                case "/abort":
                    connection.Close(true);
                    return null;
                case "/send":
                    return await Invoke(connection, JObject.Parse(request.ReadForm()["data"]), configuration);
                default:
                    return connection.Poll(TimeSpan.FromSeconds(Math.Min(GlobalHost.Configuration.ConnectionTimeout.TotalSeconds, 20)));
            }
        }

        /// <summary>Runs a hub method call {"H":hub,"M":method,"A":[args],"I":id} and answers {"I":id} with "R" (its result) or "E" (its error).</summary>
        static async Task<JToken> Invoke(Connection connection, JObject data, HubConfiguration configuration)
        {
            var serializer = Serializer();
            var answer = new JObject { ["I"] = data["I"] };
            try
            {
                var hubType = Find((string)data["H"]);
                var args = (JArray)data["A"] ?? new JArray();
                var method = hubType?.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .FirstOrDefault(m => m.DeclaringType != typeof(Hub) && m.DeclaringType != typeof(object)
                        && string.Equals(m.Name, (string)data["M"], StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == args.Count);
                if (method == null)
                {
                    throw new InvalidOperationException("'" + data["M"] + "' method could not be resolved.");
                }
                var values = method.GetParameters().Select((p, i) => args[i].Type == JTokenType.Null ? null : args[i].ToObject(p.ParameterType, serializer)).ToArray();
                var result = await Run(NameOf(hubType), connection, null, hub => method.Invoke(hub, values));
                if (result != null)
                {
                    answer["R"] = JToken.FromObject(result, serializer);
                }
            }
            catch (Exception e)
            {
                var error = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                ((HubPipeline)GlobalHost.HubPipeline).IncomingError(error, new HubIncomingInvokerContext());
                answer["E"] = configuration.EnableDetailedErrors ? error.Message
                    : "There was an error invoking Hub method '" + data["H"] + "." + data["M"] + "'.";
            }
            return answer;
        }
    }
}

namespace Owin
{
    using Microsoft.AspNet.SignalR;
    using Microsoft.AspNet.SignalR.Hubs;

    public static class OwinExtensions
    {
        /// <summary>Serves the hubs at this branch of the application.</summary>
        public static void RunSignalR(this IAppBuilder builder, HubConfiguration configuration)
        {
            builder.Use((context, next) => HubDispatcher.ProcessRequest(context, configuration));
        }

        public static IAppBuilder MapSignalR(this IAppBuilder builder, HubConfiguration configuration)
        {
            return builder.Map("/signalr", map => map.RunSignalR(configuration));
        }
    }
}
