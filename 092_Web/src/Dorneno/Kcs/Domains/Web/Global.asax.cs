/*
 * Starts a web application that hosts SignalR hubs and a Rebus bus, and forwards calls from
 * browser clients onto that bus. Application_Start sets up log4net context, SignalR serialization
 * and a Rebus bus that uses Azure Service Bus when a URL is configured and MSMQ otherwise. The
 * static activator it creates is shared with SendMessageFromHub, so the bus must be started before
 * any hub method runs. KcsHub methods build request messages from their arguments and the
 * connection's query string. SendMessageFromHub then joins the connection to a SignalR group,
 * sends the message with a correlation id and records the connection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using log4net;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Compression;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Domains.Messages;
using Rebus.Messages;
using Rebus.Routing;
using Rebus.Transport;
using Rebus.AzureServiceBus;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Rebus.Retry.Simple;
using Rebus.Log4Net;


namespace Dorneno.Kcs.Domains.Web
{
    /// <summary>
    /// Application class whose Application_Start and Application_End run once per application
    /// lifetime; it also exposes the static send helpers the hub uses.
    /// </summary>
    public class RebusWeb : System.Web.HttpApplication
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
        /// <summary>
        /// Shared by every request through SendMessageFromHub; it stays null until
        /// Application_Start assigns it and is disposed in Application_End.
        /// </summary>
        private static BuiltinHandlerActivator _adapter;

        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Global context properties are attached to every log event, so layouts can
                // include these environment values.
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                // Each resolution gets a new serializer that leaves null-valued properties out of
                // SignalR payloads.
                GlobalHost.DependencyResolver.Register(typeof(Newtonsoft.Json.JsonSerializer), () => Newtonsoft.Json.JsonSerializer.Create(new Newtonsoft.Json.JsonSerializerSettings
                {
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                }));
                GlobalHost.Configuration.DefaultMessageBufferSize = 5;

                _adapter = new BuiltinHandlerActivator();
                // HubHandler is the only handler registered, and the factory creates a new one for
                // each incoming message.
                _adapter.Register(() => new HubHandler());

                // Runs before the options and transport below read RebusConfigSettings, including
                // InputQueue.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

                var rebus = Configure.With(_adapter)
                                    .Options(o =>
                                    {

                                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                        // A message that fails RetryAttempts deliveries moves to
                                        // the "error" queue with no second-level retries; the
                                        // error details header is never truncated.
                                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts,
                                            secondLevelRetriesEnabled: false, errorDetailsHeaderMaxLength: int.MaxValue, errorTrackingMaxAgeMinutes: 10);

                                    })
                                    .Logging(l => l.Log4Net())
                                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                                    .Events(x =>
                                    {
                                    // Set the time to be received of the main message (wherever it is going)
                                    x.BeforeMessageSent += (bus, headers, message, context) =>
                                        {
                                            // "-1" turns this off. With any other value, every
                                            // outgoing message gets that time-to-be-received plus
                                            // the express header.
                                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                                            {
                                                headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                                headers.Add(Headers.Express, "rebus-express");
                                            }
                                        };
                                    });
                // A null, empty or whitespace URL selects the MSMQ branch.
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var compressionEnable = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    // Case-insensitive, so "TRUE" enables compression but "yes" or "1" does not;
                    // only the Azure branch can enable it.
                    if (!string.IsNullOrEmpty(compressionEnable) && string.Compare(compressionEnable, "true", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        rebus = rebus.Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
                    }

                    // Peek-lock renewal keeps long-running handlers from losing their lock on the
                    // Azure message.
                    rebus.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                                .Start();
                }
                else
                {
                    rebus.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }
            }
            catch (Exception ex)
            {
                // Logged and written to the console, then rethrown so the application does not
                // start with a half-configured bus.
                _logger.Error(ex);
                Console.WriteLine(ex);
                throw;
            }
        }

        protected virtual void Application_End(object sender, EventArgs e)
        {
            // The null check covers a startup that failed before the activator was created.
            if (_adapter != null)
                _adapter.Dispose();
        }

        /// <summary>
        /// The new GUID contains no '|', so the whole GUID becomes the group and only this
        /// connection is in it.
        /// </summary>
        public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Hub
        {
            var sessionId = Guid.NewGuid().ToString();
            SendMessageFromHub<THub>(connectionId, sessionId, msg);
        }

        public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Hub
        {
            // The group is the text before the first '|': "abc|42" gives group "abc", and "abc"
            // gives "abc". A null sessionId throws here.
            var sessionSplit = sessionId.Split('|');
            var groupId = sessionSplit[0];

            var context = GlobalHost.ConnectionManager.GetHubContext<THub>();

            // Waits until the connection is in the group before sending, so messages sent to that
            // group after the send can reach this connection.
            context.Groups.Add(connectionId, groupId).Wait();

            // The full session id, including anything after '|', goes out as the correlation id.
            var headers = new Dictionary<string, string> { { Headers.CorrelationId, sessionId } };
            // Sends on a thread-pool thread and blocks until it completes, so a send failure is
            // thrown to the hub caller.
            Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();

            // Runs only outside container environments.
            if (EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                HubHelper.IsDeploymentServiceRunning(context.Clients.Group(groupId));
            }

            // Recorded with local server time after the send has succeeded.
            HubHelper.AddConnectionToDictionary(connectionId, groupId, DateTime.Now);
        }
    }

    /// <summary>
    /// Hub that browsers call; each public method turns its arguments and the connection's
    /// SessionId and UICulture query values into one request message.
    /// </summary>
    public class KcsHub : Hub
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(KcsHub));

        /// <summary>
        /// The caller's messageId becomes the session id, so its part before '|' names the group
        /// that is joined.
        /// </summary>
        public void Search(string query, bool isAllSourceRequest, AlternateSearchType alternateSearchType, string handler, string messageId)
        {
            // The request is disposed once SendMessageFromHub returns.
            using (var request = new FullTextSearchDomainRequest { AlternateSearchType = alternateSearchType, Handler = handler, Query = query, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"],IsAllSourceRequest = isAllSourceRequest })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
            }
        }

        public void AdvancedSearch(Core.Dtos.SearchDto searchDto, AlternateSearchType alternateSearchType, string handler, string messageId)
        {
            using (var request = new SearchDomainRequest { AlternateSearchType = alternateSearchType, Handler = handler, SearchDto = searchDto, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
            }
        }

        /// <summary>
        /// Uses the overload that generates a GUID session id, so each call joins a new group. A
        /// null partialDto throws before anything is sent.
        /// </summary>
        public void FetchDetail(Core.Dtos.BaseDto partialDto)
        {
            using (var request = new FetchDomainDetailRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"], Handler = partialDto.ObjectSource, })
            {
                request.PartialDto = partialDto;
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        /// <summary>
        /// Can send two messages with the same messageId: the entity search only for a qualifying
        /// main item, and the native search every time, even when main is null.
        /// </summary>
        public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
        {
            var main = JConvert.Deserialize<Core.Dtos.SearchRelatedObject>(mainItem);
            var subList = JConvert.Deserialize<List<Core.Dtos.SearchRelatedObject>>(subItemList);

            // Search for entity based connections
            if (IsValidRelatedToEntitySearch(main))
            {
                using (var request = new SearchRelatedDomainToEntity { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"], SearchRelatedObject = main })
                {
                    RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
                }
            }
            // Search for native connections
            using (var request = new SearchRelatedDomainToNative { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"], SearchRelatedObjectList = subList, MainItem = main })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
            }
        }

        /// <summary>
        /// True only for a non-null item whose ObjectType maps to Case, Document, Task or Person; a
        /// null or empty ObjectType gives false.
        /// </summary>
        private bool IsValidRelatedToEntitySearch(Core.Dtos.SearchRelatedObject mainEntity)
        {
            var result = false;
            if (mainEntity != null && !string.IsNullOrEmpty(mainEntity.ObjectType))
            {
                EntityFqdn entityFqdn = mainEntity.ObjectType.ToEntityFqdn();
                if (entityFqdn == EntityFqdn.Case || entityFqdn == EntityFqdn.Document || entityFqdn == EntityFqdn.Task || entityFqdn == EntityFqdn.Person)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Connections are tracked under the SessionId query value given when the connection was
        /// made.
        /// </summary>
        public override System.Threading.Tasks.Task OnConnected()
        {
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);

            return base.OnConnected();
        }

        /// <summary>
        /// A reconnect may come with a new connection id, so it is registered again under the same
        /// session.
        /// </summary>
        public override System.Threading.Tasks.Task OnReconnected()
        {
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);

            return base.OnReconnected();
        }

        /// <summary>
        /// Removes the connection from the session tracking and from the dictionary that
        /// SendMessageFromHub fills.
        /// </summary>
        public override System.Threading.Tasks.Task OnDisconnected(bool stopCalled)
        {
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);

            HubHelper.RemoveConnectionToDictionary<KcsHub>();

            return base.OnDisconnected(stopCalled);
        }

        /// <summary>
        /// Does nothing on the server; a call still makes a full round trip through the hub.
        /// </summary>
        public void Ping()
        {

        }
    }
}
