/*
 * Starts and stops the Rebus bus for the web application and gives the SignalR hub its way to send
 * bus messages. Application_Start sets log4net context values, configures SignalR's JSON
 * serializer and registers HubHandler on a shared activator. It then starts the bus on Azure
 * Service Bus when a URL is set, or on MSMQ otherwise. SendMessageFromHub uses that activator's
 * bus, so it can send only after Application_Start has finished, and Application_End disposes it.
 */
using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using log4net;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Retry.Simple;
using Rebus.Log4Net;
using Rebus.Msmq;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;

namespace Dorneno.Kcs.Chat.Web
{
    public class RebusWeb : HttpApplication
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
        /// <summary>
        /// Static, so every request and hub call shares one activator and bus. It stays null if
        /// Application_Start throws before the assignment.
        /// </summary>
        private static BuiltinHandlerActivator _adapter;

        /// <summary>
        /// Application start triggered by the IIS app pool start
        /// </summary>
        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                // Configure the external accessor for SignalR JsonSerializer
                GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () =>
                      JsonSerializer.Create(new JsonSerializerSettings
                      {
                          NullValueHandling = NullValueHandling.Ignore
                      }));

                GlobalHost.Configuration.DefaultMessageBufferSize = 5;

                // A handler is a class that implements IHandleMessages
                _adapter = new BuiltinHandlerActivator();

                // The activator calls this factory to get a HubHandler whenever a message is
                // handled.
                _adapter.Register<HubHandler>(() => new HubHandler());

                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

                // Configure and start Rebus
                var config = Configure.With(_adapter)
                  .Options(o =>
                  {
                      o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                      // After the configured number of attempts, a failed message goes to the
                      // queue named error. Second-level retries are off, and error details are not
                      // cut short.
                      o.RetryStrategy(errorQueueName: "error",
                          maxDeliveryAttempts: RebusConfigSettings.RetryAttempts,
                          secondLevelRetriesEnabled: false,
                          errorDetailsHeaderMaxLength: int.MaxValue,
                          10);
                  })
                  .Logging(l => l.Log4Net())
                  .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                  .Routing(r => r.TypeBasedRoutingFromAppConfig())
                  .Events(x =>
                  {
                      x.BeforeMessageSent += (bus, headers, message, context) =>
                      {
                          // The string -1 turns these headers off. Any other value is added to
                          // every outgoing message together with the express header.
                          if (RebusConfigSettings.TimeToBeReceived != "-1")
                          {
                              headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                              //used to send a fast-track message on the azure service bus
                              //see https://github.com/rebus-org/Rebus.AzureServiceBus/tree/master/Rebus.AzureServiceBus#route-special-messages-through-a-faster-queue
                              headers.Add("rbs2-express", "rebus-express");
                          }
                      };
                  });

                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // A non-blank URL selects Azure Service Bus. Compression is added only on that
                // path, and only when the variable reads true in any case, such as TRUE or True.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string v = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    if (!string.IsNullOrEmpty(v) && v.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        config = config.Options(
                            o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
                    }

                    config.Transport(t =>
                        t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                            .Start();
                }
                else
                {
                    config.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                                .Start();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, printed and rethrown so that a failed start is not
                // hidden.
                _logger.Error(ex);
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Application end triggered by the IIS app pool stop
        /// </summary>
        protected virtual void Application_End(object sender, EventArgs e)
        {
            if (_adapter != null)
                _adapter.Dispose();
        }

        public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Hub
        {
            // A call without an id gets a new GUID, so it joins a group of its own and carries a
            // unique correlation id.
            string sessionId = System.Guid.NewGuid().ToString();
            SendMessageFromHub<THub>(connectionId, sessionId, msg);
        }

        public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Hub
        {
            // Only the text before the first '|' names the group, while the full string is the
            // correlation id. For example, abc|7 joins group abc and is sent with rbs2-corr-id
            // abc|7. Without a '|', the whole string serves as both.
            string sessionSenderId = sessionId.Split('|')[0];
            var connManager = GlobalHost.ConnectionManager.GetHubContext<THub>();
            // Blocks until the group join has finished, so membership exists before the message is
            // sent.
            connManager.Groups.Add(connectionId, sessionSenderId).Wait();

            var headers = new System.Collections.Generic.Dictionary<string, string>();
            headers.Add("rbs2-corr-id", sessionId);

            // Runs the send on the thread pool and blocks until it completes, so the async send
            // doesn't need this thread's context while it waits. A failure is rethrown here
            // unwrapped.
            Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();

            // The deployment-service check is made only outside a container.
            if (EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                HubHelper.IsDeploymentServiceRunning(connManager.Clients.Group(sessionSenderId));
            }

            // Records the connection, its group and the local time of the send in HubHelper.
            HubHelper.AddConnectionToDictionary(connectionId, sessionSenderId, DateTime.Now);
        }
    }
}
