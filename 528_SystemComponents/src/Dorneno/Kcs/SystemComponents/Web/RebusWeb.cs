/*
 * Runs the web application's message bus and lets SignalR hubs send messages on it.
 * Application_Start sets up logging context and SignalR serialization, then builds one Rebus bus
 * around the static _adapter, with HubHandler registered. The transport is Azure Service Bus when
 * a URL is configured and MSMQ otherwise. SendMessageFromHub puts the caller's SignalR connection
 * into a group named from the correlation id, sends the message with that id in its headers, then
 * records the connection in HubHelper. Application_Start must finish before any send, because
 * sends go through _adapter.Bus; Application_End disposes the adapter.
 */
using System.Diagnostics.CodeAnalysis;
namespace Dorneno.Kcs.SystemComponents.Web
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.CompilerServices;
  using System.Web;
  using System.Configuration;
  using System.Threading.Tasks;
  using log4net;
  using Microsoft.AspNet.SignalR;
  using Rebus;
  using Rebus.Activation;
  using Rebus.Bus;
  using Rebus.Config;
  using Rebus.Events;
  using Rebus.Messages;
  using Rebus.Pipeline;
  using Rebus.Retry.Simple;
  using Rebus.Routing;
  using Rebus.Routing.TypeBased;
  using Rebus.Transport;
  using Rebus.Transport.InMem;
  using Microsoft.AspNet.SignalR.Hubs;
  using Rebus.Compression;
  using Rebus.Msmq;
  using Rebus.Serialization.Json;

  using Dorneno.Kcs.Core.Global;
  using Dorneno.Kcs.Configuration;

  /// <summary>
  /// Global application class for BMS Web.
  /// </summary>
  public class RebusWeb : HttpApplication
  {
    static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
    /// <summary>
    /// Holds the bus once Start runs; it is static because SendMessageFromHub is static and uses
    /// it.
    /// </summary>
    static BuiltinHandlerActivator _adapter;

    protected virtual void Application_Start(object sender, EventArgs e)
    {
      try
      {
        // configure the logger
        log4net.GlobalContext.Properties["CustomerId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
        log4net.GlobalContext.Properties["InstanceId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
        log4net.GlobalContext.Properties["EnvironmentId"] = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

        // registrer json serializer null handling
        GlobalHost.DependencyResolver.Register(typeof(Newtonsoft.Json.JsonSerializer), () => Newtonsoft.Json.JsonSerializer.Create(new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore }));
        // set default buffer size for future message retriaval
        GlobalHost.Configuration.DefaultMessageBufferSize = 5;

        // register handler activators
        _adapter = new BuiltinHandlerActivator();
        _adapter.Register(() => new HubHandler());

        // update queue name with environment id
        Dorneno.Kcs.Configuration.RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

        var rebusConfigurer = Configure.With(_adapter)
               .Options(o =>
               {
                 o.SetNumberOfWorkers(Dorneno.Kcs.Configuration.RebusConfigSettings.Workers);
                 // A message that fails RetryAttempts deliveries goes to the "error" queue;
                 // second-level retries are turned off.
                 o.RetryStrategy("error", RebusConfigSettings.RetryAttempts, false, int.MaxValue, 10);
               })
               .Logging(l => l.Log4Net())
               .Serialization(s => s.UseNewtonsoftJson(new Newtonsoft.Json.JsonSerializerSettings { TypeNameHandling = Newtonsoft.Json.TypeNameHandling.All }))
               .Routing(r =>
               {
                 r.TypeBasedRoutingFromAppConfig();
               })
               .Events(x =>
               {
                 // Any value other than "-1" adds both a time-to-be-received header and the
                 // express header to every outgoing message; "-1" adds neither.
                 x.BeforeMessageSent += (bus, headers, message, context) => { if (Dorneno.Kcs.Configuration.RebusConfigSettings.TimeToBeReceived != "-1") { headers.Add(Headers.TimeToBeReceived, Dorneno.Kcs.Configuration.RebusConfigSettings.TimeToBeReceived); headers.Add(Headers.Express, "rebus-express"); } };
               });

        String azureServiceBusUrl = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
        if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
        {
          String serviceBusCompressionStr = Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
          // Compression is used only with Azure Service Bus, and only when the value equals "true"
          // ignoring case: "TRUE" turns it on, "1" does not.
          if (!String.IsNullOrEmpty(serviceBusCompressionStr) && String.Compare(serviceBusCompressionStr, "true", StringComparison.OrdinalIgnoreCase) == 0)
          {
            rebusConfigurer = rebusConfigurer.Options(o =>
            {
              o.EnableCompression(Dorneno.Kcs.Configuration.RebusConfigSettings.MessageCompressionSize);
            });
          }
          // Compression has to be set before Start, because Start builds and runs the bus with the
          // options it has at that point.
          rebusConfigurer.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
        }
        else
          rebusConfigurer.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();

      }
      catch (Exception ex)
      {
        _logger.Error(ex);
        Console.WriteLine(ex);
        // Rethrows so the application fails to start rather than running with no bus.
        throw;
      }
    }

    protected virtual void Application_End(object sender, EventArgs e)
    {
      if (_adapter != null)
        _adapter.Dispose();
    }

    public static void SendMessageFromHub<THub>(String connectionId, object msg) where THub : Hub
    {
      // A GUID contains no '|', so each call puts the connection in a new group of its own.
      var sessionId = Guid.NewGuid().ToString();
      SendMessageFromHub<THub>(connectionId, sessionId, msg);
    }

    public static void SendMessageFromHub<THub>(String connectionId, string sessionId, object msg) where THub : Hub
    {
      // For example, "abc|42" makes the group "abc", while the whole "abc|42" is still sent as the
      // correlation id.
      var buddy = sessionId.Split('|')[0];
      var hubContext = GlobalHost.ConnectionManager.GetHubContext<THub>();
      // Waits for the group join to finish before the message is sent.
      hubContext.Groups.Add(connectionId, buddy).Wait();

      var headers = new Dictionary<string, string>();
      headers.Add(Headers.CorrelationId, sessionId);

      // Sends synchronously, so any send exception reaches the hub method that called it.
      Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();
      if (Dorneno.Kcs.Core.Global.EnvironmentVariablesManager.IsContainerEnvironment== false)
      {      
        dynamic client = hubContext.Clients.Group(buddy); Dorneno.Kcs.Core.Web.HubHelper.IsDeploymentServiceRunning(client);
      }
      // Records the connection, its group and the local time.
      Dorneno.Kcs.Core.Web.HubHelper.AddConnectionToDictionary(connectionId, buddy, DateTime.Now);
    }
  }
}
