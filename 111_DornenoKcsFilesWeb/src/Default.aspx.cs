/*
 * Starts and stops the Rebus message bus for this ASP.NET application and sends SignalR hub
 * requests over it. Application_Start sets log4net context properties and SignalR settings, then
 * builds a Rebus configuration. That configuration runs on Azure Service Bus when a connection
 * string is set and on MSMQ otherwise. The static activator it creates is shared with
 * SendMessageFromHub, which therefore works only after startup. SendMessageFromHub adds the
 * caller's connection to a group, sends the message with a correlation header, and records the
 * connection through HubHelper.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Configuration;
using log4net;
using log4net.Config;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Messages;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Transport;
using Rebus.Logging;
using Rebus.Bus;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.CSharp.RuntimeBinder;

namespace Dorneno.Kcs.Files.Web
{
    public  class RebusWeb : System.Web.HttpApplication
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(RebusWeb));
        /// <summary>
        /// Holds the bus once Application_Start has run; it stays null until then, and
        /// SendMessageFromHub reads its Bus.
        /// </summary>
        private static BuiltinHandlerActivator _adapter;

        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                // SignalR's JSON serializer leaves out properties whose value is null from what it
                // pushes to clients.
                Microsoft.AspNet.SignalR.GlobalHost.DependencyResolver.Register(typeof(Newtonsoft.Json.JsonSerializer), () => Newtonsoft.Json.JsonSerializer.Create(new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore }));
                Microsoft.AspNet.SignalR.GlobalHost.Configuration.DefaultMessageBufferSize = 5;
                

                _adapter = new BuiltinHandlerActivator();
                // Incoming bus messages are dispatched to HubHandler instances built by this
                // factory.
                _adapter.Register(() => new HubHandler());

                // Runs before the configurer below reads RebusConfigSettings.InputQueue, so any
                // queue-name change it makes is used by both transports.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");
                var rebusConfigurer = Configure.With(_adapter)
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(l => l.Log4Net())
                    .Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Events(x => x.BeforeMessageSent += (bus, headers, message, context) =>
                {
                    // The value "-1" turns the expiry off: no time-to-be-received or express
                    // header is added. Any other value, e.g. "00:05:00", is copied unchanged into
                    // the header of every outgoing message.
                    if( RebusConfigSettings.TimeToBeReceived != "-1") 
                    {  
                        headers.Add(Headers.TimeToBeReceived, RebusConfigSettings.TimeToBeReceived);
                        headers.Add(Headers.Express, "rebus-express");
                    }
                });
                string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    string useCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    // Only the text "true", in any letter case, turns compression on. "TRUE"
                    // enables it, while "yes" or an empty value leave it off.
                    if(!string.IsNullOrEmpty(useCompression) && string.Compare(useCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        rebusConfigurer = rebusConfigurer.Options(o =>
                        {
                            o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
                        });    
                    }
                    
                    // Peek locks are renewed automatically, so a message whose handling runs long
                    // keeps its lock on the Azure queue.
                    rebusConfigurer.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
                }
                else
                {
                    // A null, empty or whitespace-only Azure connection string falls back to the
                    // local MSMQ queue.
                    rebusConfigurer.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }    
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                Console.WriteLine(ex);
                // Rethrows after logging, so a failed startup is not swallowed.
                throw;
            }
        }
        protected virtual void Application_End(object sender, EventArgs e)
        {
            // Disposing the activator also shuts down the bus it was configured with.
            if (_adapter != null)
                _adapter.Dispose();
        }

        public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Microsoft.AspNet.SignalR.Hub
        {
            // Each call gets a fresh GUID, which becomes both the SignalR group name and the
            // correlation id.
            var sessionId = Guid.NewGuid().ToString();
            SendMessageFromHub<THub>(connectionId, sessionId, msg);
        }

        public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Microsoft.AspNet.SignalR.Hub
        {
            // The group name is the part before the first '|': "m1|abc" gives "m1", and a value
            // with no '|' is used whole. A null sessionId throws here.
            var messageId = sessionId.Split('|')[0];
            // Waits until the connection has joined the group, so the group exists before any
            // reply can be addressed to it.
            Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, messageId).Wait();
            //used to identify which session the response must be sent
            var headers = new Dictionary<string, string>();
            headers.Add("rbs2-corr-id", sessionId);
            // Blocks until the send finishes, and any send exception is rethrown to the hub
            // caller.
            Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();

            // The deployment-service check runs only outside a container environment.
            if(EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                HubHelper.IsDeploymentServiceRunning(Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(messageId));
            }
            HubHelper.AddConnectionToDictionary(connectionId, messageId, DateTime.Now);
        }
    }
}
