/*
 * Sets up the ASP.NET application's log4net context, SignalR serialization and a Rebus bus at
 * start, and disposes the bus at end. The bus is kept in a static activator that has a HubHandler
 * registered, and its transport is chosen from an environment variable. The static
 * SendMessageFromHub methods are how hub calls reach the bus. They add the calling connection to a
 * SignalR group named after the session, send the message with a correlation header and record the
 * connection. They use the static bus, so Application_Start must have finished first.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Employees.Messages;
using log4net;
using ILog = log4net.ILog;
using log4net.Config;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Logging;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Transport;
using System;
using System.Web;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Messages;

namespace Dorneno.Kcs.Employees.Web
{
    public class RebusWeb : HttpApplication
    {
        static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
        /// <summary>
        /// Set in Application_Start, used by SendMessageFromHub and disposed in Application_End.
        /// </summary>
        static BuiltinHandlerActivator _adapter;

        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
                GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                // SignalR payloads leave out properties whose value is null.
                GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () =>
                    JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
                GlobalHost.Configuration.DefaultMessageBufferSize = 5;
                _adapter = new BuiltinHandlerActivator();

                _adapter.Register<HubHandler>(() => new HubHandler());

                // Runs before RebusConfigSettings.InputQueue is read for the transport below, so
                // any change it makes to the queue name takes effect there.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

                var start = Configure.With(_adapter)
                .Options(o =>
                {
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    // A message whose handling fails is retried up to RetryAttempts deliveries and
                    // then moved to the "error" queue.
                    o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                })
                .Logging(l => l.Log4Net())
                .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig()).Events(x =>
                {
                    x.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        // A value of "-1" turns this off; any other value adds the
                        // time-to-be-received and express headers to every outgoing message.
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    };
                });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // A non-blank URL selects Azure Service Bus with peek-lock renewal; otherwise MSMQ
                // is used with the same input queue.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");

                    // Only a case-insensitive "true" enables compression, so "TRUE" counts and
                    // "yes" does not, and only on the Azure path.
                    if (!string.IsNullOrEmpty(enableCompression) && String.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        start = start.Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
                    }

                    start.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    start.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and written to the console, then rethrown so the
                // application fails to start.
                _logger.Error(ex);
                Console.WriteLine(ex);
                throw;
            }
        }

        protected virtual void Application_End(object sender, EventArgs e)
        {
            if (_adapter != null)
                _adapter.Dispose();
        }

        public static void SendMessageFromHub<THub>
            (string connectionId, object msg) where THub : Hub
        {
            // A fresh GUID serves as both correlation id and group name, so every call through
            // this overload gets its own group.
            var sessionId = Guid.NewGuid().ToString();
            SendMessageFromHub<THub>(connectionId, sessionId, msg);
        }

        public static void SendMessageFromHub<THub>
            (string connectionId, string sessionId, object msg) where THub : Hub
        {
            // For "abc|7" the group is "abc" while the correlation header keeps "abc|7"; a value
            // without '|' is used whole.
            string sessionIdGUID = sessionId.Split('|')[0];

            var hub = GlobalHost.ConnectionManager.GetHubContext<THub>();
            // Blocks until the join completes, so the connection is in the group before the
            // message is sent.
            hub.Groups.Add(connectionId, sessionIdGUID).Wait();

            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("rbs2-corr-id", sessionId);
            // The send runs on the thread pool and the hub call blocks on it, so send failures
            // surface to the caller.
            Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();

            // Skipped when running in a container environment.
            if (EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                HubHelper.IsDeploymentServiceRunning(hub.Clients.Group(sessionIdGUID));
            }

            HubHelper.AddConnectionToDictionary(connectionId, sessionIdGUID, DateTime.Now);
        }
    }
}
