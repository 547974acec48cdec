using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json;

using log4net;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Messages;
using Rebus.Retry.Simple;
using Rebus.Pipeline;
using Rebus.Config;
using Rebus.Bus;

using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Documents.Web
{
    public class RebusWeb : System.Web.HttpApplication
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));

        private static BuiltinHandlerActivator _adapter;

        /// Summary
        /// Start the web application and register the hubAdapter in the globalHost
        /// Summary          
        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Add an alias to log4net context so that it can be used in log4net patterns
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () => Newtonsoft.Json.JsonSerializer.Create(new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                }));

                GlobalHost.Configuration.DefaultMessageBufferSize = 5;

                _adapter = new BuiltinHandlerActivator();

                _adapter.Register(() => new HubHandler());

                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");


                var rebusConfigurer = Rebus.Config.Configure.With(_adapter)
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(x => x.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                            headers.Add(Headers.Express, "rebus-express");
                        }
                    });

                // Check if azure service bus is available or not
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    //Starting the bus with compression with Azure bus
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        rebusConfigurer = rebusConfigurer.Options(o =>
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        });
                    }

                    //Starting the bus with azure service bus
                    rebusConfigurer.Transport(t => t.UseAzureServiceBus(connectionString: azureServiceBusUrl, inputQueueAddress: RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
                }
                else
                {
                    //Starting the bus with msmq
                    rebusConfigurer.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                Console.WriteLine(ex.ToString());
                throw;
            }
        }

        /// Summary
        /// Stop the web application
        /// Summary          
        protected virtual void Application_End(object sender, EventArgs e)
        {
            if (_adapter != null)
                _adapter.Dispose();
        }

        /// <summary>
        /// Static method to send message from a hub to external service (Documents-Server)
        /// </summary>
        /// <typeparam name="THub">The hub that initiates the call.</typeparam>
        /// <param name="connectionId">The connection identifier that belongs to the caller.</param>
        /// <param name="msg">The message to send.</param>
        public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Hub
        {
            //Generate random messageId
            var messageId = Guid.NewGuid().ToString();
            SendMessageFromHub<THub>(connectionId, messageId, msg);
        }

        /// <summary>
        /// Static method to send message from a hub to external service (Documents-Server)
        /// </summary>
        /// <typeparam name="THub">The hub that initiates the call.</typeparam>
        /// <param name="connectionId">The connection identifier that belongs to the caller.</param>
        /// <param name="sessionId">The unique key of the message.</param>
        /// <param name="msg">The message to send.</param>
        public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Hub
        {
            var sessionIdWithoutOperatorId = sessionId.Split('|')[0];//since with concept changes, sessionId is contatenated with operatorId
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, sessionIdWithoutOperatorId).Wait();

            Dictionary<string, string> dictHeadder = new Dictionary<string, string>();

            dictHeadder.Add(Headers.CorrelationId, sessionId);
            Task.Run(() => _adapter.Bus.Send(msg, dictHeadder)).GetAwaiter().GetResult();

            if (EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(sessionIdWithoutOperatorId));
            }
            HubHelper.AddConnectionToDictionary(connectionId, sessionIdWithoutOperatorId, DateTime.Now);
        }

    }
}
