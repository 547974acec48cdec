/*
 * Starts the web application's message bus and gives hub code a way to send requests on it.
 * Application_Start tags log4net output with three environment values, sets up SignalR
 * serialization, registers HubHandler with a static activator and starts Rebus over Azure Service
 * Bus or MSMQ. SendMessageFromHub uses that static activator, so it can only send once startup has
 * finished. It puts the caller's connection into a SignalR group taken from the session id, then
 * sends the message with that id as its correlation id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using log4net;
using Dorneno.Kcs.Configuration;
using Rebus.Config;
using Rebus.Compression;
using Rebus.Activation;
using Rebus.Retry.Simple;
using Rebus.Transport;
using Rebus.Pipeline;
using Rebus.Bus;
using Rebus.Messages;
using Rebus.Routing;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Links.Web;

public class RebusWeb : HttpApplication
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
        /// <summary>
        /// Shared by all requests and set once during startup; it stays null if startup throws
        /// before the activator is created.
        /// </summary>
        private static BuiltinHandlerActivator _adapter;

        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
              
                //multitenancy
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                //make jsonserializer ignore nullvaluehandling when sending responses
                GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () => JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
                // Limits SignalR's per-signal message buffer to 5 messages.
                GlobalHost.Configuration.DefaultMessageBufferSize = 5;
                _adapter = new BuiltinHandlerActivator();
                // The factory builds a new HubHandler for each incoming message the bus
                // dispatches.
                _adapter.Register(() => new HubHandler());

                // Rebus config
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

                // The builder is kept in a variable so the transport, and optionally compression,
                // can be chosen after the environment is read.
                var rebus = Configure.With(_adapter)
                        .Options(o =>
                        {
                            o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                            // Messages that still fail after RetryAttempts deliveries go to the
                            // queue named error.
                            o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                        })
                        .Logging(l => l.Log4Net())
                        .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                        .Routing(r => r.TypeBasedRoutingFromAppConfig())
                        .Events(x =>
                        {
                            // Runs for every outgoing message; when TimeToBeReceived is the string
                            // -1, neither header is added.
                            x.BeforeMessageSent += (bus, headers, message, context) =>
                            {
                                if (RebusConfigSettings.TimeToBeReceived != "-1")
                                {
                                    headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                                    headers.Add(Headers.Express, "rebus-express");
                                }
                            };
                        });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string compression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    // Compression applies only on the Azure Service Bus path, and only when the
                    // value equals true ignoring case; any other value, or none, leaves it off.
                    if (!string.IsNullOrEmpty(compression) && string.Compare(compression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        rebus = rebus.Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
                    }

                    rebus.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                        .AutomaticallyRenewPeekLock())
                    .Start();
                }
                else
                {
                    // With no Azure Service Bus URL, the same configuration runs over an MSMQ
                    // input queue.
                    rebus.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                    .Start();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                Console.WriteLine(ex);
                // Rethrowing after logging makes startup fail visibly instead of leaving the site
                // running without a bus.
                throw;
            }
        }

        protected virtual void Application_End(object sender, EventArgs e)
        {
            // Disposing the activator also disposes the bus it owns.
            if (_adapter != null)
                _adapter.Dispose();
        }

        /// <summary>
        /// A GUID contains no '|', so the group name and the correlation id are the same fresh
        /// GUID.
        /// </summary>
        public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub: Hub
        {
            string sessionId = Guid.NewGuid().ToString();
            SendMessageFromHub<THub>(connectionId, sessionId, msg);
        }

        public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub: Hub
        {
            // sessionId = first part of messageId
            string groupName = sessionId.Split('|')[0];
            // For example, session id a1|7 gives group a1, while the full a1|7 is sent as the
            // correlation id. The wait means the connection is already in the group when the
            // request leaves.
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, groupName).Wait();

            var headers = new Dictionary<string, string>();
            headers.Add(Headers.CorrelationId, sessionId);
            // The send runs on a thread-pool thread and this call blocks until it finishes, so
            // send errors reach the hub method, and the caller disposes the message only after the
            // send.
            Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();
            if (EnvironmentVariablesManager.IsContainerEnvironment == false) //for single instance mode.
            {
                HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(groupName));
            }
            // Records the connection with its group and the local time, after the send.
            HubHelper.AddConnectionToDictionary(connectionId, groupName, DateTime.Now);
        }
    }
