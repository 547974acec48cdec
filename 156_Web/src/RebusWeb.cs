using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using log4net;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Messages;
using Rebus.Retry.Simple;

/// <summary>
/// The tasks web part's bus, as its sibling web parts start theirs (263): the HubHandler takes the
/// answers on the hub queue, and KcsHub sends each request with its correlation id.
/// </summary>
public class RebusWeb : System.Web.HttpApplication
{
    private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
    private static BuiltinHandlerActivator _adapter;

    protected virtual void Application_Start(object sender, EventArgs e)
    {
        try
        {
            GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () => JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
            _adapter = new BuiltinHandlerActivator();
            _adapter.Register(() => new Dorneno.Kcs.Tasks.Web.HubHandler());
            RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");
            var rebus = Configure.With(_adapter)
                .Options(o =>
                {
                    o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                    o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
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
            var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
            if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
            {
                var compression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                if (string.Compare(compression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    rebus = rebus.Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
                }
                rebus.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
            }
            else
            {
                rebus.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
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

    public static void SendMessageFromHub(string connectionId, object msg)
    {
        SendMessageFromHub(connectionId, Guid.NewGuid().ToString(), msg);
    }

    public static void SendMessageFromHub(string connectionId, string sessionId, object msg)
    {
        var groupId = sessionId.Split('|')[0];
        var context = GlobalHost.ConnectionManager.GetHubContext<KcsHub>();
        context.Groups.Add(connectionId, groupId).Wait();
        Task.Run(() => _adapter.Bus.Send(msg, new Dictionary<string, string> { { Headers.CorrelationId, sessionId } })).GetAwaiter().GetResult();
        if (EnvironmentVariablesManager.IsContainerEnvironment == false)
        {
            HubHelper.IsDeploymentServiceRunning(context.Clients.Group(groupId));
        }
        HubHelper.AddConnectionToDictionary(connectionId, groupId, DateTime.Now);
    }
}
