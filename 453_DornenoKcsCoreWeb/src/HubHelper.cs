/*
 * Provides Web API action filters that rate-limit and authorize requests, plus a static helper
 * that links SignalR connections to Rebus messages, builds CORS options and deserializes JSON.
 * When a hub sends a message, the connection joins a SignalR group named by a correlation id, and
 * that id travels in the message's correlation header. Code that later handles a reply reads the
 * same header from the current Rebus message context to find the group and push results back to
 * the caller. The throttle filter keeps its state in the shared ASP.NET runtime cache. Timestamped
 * connection mappings sit in a static list guarded by one lock, so stale group memberships can be
 * pruned later.
 */
using log4net;
using Microsoft.AspNet.SignalR;
using Microsoft.Owin.Cors;
using Rebus.Bus;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceProcess;
using System.Web.Cors;
using System.Web.Http;
using System.Web.Http.Cors;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System.Threading.Tasks;


namespace Dorneno.Kcs.Core.Web
{
    #region Classes

    /// <summary>
    /// Attribute for throttling http requests
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public class ThrottleAttribute : System.Web.Http.Filters.ActionFilterAttribute
    {
        #region Fields

        /// <summary>
        /// Gets or sets the name of the throttle.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the seconds.
        /// </summary>
        /// <value>
        /// The seconds.
        /// </value>
        public int Seconds { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Called when [action executing].
        /// </summary>
        /// <param name="c">The c.</param>
        public override void OnActionExecuting(
                               System.Web.Http.Controllers.HttpActionContext c)
        {
            var sessionToken = GetQueryStringValue(c.Request, "SessionId");
            String key =
                        String.Join(
                            "-",
                            new[]
                                        {
                                                Name,sessionToken,GetClientIpAddress(c.Request)
                                        });

            var allowExecute = false;

            // The first request for a key stores a marker with an absolute expiry of Seconds from
            // now; any further request with the same key before that expiry is refused. Low
            // priority lets the cache drop the marker early under memory pressure, which allows
            // the next request through sooner.
            if (System.Web.HttpRuntime.Cache[key] == null)
            {
                System.Web.HttpRuntime.Cache.Add(
                                        key,
                                        true, null,
                                        DateTime.Now.AddSeconds(Seconds),
                                        System.Web.Caching.Cache.NoSlidingExpiration,
                                        System.Web.Caching.CacheItemPriority.Low,
                                        null);
                allowExecute = true;
            }

            if (!allowExecute)
            {
                // 429 has no named HttpStatusCode member, so the number is cast; throwing here
                // stops the action from running.
                throw new HttpResponseException(
                    new HttpResponseMessage((HttpStatusCode)429));
            }
        }

        #endregion

        /// <summary>
        /// Gets the client ip address.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        private String GetClientIpAddress(HttpRequestMessage request)
        {

            // The forwarded-address header is read from the current ASP.NET context first, then
            // from the request's MS_HttpContext, then the OWIN remote address. IPAddress.Parse
            // throws on a value that isn't a single address, and that exception leaves the filter.
            if (!string.IsNullOrEmpty(System.Web.HttpContext.Current?.Request?.Params["HTTP_X_REAL_IP"]))
            {
                var clientIp = System.Web.HttpContext.Current.Request.Params["HTTP_X_REAL_IP"];
                if (!string.IsNullOrEmpty(clientIp))
                {
                    return IPAddress.Parse(clientIp).ToString();
                }
            }

            if (request.Properties.ContainsKey("MS_HttpContext"))
            {
                var hardIp = ((System.Web.HttpContextBase)request.Properties["MS_HttpContext"]).Request.Params["HTTP_X_REAL_IP"];
                if (!string.IsNullOrEmpty(hardIp))
                {
                    return IPAddress.Parse(hardIp).ToString();
                }
                // With no forwarded header, the direct peer address of the host context is used.
                return IPAddress.Parse(((System.Web.HttpContextBase)request.Properties["MS_HttpContext"]).Request.UserHostAddress).ToString();
            }

            if (request.Properties.ContainsKey("MS_OwinContext"))
            {
                return IPAddress.Parse(((Microsoft.Owin.OwinContext)request.Properties["MS_OwinContext"]).Request.RemoteIpAddress).ToString();
            }

            // Reached only when no host context is attached to the request; the key then has an
            // empty IP segment.
            return string.Empty;
        }


        /// <summary>
        /// Gets a query string value.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        private static string GetQueryStringValue(HttpRequestMessage request, string key)
        {
            // Returns an empty string, never null, for a missing request, URI or query, so the
            // caller can join the result directly.
            if (request?.RequestUri == null)
                return String.Empty;
            var uriParameters = System.Web.HttpUtility.ParseQueryString(request.RequestUri.Query);
            if (uriParameters == null || uriParameters.Count == 0)
                return string.Empty;

            // An exact-name lookup is tried first; only when it gives null or empty are all keys
            // scanned case-insensitively, so "sessionid" still matches "SessionId".
            var val = uriParameters[key];
            if (!string.IsNullOrEmpty(val))
                return val;

            foreach (var k in uriParameters.AllKeys)
            {
                if (String.Equals(k, key, StringComparison.OrdinalIgnoreCase))
                {
                    return uriParameters[k];
                }
            }

            return String.Empty;
        }
    }

    /// <summary>
    /// Authorize Session Token
    /// </summary>
    public class AuthorizeSessionToken : System.Web.Http.Filters.ActionFilterAttribute
    {
        /// <summary>
        /// Called when [action executing].
        /// </summary>
        /// <param name="actionContext">The action context.</param>
        public override void OnActionExecuting(
                               System.Web.Http.Controllers.HttpActionContext actionContext)
        {
            IEnumerable<string> originValues;
            // Only the first Origin header value is used; a request with no Origin header is
            // rejected.
            var origin = actionContext.Request.Headers.TryGetValues("origin", out originValues) ? originValues.FirstOrDefault() : null;
            var applicationUrl = HubHelper.GetApplicationUrl();
            // Access needs a configured application URL, an Origin matching it, and a SessionId
            // that the token service confirms; each failing case ends in 401.
            if (!string.IsNullOrEmpty(applicationUrl) && !string.IsNullOrEmpty(origin) && IsSameOrigin(origin, applicationUrl))
            {
                var sessionToken = System.Web.HttpUtility.ParseQueryString(actionContext.Request.RequestUri.Query).Get("SessionId");
                if (String.IsNullOrWhiteSpace(sessionToken) || !HubHelper.IsValidSessionToken(sessionToken))
                {
                    throw new HttpResponseException(
                                    new HttpResponseMessage(HttpStatusCode.Unauthorized));
                }
            }
            else
            {
                throw new HttpResponseException(
                                    new HttpResponseMessage(HttpStatusCode.Unauthorized));
            }
        }

        /// <summary>
        /// Compares only scheme, host and port, ignoring case and any path, so an origin with a
        /// trailing path segment still matches the application URL.
        /// </summary>
        private static bool IsSameOrigin(string origin, string applicationUrl)
        {
            Uri originUri, appUri;
            return Uri.TryCreate(origin, UriKind.Absolute, out originUri)
                && Uri.TryCreate(applicationUrl, UriKind.Absolute, out appUri)
                && Uri.Compare(originUri, appUri, UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }
    }

    /// <summary>
    /// Hub helper
    /// </summary>
    public static class HubHelper
    {
        private static ILog _log = log4net.LogManager.GetLogger(typeof(HubHelper));
        private static object sync = new object();
        /// <summary>
        /// Shared by AddConnectionToDictionary and RemoveConnectionToDictionary, and always touched
        /// under the sync lock.
        /// </summary>
        private static List<ConnectionMapping> AddedConnection = new List<ConnectionMapping>();

        /// <summary>
        /// Gets the client.
        /// </summary>
        /// <typeparam name="THub">The type of the h.</typeparam>
        /// <returns></returns>
        public static dynamic GetClient<THub>()
           where THub : Hub
        {
            // Must run while Rebus is handling a message, since the target group is named by the
            // current message's correlation id header.
            return GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId]);
        }

        /// <summary>
        /// Gets all client.
        /// </summary>
        /// <typeparam name="THub">The type of the h.</typeparam>
        /// <returns></returns>
        public static void GetAllClient<THub>()
         where THub : Hub
        {
            // Calls the client method broadcastEmployeeStatusChange on every connection of the hub
            // and returns nothing.
            GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.All.broadcastEmployeeStatusChange();
        }

        /// <summary>
        /// Gets the client.
        /// </summary>
        /// <typeparam name="THub">The type of the h.</typeparam>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public static dynamic GetClient<THub>(Message message)
           where THub : Hub
        {
            // A MessageId of the form "corr|id" is split: for "abc|42" the current correlation
            // header becomes "abc" and MessageId becomes "42". Any text after a second bar is
            // dropped, and an id without a bar leaves both unchanged.
            if (message != null && !string.IsNullOrEmpty(message.MessageId))
            {
                string[] idsSplit = message.MessageId.Split('|');
                if (idsSplit.Length > 1)
                {
                    MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId] = idsSplit[0];
                    message.MessageId = idsSplit[1];
                }
            }
            return GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId]);
        }

        /// <summary>
        /// Sends a store's business exception to the callers of the request it answers, through the
        /// web part's KcsHub.
        /// </summary>
        public static void OnBusinessException(BusinessExceptionMessage message)
        {
            // The hub is looked up by the name "KcsHub" instead of a type parameter, and the group
            // again comes from the current message's correlation header.
            GlobalHost.ConnectionManager.GetHubContext("KcsHub").Clients.Group(MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId]).businessExceptionReceived(message.ExceptionDetails);
        }

        /// <summary>
        /// Sends the message from hub.
        /// </summary>
        /// <typeparam name="THub">The type of the hub.</typeparam>
        /// <param name="bus">The bus.</param>
        /// <param name="connectionId">The connection identifier.</param>
        /// <param name="msg">The MSG.</param>
        public static void SendMessageFromHub<THub>(this IBus bus, string connectionId, object msg)
            where THub : Hub
        {
            // A fresh GUID serves both as the SignalR group name and the outgoing correlation id.
            // The group join is waited on before sending, so a fast reply can't reach an empty
            // group.
            var correlationId = Guid.NewGuid().ToString();
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, correlationId).Wait();

            var headers = new Dictionary<string, string>
                            {
                                { Rebus.Messages.Headers.CorrelationId, correlationId },
                            };
            // Running the send on the thread pool and blocking on it keeps the asynchronous send
            // off the caller's synchronization context while this method stays synchronous.
            Task.Run(() => bus.Send(msg, headers)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Sends the message from hub.
        /// </summary>
        /// <typeparam name="THub">The type of the hub.</typeparam>
        /// <param name="bus">The bus.</param>
        /// <param name="connectionId">The connection identifier.</param>
        /// <param name="sessionId">The sessionId</param>
        /// <param name="msg">The MSG.</param>
        public static void SendMessageFromHub<THub>(this IBus bus, string connectionId, string sessionId, object msg)
            where THub : Hub
        {
            // The group uses only the part before the first bar, while the header carries the
            // whole session id. For "s1|x" the group is "s1" and the header is "s1|x"; a value
            // without a bar gives both the same string.
            var correlationId = sessionId.Split('|')[0];
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, correlationId).Wait();

            var headers = new Dictionary<string, string>
                            {
                                { Rebus.Messages.Headers.CorrelationId, sessionId },
                            };
            Task.Run(() => bus.Send(msg, headers)).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Adds a SignalR connection to a group
        /// </summary>
        /// <typeparam name="THub">The signalR hub.</typeparam>
        /// <param name="connectionId">The connectionId.</param>
        /// <param name="sessionId">The session ID.</param>
        public static void AddConnection<THub>(string connectionId, string sessionId)
           where THub : Hub
        {
            // Blocks until SignalR has added the connection to the group named by the session id.
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, sessionId).Wait();
        }

        /// <summary>
        /// Removes an SIgnalR from a connection group
        /// </summary>
        /// <typeparam name="THub">The signalR hub.</typeparam>
        /// <param name="connectionId">The connectionId.</param>
        /// <param name="sessionId">The session ID.</param>
        public static void RemoveConnection<THub>(string connectionId, string sessionId)
         where THub : Hub
        {
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Remove(connectionId, sessionId);
        }

        /// <summary>
        /// Check for deployment service status
        /// Gets called after every migration completion
        /// </summary>
        /// <param name="hubContext">Signalr hub context</param>
        public static void IsDeploymentServiceRunning(dynamic hubContext)
        {
            bool isServiceRunning = false;

            try
            {
                // Looks up the named Windows service; any failure to query it, such as the service
                // not existing, is swallowed and nothing is sent.
                using (ServiceController sc = new ServiceController("DornenoALDEVIKDeploymentService"))
                {
                    // The client callback serviceNotRunningResult is invoked only when the service
                    // reports Stopped.
                    if (sc.Status.Equals(ServiceControllerStatus.Stopped))
                    {
                        isServiceRunning = true;
                    }
                }
            }
            catch { }

            if (isServiceRunning)
            {
                hubContext.serviceNotRunningResult();
            }

        }

        #region Fields

        /// <summary>
        /// Gets the set cors.
        /// </summary>
        /// <param name="chatAppUrl">The chat application URL.</param>
        /// <returns></returns>

        public static CorsOptions GetCorsOption(string chatAppUrl = "")
        {
            // Returns null when no application URL is configured or when building the options
            // throws; the exception is logged, not rethrown.
            CorsOptions corsOption = null;
            try
            {
                var applicationUrl = GetApplicationUrl();
                if (!String.IsNullOrEmpty(applicationUrl))
                {
                    using (var config = new HttpConfiguration())
                    {
                        // Origins form a comma-separated list with trailing slashes removed: an
                        // application URL "A/" and chat URL "B/" give "A,B", which
                        // EnableCorsAttribute splits into two origins.
                        string origins = applicationUrl.TrimEnd('/');

                        if (!String.IsNullOrEmpty(chatAppUrl))
                            origins = origins + "," + chatAppUrl.TrimEnd('/');

                        var cors = new EnableCorsAttribute(
                                       origins: origins,
                                       headers: "*",
                                       methods: "*");
                        config.EnableCors(cors);

                        corsOption = new CorsOptions
                        {
                            PolicyProvider = new CorsPolicyProvider
                            {
                                PolicyResolver = context =>
                                {
                                    // A new policy is built for each request from the attribute's
                                    // parsed origins; SupportsCredentials requires listed origins,
                                    // because browsers reject credentials with a wildcard origin.
                                    var policy = new CorsPolicy
                                    {
                                        AllowAnyHeader = true,
                                        AllowAnyMethod = true,
                                        SupportsCredentials = true
                                    };
                                    (cors.Origins as IEnumerable<string>).ToList().ForEach(o =>
                                    {
                                        policy.Origins.Add(o);
                                    });
                                    return Task.FromResult(policy);
                                }

                            }
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("Failed to build CORS options.", ex);
            }

            return corsOption;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Determines whether [is valid session token] [the specified session token identifier].
        /// </summary>
        /// <param name="sessionTokenId">The session token identifier.</param>
        /// <returns>
        ///   <c>true</c> if [is valid session token] [the specified session token identifier]; otherwise, <c>false</c>.
        /// </returns>
        internal static Boolean IsValidSessionToken(String sessionTokenId)
        {
            var isValid = false;
            try
            {
                IList<SessionToken> sessionToken = null;
                using (var wc = new KcsWebClient())
                {
                    // Single quotes are doubled for the OData string literal, then the whole id is
                    // percent-encoded so it can sit inside the filter's quoted value.
                    var escapedTokenId = Uri.EscapeDataString((sessionTokenId ?? string.Empty).Replace("'", "''"));
                    var url = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}SessionTokens?$filter=ID%20eq%20%27{escapedTokenId}%27&callback=?";
                    var json = ((System.Net.WebClient)wc).DownloadString(url);
                    if (!string.IsNullOrEmpty(json))
                    {
                        // The response may come wrapped as a callback call; trimming leading '?'
                        // and '(' and trailing ')' and ';' turns "?([...]);" into the bare JSON
                        // array.
                        sessionToken = Newtonsoft.Json.JsonConvert.DeserializeObject<SessionToken[]>(json.TrimStart('?', '(').TrimEnd(')', ';'));
                    }
                }
                // A token counts as valid when the service returns at least one matching record;
                // any exception, from network or JSON parsing, makes the result false.
                if (sessionToken != null && sessionToken.Any())
                {
                    isValid = true;
                }

            }
            catch { }
            return isValid;
        }

        /// <summary>
        /// Gets the application URL.
        /// </summary>
        /// <returns></returns>
        internal static string GetApplicationUrl()
        {
            string applicationUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_ApplicationUrl");
            if (!String.IsNullOrEmpty(applicationUrl))
            {
                if (!applicationUrl.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    applicationUrl = "https://" + applicationUrl;
                }
            }
            else
            {
                applicationUrl = ApplicationSettings.EnvironmentVariable.ApplicationUrl;
            }

            applicationUrl = applicationUrl.TrimEnd('/');

            _log.DebugFormat("Application URL: {0}", applicationUrl);

            return applicationUrl;
        }

        /// <summary>
        /// Adds the connection to dictionary.
        /// </summary>
        /// <param name="connectionId">The connection identifier.</param>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="dateTime">The date time.</param>
        public static void AddConnectionToDictionary(string connectionId, string sessionId, DateTime dateTime)
        {
            // No duplicate check is made, so the same connection and session can be listed several
            // times; the timestamp is compared to local time when pruning.
            lock (sync)
            {
                AddedConnection.Add(new ConnectionMapping { ConnectionId = connectionId, SessionId = sessionId, DateTime = dateTime });
            }
        }

        /// <summary>
        /// Removes the connection to dictionary.
        /// </summary>
        /// <typeparam name="THub">The type of the h.</typeparam>
        public static void RemoveConnectionToDictionary<THub>()
            where THub : Hub
        {
            lock (sync)
            {
                // Entries stamped more than five minutes before the current local time are copied
                // to a separate list first, because removing from AddedConnection while the Where
                // query is still enumerating it would throw.
                var removeConnection = AddedConnection.Where(x => x.DateTime < DateTime.Now.AddMinutes(-5)).ToList();
                if (removeConnection.Any())
                {
                    foreach (var item in removeConnection)
                    {
                        // Each stale connection leaves its SignalR group before its mapping is
                        // dropped; the group removal tasks aren't waited on.
                        GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Remove(item.ConnectionId, item.SessionId);
                        AddedConnection.Remove(item);
                    }
                }

                return;
            }
        }

        public static T DeserializeJsonFromStream<T>(System.IO.StreamReader streamReader)
        {
            // Disposing the JSON reader also closes the passed StreamReader, since the reader
            // closes its input by default.
            using (var reader = new Newtonsoft.Json.JsonTextReader(streamReader))
            {
                // TypeNameHandling.None ignores type names embedded in the JSON, so only T and its
                // declared member types are created; properties unknown to T are skipped.
                var serializer = new Newtonsoft.Json.JsonSerializer
                {
                    TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None,
                    MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Ignore
                };
                var serializedObject = serializer.Deserialize<T>(reader);
                return serializedObject;
            }
        }

        #endregion
    }

    /// <summary>
    /// ConnectionMapping
    /// </summary>
    public class ConnectionMapping
    {
        /// <summary>
        /// Records which SignalR group a connection joined and when, so
        /// RemoveConnectionToDictionary can later take it out by age.
        /// </summary>
        public string ConnectionId { get; set; }

        public string SessionId { get; set; }

        public DateTime DateTime { get; set; }
    }

    /// <summary>
    /// JConvert
    /// </summary>
    public static class JConvert
    {
        /// <summary>
        /// Deserializes the specified data.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public static T Deserialize<T>(this string data)
        {
            // A null or empty string yields default(T), which is null for reference types and zero
            // for numbers, instead of a parser error.
            if (!string.IsNullOrEmpty(data))
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(data, new Newtonsoft.Json.JsonSerializerSettings
                {
                    TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None,
                    MissingMemberHandling = Newtonsoft.Json.MissingMemberHandling.Ignore
                });
            }
            return default(T);
        }
    }

    /// <summary>
    /// Rebus dispatches SearchStarted and SearchCompleted messages to this handler; each Handle
    /// method returns a completed task without other work.
    /// </summary>
    public class SearchStatusProxyHandler : Rebus.Handlers.IHandleMessages<Dorneno.Kcs.Core.Messages.SearchStarted>, Rebus.Handlers.IHandleMessages,
                           Rebus.Handlers.IHandleMessages<Dorneno.Kcs.Core.Messages.SearchCompleted>
    {
        public async Task Handle(SearchStarted message)
        {
        }

        public async Task Handle(SearchCompleted message)
        {
        }
    }

    #endregion
}
