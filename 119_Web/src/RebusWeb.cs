/*
 * Starts the Rebus bus when the ASP.NET application starts and provides the static send path that
 * hubs use. Startup sets log context values, the SignalR serializer and buffer size, then builds
 * the bus around an activator that handles messages with HubHandler. It uses Azure Service Bus
 * when its URL variable is set and MSMQ otherwise. The activator lives in a static field, so
 * SendMessageFromHub works only after startup has succeeded and until Application_End disposes it.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Organizations.Messages;
using log4net;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;
using Dorneno.Kcs.Organizations.Web;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

public class RebusWeb : HttpApplication
{
    protected virtual void Application_Start(object sender, EventArgs e)
    {
        try
        {
            // These global properties make every log4net entry carry the customer, instance and
            // environment identifiers.
            log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
            // Payloads that SignalR pushes to clients leave out properties whose value is null.
            GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () => JsonSerializer.Create(new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore }));
            // Limits SignalR to buffering five messages per connection.
            GlobalHost.Configuration.DefaultMessageBufferSize = 5;
            // The factory lambda builds a new HubHandler for each message the bus handles.
            _adapter = new BuiltinHandlerActivator()
                        .Register<HubHandler>(() => new HubHandler());

            // Runs before the options below read worker count, retry count and queue names from
            // RebusConfigSettings.
            RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

            var config = Configure
                .With(_adapter)
                .Options(o =>
                {
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    // A message that still fails after RetryAttempts deliveries is moved to the
                    // "error" queue.
                    o.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
                })
                .Logging(l => l.Log4Net())
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Events(x =>
                {
                    x.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // "-1" turns expiry off. Any other value, for example "00:01:00", is
                            // attached to every outgoing message together with the express header.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                });

            var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
            if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
            {
                var enableCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                // Compression is applied only on the Azure path, and only when the variable equals
                // "true" ignoring case, so "TRUE" also enables it.
                if (!string.IsNullOrEmpty(enableCompression) && string.Compare(enableCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    config = config.Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
                }
                // Peek-lock renewal keeps a message locked while a long-running handler is still
                // processing it.
                config.Transport(t =>
                            t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
                             .AutomaticallyRenewPeekLock()
                    ).Start();
            }
            else
            {
                config.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
            }
        }
        catch (Exception ex)
        {
            // The exception is logged and printed, then rethrown, so a failed startup still fails
            // the application start.
            _logger.Error(ex);
            Console.WriteLine(ex);
            throw;
        }
    }

    protected virtual void Application_End(object sender, EventArgs e)
    {
        // Disposing the activator also disposes the bus it started.
        if (_adapter != null)
            _adapter.Dispose();
    }

    private static BuiltinHandlerActivator _adapter;

    public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Hub
    {
        // With no caller id, a fresh GUID serves as both correlation id and group name, so replies
        // go only to this call's group.
        var sessionId = Guid.NewGuid().ToString();
        SendMessageFromHub<THub>(connectionId, sessionId, msg);
    }

    public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Hub
    {
        // Only the part before the first '|' names the group, for example "abc|2" gives "abc",
        // while the full string is sent as the correlation id.
        var srSessionId = sessionId.Split('|')[0];
        // Waits for the group join before sending, so a reply cannot arrive before the connection
        // is in the group.
        GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, srSessionId).Wait();
        // Task.Run plus GetResult blocks the hub call until the send finishes, and any send
        // failure is thrown to the caller.
        Task.Run(() => _adapter.Bus.Send(msg, new Dictionary<string, string>() { { Headers.CorrelationId, sessionId } })).GetAwaiter().GetResult();

        var deploymentServiceRunning = EnvironmentVariablesManager.IsContainerEnvironment;
        if (deploymentServiceRunning == false)
        {
            // Outside a container environment, the group's client proxy is passed to
            // HubHelper.IsDeploymentServiceRunning.
            HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(srSessionId));
        }

        // Records the connection, its group and the local time only after the send has succeeded.
        HubHelper.AddConnectionToDictionary(connectionId, srSessionId, DateTime.Now);
    }

    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
}
