using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using log4net;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Log4Net;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Serialization.Json;
using Rebus.Transport;
using Dorneno.Kcs.Core.Web;

/// <summary>
/// The products and prefill web part's application: starts the bus on the products hub queue with
/// the hub handler, as the other web parts do.
/// </summary>
public class RebusWeb : HttpApplication
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));

    private static BuiltinHandlerActivator _adapter;

    protected virtual void Application_Start(object sender, EventArgs e)
    {
        try
        {
            GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
            GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
            GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

            GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () => JsonSerializer.Create(new JsonSerializerSettings
            { NullValueHandling = NullValueHandling.Ignore }));

            GlobalHost.Configuration.DefaultMessageBufferSize = 5;
            _adapter = new BuiltinHandlerActivator();

            _adapter.Register(() => new HubHandler());

            RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");
            var cfg = Configure.With(_adapter)
                .Options(o =>
                {
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                })
                .Logging(l => l.Log4Net())
                .Routing(r => r.TypeBasedRoutingFromAppConfig())
                .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                .Events(x =>
                {
                    x.BeforeMessageSent += (bus, headers, message, context) =>
                    {
                        if (RebusConfigSettings.TimeToBeReceived != "-1")
                        {
                            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                            headers.Add("rbs2-express", "rebus-express");
                        }
                    };
                });

            var idleTransport = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
            if (!string.IsNullOrWhiteSpace(idleTransport))
            {
                var compressionString = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                if (!string.IsNullOrEmpty(compressionString) && string.Compare(compressionString, "true", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    cfg = cfg.Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
                }

                cfg.Transport(
                        t =>
                            t.UseAzureServiceBus(idleTransport, RebusConfigSettings.InputQueue)
                                .AutomaticallyRenewPeekLock())
                    .Start();
            }
            else
            {
                cfg.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
            }
        }
        catch (Exception ex)
        {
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

    public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Hub
    {
        string newGuid = Guid.NewGuid().ToString();
        SendMessageFromHub<THub>(connectionId, newGuid, msg);
    }

    public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Hub
    {
        string group = (sessionId.Split('|'))[0];
        GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, group).Wait();
       
        var headers = new Dictionary<string, string> { { "rbs2-corr-id", sessionId } };
       
        Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();
        
        var runningInContainer = EnvironmentVariablesManager.IsContainerEnvironment;
        if (runningInContainer == false)
        {
            HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(group));
        }

        HubHelper.AddConnectionToDictionary(connectionId, group, DateTime.Now);
    }

}
