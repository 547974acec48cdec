/*
 * Starts a Rebus bus when the web application starts and lets SignalR hubs put request messages
 * onto it. Application_Start tags log output with environment values, sets up SignalR JSON and
 * buffering, registers the handler in a static activator, and picks Azure Service Bus or MSMQ as
 * transport. Hubs call SendMessageFromHub, which puts the caller's connection into a group named
 * from the session id, sends the message with that id as correlation id, and records the
 * connection. The static activator is shared state: sends need Application_Start to have finished,
 * and Application_End disposes it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using System.Web.Routing;
using System.Web.SessionState;
using Microsoft.AspNet.SignalR;
using Rebus.Config;
using Dorneno.Kcs.Cases.Messages;
using Rebus.Activation;
using Newtonsoft.Json;
using Rebus.Routing.TypeBased;
using Rebus.Compression;
using Rebus.Log4Net;
using Rebus.Messages;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;
using log4net;
using System.IO;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;


namespace Dorneno.Kcs.Cases.Web
{
    public class RebusWeb : System.Web.HttpApplication
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
        /// <summary>
        /// Set once in Application_Start and read by every send; it owns the bus, so it stays null
        /// until start-up reaches it.
        /// </summary>
        private static BuiltinHandlerActivator _adapter;
        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                // Hub payloads sent to browsers leave out null-valued properties.
                GlobalHost.DependencyResolver.Register(
                    typeof(JsonSerializer),
                    () => JsonSerializer.Create(new JsonSerializerSettings
                            {
                                NullValueHandling = NullValueHandling.Ignore
                            }
                        )
                    );
                // SignalR keeps only the last five messages per connection for replay.
                GlobalHost.Configuration.DefaultMessageBufferSize = 5;

                _adapter = new BuiltinHandlerActivator();
                _adapter.Register(() => new HubHandler());

                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

                // The configurer is built before the transport is known, so the branch below can
                // still add compression and choose the transport; nothing is sent or received
                // until Start. Payloads carry full type names (TypeNameHandling.All), and routes
                // come from the application config.
                RebusConfigurer rebusListener = Configure.With(_adapter)
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        // A message that fails RetryAttempts deliveries is moved to the queue
                        // named error.
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(
                        x =>
                        {
                            x.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                // The value -1 turns expiry off. Any other value is copied into
                                // the expiry header of every outgoing message, and that message is
                                // also marked express.
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                    headers.Add("rbs2-express", "rebus-express");
                                }
                            };
                        });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // A non-blank URL selects Azure Service Bus; otherwise MSMQ is used with the same
                // input queue.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string enableMessageCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    // Compression is on only when the value equals true in any casing, such as
                    // TRUE; an empty or different value leaves it off.
                    if (!string.IsNullOrEmpty(enableMessageCompression) && string.Compare(enableMessageCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        rebusListener = rebusListener.Options(o => { o.EnableCompression(RebusConfigSettings.MessageCompressionSize); });
                    }

                    // Peek locks are renewed automatically, so long-running handlers keep their
                    // messages locked.
                    rebusListener.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                                                  .AutomaticallyRenewPeekLock())
                                 .Start();
                }
                else
                {
                    rebusListener.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }
            } 
            catch (Exception ex)
            {
                _logger.Error(ex);
                System.Console.WriteLine(ex);
                // Rethrowing after logging makes start-up fail instead of leaving the application
                // running with no bus.
                throw;
            }

        }

        protected virtual void Application_End(object sender, EventArgs e)
        {
            // Disposing the activator also disposes the bus it started. The null check covers a
            // start-up that failed before the activator was created.
            if (_adapter != null)
                _adapter.Dispose();
        }

        /// <summary>
        /// A fresh GUID has no '|', so the group is the whole GUID and belongs to this call alone.
        /// </summary>
        public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Hub
        {
            var sessionId = Guid.NewGuid().ToString();
            SendMessageFromHub<THub>(connectionId, sessionId, msg);
        }

        public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Hub
        {
            // For example, "client7|42" gives group "client7", and an id with no '|' is used
            // whole; a null id throws here.
            var targetHubClientId = sessionId.Split('|')[0]; // Split the first part of the sessionId, which contains the hubClientId
            // The connection joins the group before the send, so a reply addressed to that group
            // can reach it; Wait blocks until the join completes.
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, targetHubClientId).Wait();

            Dictionary<string, string> hdrs = new Dictionary<string, string>();
            // The full session id travels as correlation id, not just the group part.
            hdrs.Add(Headers.CorrelationId, sessionId);

            // The async send runs on the thread pool and this call blocks until it ends, so a send
            // failure is thrown to the hub caller.
            Task.Run(() => _adapter.Bus.Send(msg, hdrs)).GetAwaiter().GetResult();

            // This check runs only outside container environments.
            if (EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(targetHubClientId));
            }

            // Records the connection and its group with the local time of the send.
            HubHelper.AddConnectionToDictionary(connectionId, targetHubClientId, DateTime.Now);
        }
    }
}
