/*
 * Starts a Rebus bus when the web application starts and relays SignalR hub calls onto it. KcsHub
 * methods build request messages from the connection's query string and pass them to
 * RebusWeb.SendMessageFromHub. That method joins the connection to a group derived from a session
 * id, sends the message with that id as correlation id, and records the connection through
 * HubHelper. The static _adapter is shared by all requests, so any hub send assumes
 * Application_Start finished without throwing.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using Dorneno.Kcs.Baskets.Messages;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Rebus;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Log4Net;
using Rebus.Retry.Simple;
using System.Configuration;
using Rebus.Logging;
using Rebus.AzureServiceBus;
using Rebus.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Rebus.Msmq;
using Rebus.Transport;
using Dorneno.Kcs.Core.Web;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Pipeline;
using Rebus.Routing;
using Message = Dorneno.Kcs.Core.Messages.Message;
using System.Runtime.InteropServices;
using log4net;
using ILog = log4net.ILog;
using log4net.Config;

namespace Dorneno.Kcs.Baskets.Web
{
    public class RebusWeb : System.Web.HttpApplication
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof (RebusWeb));
        /// <summary>
        /// Static and shared by every request and hub call, and null until Application_Start
        /// reaches its assignment, so SendMessageFromHub cannot send before then.
        /// </summary>
        private static BuiltinHandlerActivator _adapter;

        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Global log4net properties are attached to every log event, so a layout can print
                // these environment values on each line.
                log4net.GlobalContext.Properties["CustomerId"]     = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"]     = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"]  = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                // SignalR payloads sent to clients leave out properties whose value is null.
                GlobalHost.DependencyResolver.Register(typeof (JsonSerializer), () => JsonSerializer.Create(new JsonSerializerSettings {NullValueHandling = NullValueHandling.Ignore}));
                GlobalHost.Configuration.DefaultMessageBufferSize = 5;
                
                _adapter = new BuiltinHandlerActivator();
                // The factory runs for each incoming message, so every message gets a new
                // HubHandler instance.
                _adapter.Register(() => new HubHandler());

                // Must run before RebusConfigSettings.InputQueue is read by either transport
                // below, so the queue name already carries the environment id.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");
                var configure = Configure.With(_adapter)
                                         .Options(o =>
                                         {
                                             o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                                             // A message that still fails after RetryAttempts
                                             // deliveries is moved to the "error" queue.
                                             o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                                         })
                                         .Logging(l =>
                                         {
                                             l.Log4Net();
                                         })
                                         .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                                         .Routing(r => r.TypeBasedRoutingFromAppConfig())
                                         .Events(
                                             x =>
                                             {
                                                 // Runs for every outgoing message; a
                                                 // TimeToBeReceived setting of "-1" sends messages
                                                 // with neither the expiry nor the express header.
                                                 x.BeforeMessageSent += (bus, headers, message, context) =>
                                                 {
                                                     if (RebusConfigSettings.TimeToBeReceived != "-1")
                                                     {
                                                         headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                                         headers.Add(Headers.Express, "rebus-express");
                                                     }
                                                 };
                                             });

                // A non-blank URL selects Azure Service Bus; an empty or whitespace value falls
                // back to MSMQ.
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // check if we are running in azure
                if (!String.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    // check if compression is required
                    var v = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    // The comparison ignores case, so "TRUE" turns compression on but "1" or "yes"
                    // leaves it off. The setting is read only on the Azure path.
                    if (!String.IsNullOrEmpty(v) && String.Compare(v, "true", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        configure = configure.Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
                    }
                    // AutomaticallyRenewPeekLock keeps the lock on a message while a slow handler
                    // is still working, so the message is not handed to another receiver.
                    configure
                        .Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    configure.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged to log4net and the console, then rethrown so a failed
                // startup is not silently ignored.
                _logger.Error(ex);
                Console.WriteLine(ex);
                throw;
            }
        }

        protected virtual void Application_End(object sender, EventArgs e)
        {
            // Disposing the activator also disposes the bus started with it.
            if (_adapter != null)
                _adapter.Dispose();
        }

        public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Hub
        {
            // A GUID contains no '|', so the whole new id becomes the group name and the group
            // belongs to this call alone.
            var sessionId =  Guid.NewGuid().ToString();
            SendMessageFromHub<THub>(connectionId, sessionId, msg);
        }
        public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Hub
        {
            // The group is the text before the first '|'. For example, "abc|2" gives "abc", and a
            // string with no '|' is used whole. Session ids with the same prefix share one group.
            var groupName = sessionId.Split('|')[0];
            // Waiting makes sure the connection is in the group before the message leaves, so a
            // fast reply sent to the group still reaches it.
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, groupName).Wait();
            var headers = new Dictionary<string, string>
                          {
                              {Headers.CorrelationId, sessionId},
                          };
            // Blocks the hub call until the send completes. GetAwaiter().GetResult() rethrows the
            // send's own exception instead of an AggregateException.
            Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();
            
            if (EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                // Only outside container environments is the group checked through
                // HubHelper.IsDeploymentServiceRunning.
                HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(groupName));
            }
            
            // DateTime.Now is local server time.
            HubHelper.AddConnectionToDictionary(connectionId, groupName, DateTime.Now);
        }
    }

    public class KcsHub : Hub
    {
        public override Task OnConnected()
        {
            // The indexer returns null when the client sent no SessionId, and that null is passed
            // on to HubHelper.
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnConnected();
        }

        public override Task OnReconnected()
        {
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
            return base.OnReconnected();
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            var sessionId = Context.QueryString["SessionId"];
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
            HubHelper.RemoveConnectionToDictionary<KcsHub>();
            return base.OnDisconnected(stopCalled);
        }

        public void SearchScanner()
        {
            // Disposal happens only after the send finishes, because SendMessageFromHub blocks
            // until the bus has sent the message.
            using (var message = new SearchScannerRequest
                                 {
                                     SessionId = Context.QueryString["SessionId"],
                                     UICulture = Context.QueryString["UICulture"],
                                 })
            {
                // The message carries the query-string SessionId, but the group and correlation id
                // come from a new GUID made by the two-argument overload.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        public void ScanBasket(Dtos.ScanBasketSettingDto setting)
        {
            using (var message = new ScanBasketRequest
                                 {
                                     SessionId = Context.QueryString["SessionId"],
                                     UICulture = Context.QueryString["UICulture"],
                                     Setting = setting
                                 })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, message);
            }
        }

        /// <summary>
        /// Does nothing on the server; a client call still passes through the hub pipeline.
        /// </summary>
        public void Ping()
        {

        }
    }
}
