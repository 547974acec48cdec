/*
 * Starts a Rebus message bus when the web application starts, and sends messages from SignalR hubs
 * onto that bus. Application_Start sets the log4net context and the SignalR JSON settings, then
 * builds one Rebus configuration. That configuration runs on Azure Service Bus when a connection
 * string is set and on MSMQ otherwise. The static activator it stores is shared by every later
 * SendMessageFromHub call, so sending works only after startup has finished. Application_End
 * disposes the activator.
 */
namespace Dorneno.Kcs.Themes.Web
{
    using System;
    using System.Web;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Threading.Tasks;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Web;
    using log4net;
    using Messages;
    using Microsoft.AspNet.SignalR;
    using Newtonsoft.Json;
    using Rebus.Activation;
    using Rebus.AzureServiceBus;
    using Rebus.Bus;
    using Rebus.Compression;
    using Rebus.Config;
    using Rebus.Log4Net;
    using Rebus.Messages;
    using Rebus.Msmq;
    using Rebus.Pipeline;
    using Rebus.Retry.Simple;
    using Rebus.Routing;
    using Rebus.Transport;
    using Rebus.XmlConfig;

    public class RebusWeb : HttpApplication
    {
        /// <summary>
        /// Set once in Application_Start and read by the static send methods; it stays null until
        /// startup succeeds.
        /// </summary>
        private static BuiltinHandlerActivator _adapter;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));

        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Set the custom log4netproperties
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                // SignalR resolves this serializer for hub payloads, so null properties are left
                // out of what clients receive.
                GlobalHost.DependencyResolver.Register(
                typeof(JsonSerializer),
                () => JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));

                //BufferSize for SignalR. Default value is 1000, so only 1000 bundles can be buffered, if a backlog ('hang') occurs.
                GlobalHost.Configuration.DefaultMessageBufferSize = 5;

                _adapter = new BuiltinHandlerActivator();
                // Every incoming bus message is dispatched to a new HubHandler instance.
                _adapter.Register(() => new HubHandler());

                // Must run before the settings below are read, because InputQueue is taken from
                // the updated queue configuration.
                Dorneno.Kcs.Configuration.RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

                var rebusCfg = Configure
                    .With(_adapter)
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(Dorneno.Kcs.Configuration.RebusConfigSettings.Workers);
                                // Failed messages go to the "error" queue after RetryAttempts
                                // tries; second-level retries stay off.
                                o.RetryStrategy(
                                    errorQueueName: "error",
                                    maxDeliveryAttempts: Dorneno.Kcs.Configuration.RebusConfigSettings.RetryAttempts,
                            secondLevelRetriesEnabled: false);
                    })
                    .Logging(l =>
                    {
                        l.Log4Net();
                    })
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                    .Routing(r =>
                    {
                        r.TypeBasedRoutingFromAppConfig();
                    })
                    .Events(x =>
                    {
                        // Runs for every outgoing message; a configured value of "-1" turns expiry
                        // off, so such messages get no expiry headers.
                        x.BeforeMessageSent += delegate(IBus bus, Dictionary<string, string> headers, object message, OutgoingStepContext context)
                        {
                            //Use this setting to drop messages which have expired (Settings are used from the configuration-file)
                            if (Dorneno.Kcs.Configuration.RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                // Dictionary.Add throws if the message already carries either
                                // header.
                                headers.Add("rbs2-time-to-be-received", Dorneno.Kcs.Configuration.RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }

                            return;
                        };
                    });

                // A non-blank value selects Azure Service Bus; empty or whitespace falls back to
                // MSMQ.
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableMessageCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    // Only the text "true", in any letter case, turns compression on, and only for
                    // the Azure Service Bus transport.
                    if (!string.IsNullOrEmpty(enableMessageCompression) && 
                        string.Compare(enableMessageCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Adds to the same configurer, so it has to come before Transport and
                        // Start.
                        rebusCfg = rebusCfg.Options(
                            o => 
                            {
                                o.EnableCompression(Dorneno.Kcs.Configuration.RebusConfigSettings.MessageCompressionSize);
                            });
                    }

                    rebusCfg
                        .Transport(t => t
                            .UseAzureServiceBus(
                                azureServiceBusUrl,
                                Dorneno.Kcs.Configuration.RebusConfigSettings.InputQueue)
                            .AutomaticallyRenewPeekLock()
                        )
                        .Start();
                }
                else 
                {
                    rebusCfg
                        .Transport(t => t.UseMsmq(Dorneno.Kcs.Configuration.RebusConfigSettings.InputQueue))
                        .Start();
                }

            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                Console.WriteLine(ex);
                // Rethrowing makes application startup fail instead of running without a bus.
                throw;
            }
        }

        protected virtual void Application_End(object sender, EventArgs e)
        {
            if (_adapter != null)
                _adapter.Dispose();
        }

        /// <summary>
        /// Generates a new GUID to use as the session id. A GUID has no '|', so the whole value is
        /// used both as the group name and as the correlation id.
        /// </summary>
        public static void SendMessageFromHub<THub>(string connectionId, Object msg) where THub : Hub
        {
            string sessionId = System.Guid.NewGuid().ToString();
            SendMessageFromHub<THub>(connectionId, sessionId, msg);
        }

        public static void SendMessageFromHub<THub>(string connectionId, string sessionId, Object msg) where THub : Hub
        {
            // Only the part before the first '|' names the SignalR group. For example, "abc|7"
            // joins group "abc" but is sent with the correlation id "abc|7".
            string sessionIdPart = sessionId.Split('|')[0];
            // The connection joins the group before the send, so a reply correlated to this
            // session can reach it.
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, sessionIdPart).Wait();

            var headers = new Dictionary<string, string> { { Headers.CorrelationId, sessionId } };
            // Running the send on the thread pool and blocking there avoids the deadlock that
            // comes from waiting on an async call inside the ASP.NET request context. The method
            // returns only after the send completes.
            Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();

            if (EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(sessionIdPart));
            }

            // Records the connection under the same group key with the local time.
            HubHelper.AddConnectionToDictionary(connectionId, sessionIdPart, DateTime.Now);
        }
    }
}
