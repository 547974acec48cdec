/*
 * Starts the web application and owns the static bus shared by every hub send. Application_Start
 * sets up log4net context properties and SignalR's JSON serializer. It then builds a bus with
 * HubHandler as its message handler and starts it on Azure Service Bus when a URL is configured,
 * or on MSMQ otherwise. SendMessageFromHub uses that bus, so it works only after startup has
 * succeeded. Application_End disposes the bus.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Pipeline;
using Rebus.Retry.Simple;
using Rebus.Routing;
using Rebus.Transport;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Newtonsoft.Json;
using Dorneno.Kcs.Email.Web.Handlers;

public class RebusWeb : System.Web.HttpApplication
{
private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
/// <summary>
/// Null until Application_Start builds it. SendMessageFromHub reads its Bus without a check.
/// </summary>
private static BuiltinHandlerActivator _adapter;

protected virtual void Application_Start(Object sender, EventArgs e)
{
// Any failure during setup is logged, written to the console and rethrown, so the application does
// not start half-configured.
try
{
//Setting for log4net
log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

// SignalR code
GlobalHost.DependencyResolver.Register(typeof (JsonSerializer),
()=> JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
// SignalR keeps only five messages in its buffer for replay to clients.
GlobalHost.Configuration.DefaultMessageBufferSize = 5;
_adapter = new BuiltinHandlerActivator();
// HubHandler instances created by this factory handle the messages the bus receives.
_adapter.Register(() => new HubHandler());
//Updating the queue name for web using hostId of the web server mentioned as wild card separated with a "~",
//because we cannot have multiple thread accessing one Queue.
RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");
var rebusConfigurer = Configure.With(_adapter)
.Options(o =>
{
o.SetNumberOfWorkers(RebusConfigSettings.Workers);
o.RetryStrategy(maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
})
.Logging(l => l.Log4Net())
.Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
.Routing(r => r.TypeBasedRoutingFromAppConfig())
.Events(x => x.BeforeMessageSent +=
(IBus bus, Dictionary<string, string> headers, object message, OutgoingStepContext context) =>
{
//Request the worker butler to not pick reuqest older than TIME_TO_BE_RECEIVED
if (RebusConfigSettings.TimeToBeReceived != "-1")
{
// A setting of "-1" turns this off. Otherwise every outgoing message gets these two headers, and
// Dictionary.Add would throw if either header were already set.
headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
headers.Add("rbs2-express", "rebus-express");
}
});
//Get Azure Service Bus Url from environment variable
string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
{
//Enable compression if it is 'true'
string compression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
// Compression needs the variable to equal "true", ignoring case, and applies only on the Azure
// Service Bus path.
if (!string.IsNullOrEmpty(compression) && string.Compare(compression, "true", StringComparison.OrdinalIgnoreCase) == 0)
{
rebusConfigurer = rebusConfigurer.Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
}

//Use Azure Service Bus transport
rebusConfigurer.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
}
else
{
//Use MSMQ transport
rebusConfigurer.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
}

}
catch(Exception ex)
{
_logger.Error(ex);
System.Console.WriteLine(ex);
throw;
}
}

protected virtual void Application_End(Object sender, EventArgs e)
{
if (_adapter != null)
_adapter.Dispose();
}

public static void SendMessageFromHub<THub>(string connectionId, object msg)
where THub : Hub
{
// With no session id given, a new GUID becomes the correlation id and therefore a group name that
// only this connection is in.
var sessionId = Guid.NewGuid().ToString();
SendMessageFromHub<THub>(connectionId, sessionId, msg);
}

public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg)
where THub : Hub
{
// The group name is the text before the first '|'. For example, "abc|x" gives "abc", and "abc"
// stays "abc". The full string is still sent as the correlation header.
var sessionIdWithNoAdditionalInfo = sessionId.Split('|')[0];
// The call waits until the connection has joined the group, so a reply sent to that group after
// the message goes out can reach this connection.
Microsoft.AspNet.SignalR.GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId,
sessionIdWithNoAdditionalInfo).Wait();
var headers = new Dictionary<string, string>();
headers.Add("rbs2-corr-id", sessionId);
// The send runs on a thread-pool task and blocks until it completes, so the awaited send does not
// resume on the request's synchronization context.
Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();
// Because the lifted negation of a null flag stays null and ?? makes it false, this check runs
// only when the container flag is explicitly false.
if (!EnvironmentVariablesManager.IsContainerEnvironment??false)
{
HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(sessionIdWithNoAdditionalInfo));
}
// Records the connection, its group and the local time of this send.
HubHelper.AddConnectionToDictionary(connectionId, sessionIdWithNoAdditionalInfo, DateTime.Now);
}
}
