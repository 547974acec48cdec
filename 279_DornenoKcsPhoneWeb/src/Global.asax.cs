/*
 * Starts a Rebus message bus inside the SignalR web application and relays calls from browser
 * clients to it. Application_Start configures SignalR serialization, registers HubHandler with a
 * static BuiltinHandlerActivator, then starts the bus over Azure Service Bus when an Azure URL is
 * set in the environment, or over MSMQ otherwise. Each KcsHub method builds a request message from
 * its arguments plus the SessionId and UICulture query-string values and passes it to
 * SendMessageFromHub. SendMessageFromHub adds the caller's connection to a SignalR group and sends
 * the message with a correlation id. The bus must be started before any hub call arrives, and it
 * is disposed in Application_End.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Messages;
using log4net;
using log4net.Config;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Serialization.Json;
using Rebus.Msmq;
using Rebus.Retry.Simple;
using Rebus.Routing.TypeBased;
using Rebus.Transport;
using Rebus.AzureServiceBus;

namespace Dorneno.Kcs.Phone.Web
{
    /// <summary>
    /// The Rebus web client (within the same process as the SignalR server)
    /// </summary>
    public class RebusWeb : System.Web.HttpApplication
    {
        static readonly ILog _logger = LogManager.GetLogger(typeof (RebusWeb));
        /// <summary>
        /// Shared by every hub call through SendMessageFromHub; it is null until Application_Start
        /// runs, and its Bus is used only after Start has been called on the configuration.
        /// </summary>
        private static BuiltinHandlerActivator _adapter;

        /// <summary>
        /// Steps run in order: logging context first, then SignalR settings, then handler
        /// registration and queue-name adjustment, and bus start last, so the activator already
        /// knows HubHandler when the workers begin to receive.
        /// </summary>
        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
                //Make sure empty values are passed too, to make it possible to go back to the default values ifthere is no value available
                GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () => JsonSerializer.Create(new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Include
                }));
                // SignalR keeps at most 5 buffered messages per connection instead of its default
                // of 1000.
                GlobalHost.Configuration.DefaultMessageBufferSize = 5;

                _adapter = new BuiltinHandlerActivator();
                // HubHandler is created through this factory for incoming messages.
                _adapter.Register(() => new HubHandler());
                
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

                var configure = Configure.With(_adapter)
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        // Messages that still fail after RetryAttempts deliveries are moved to the
                        // "error" queue, and second-level retries are turned off.
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts,false, Int32.MaxValue, 10);
                    })
                    .Logging(l =>l.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                    .Routing(r =>r.TypeBasedRoutingFromAppConfig())
                    .Events(x =>
                    {
                        // Runs for every outgoing message, including each one sent from
                        // SendMessageFromHub.
                        x.BeforeMessageSent += (bus, headers, message, context) =>
                        {
                            // The value "-1" switches the expiry off; any other value is copied
                            // into the time-to-be-received header, and the message is also marked
                            // express.
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });
                
                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
                // Only a blank or missing URL selects MSMQ; any other text is passed to Azure
                // Service Bus as the connection string.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var compressionEnabled = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    // The comparison ignores case, so "TRUE" enables compression but "1" or "yes"
                    // do not. Compression is added only on the Azure path.
                    if (!string.IsNullOrEmpty(compressionEnabled) && string.Compare(compressionEnabled, "true", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        configure = configure
                            .Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
                    }
                    // AutomaticallyRenewPeekLock keeps the peek lock on a message alive while a
                    // slow handler is still working on it.
                    configure.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
                        .Start();
                }
                else
                {
                    configure.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
                        .Start();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and written to the console, then rethrown so the application
                // start fails and the bus is not left half-configured.
                _logger.Error(ex);
                Console.WriteLine(ex);
                throw;
            }
        }

        protected virtual void Application_End(object sender, EventArgs e)
        {
            // The null check covers an Application_Start that failed before the activator was
            // created.
            if (_adapter != null)
                _adapter.Dispose();
        }

        /// <summary>
        /// Generates a new GUID for each call, so the correlation id and the SignalR group are
        /// unique to this one message rather than shared with the session.
        /// </summary>
        public static void SendMessageFromHub<THub>(string connectionId, object msg)
            where THub : Hub
        {
            string sessionId = Guid.NewGuid().ToString();
            SendMessageFromHub<THub>(connectionId, sessionId, msg);
        }

        public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) 
            where THub : Hub
        {
            // The group is the text before the first '|', so "abc|7" gives group "abc"; a GUID
            // contains no '|', so the whole value becomes the group.
            string group = sessionId.Split('|')[0];
            // Wait blocks until the connection has joined the group, so a reply sent to that group
            // cannot come back before the connection is a member of it.
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, group).Wait();

            // The session id travels as the Rebus correlation id.
            var headers = new Dictionary<string, string>
            {
                {"rbs2-corr-id", sessionId}
            };
            // The send runs on a thread-pool task, so its await does not resume on the request's
            // context, and the caller blocks until the send completes or throws.
            Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();

            // The deployment-service check runs only when the code is not running in a container.
            if (EnvironmentVariablesManager.IsContainerEnvironment == false)
            {
                HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(group)); //Verify that the deployment service (if present) is running.
            }

            // Records the connection, its group and the local send time.
            HubHelper.AddConnectionToDictionary(connectionId, group, DateTime.Now);
        }
    }

    public class KcsHub : Hub
    {
#pragma warning disable 618
        public void RefuseCallRequest(CallDto callDto)
        {
            // The message is created in a using block and disposed as soon as SendMessageFromHub
            // returns, which happens after the blocking send has finished.
            using (var request = new RefuseCallRequest {CallDto = callDto, SessionId = Context.QueryString["SessionId"], UICulture=Context.QueryString["UICulture"] })
	        {	        
        		RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
	        }
        }

        public void CancelCallRequest()
        {
            using (var request = new CancelCallRequest { SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
            {
        		RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
	        }
        }

        public void HangupCallRequest(CallDto callDto)
        {
            using (var request = new HangupCallRequest { CallDto = callDto, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
	        {
        		RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
	        }
        }

        public void HoldCallRequest(CallDto callDto)
        {
            using (var request = new HoldCallRequest { CallDto = callDto, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
	        {
        		RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
	        }
        }

        public void PickupCallRequest(CallDto callDto)
        {
            using (var request = new PickupCallRequest { CallDto = callDto, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
	        {	        
        		RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
	        }
        }

        public void PlaceCallRequest(string sourceExtension,string target)
        {
            using (var request = new PlaceCallRequest { SourceExtension = sourceExtension, Target = target, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
	        {	        
        		RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
	        }
        }

        public void RegisterPeerRequest(ExtensionDto extensionDto)
        {
            using (var request = new RegisterPeerRequest {Extension = extensionDto, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
	        {	        
        		RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
	        }
        }

        public void UnholdCallRequest(CallDto callDto)
        {
            using (var request = new UnholdCallRequest { CallDto = callDto, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
	        {	        
        		RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
	        }
        }

        public void UnregisterPeerRequest(ExtensionDto extensionDto)
        {
            using (var request = new UnregisterPeerRequest { Extension = extensionDto, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
	        {	        
        		RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
	        }
        }

        public void UpdateCallerIdRequest(CallerInfoDto callerInfoDto)
        {
            using (var request = new UpdateCallerIdRequest { CallerInfo = callerInfoDto, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
	        {	        
        		RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
	        }
        }

        public void DeleteCallerIdRequest(CallerInfoDto callerInfoDto)
        {
            using (var request = new DeleteCallerIdRequest {CallerInfo = callerInfoDto, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        public void UpdatePhoneStatus(PhoneStatusEnum phoneStatusEnum, string phoneStatusCode)
        {
            using (var request = new UpdatePhoneStatus { PhoneStatusEnum = phoneStatusEnum, PhoneStatusCode = phoneStatusCode, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        public void FetchPhoneStatus(List<PhoneStatusDto> phoneStatusList)
        {
            using (var request = new FetchPhoneStatusRequest { StatusList = phoneStatusList, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        public void FetchStatistic(string filterBy, string filterOption, string condition, string uniqueId)
        {
            using (var request = new FetchStatisticRequest { FilterBy = filterBy, FilterOption = filterOption, Condition = condition, UniqueId = uniqueId, SessionId = Context.QueryString["SessionId"], UICulture = Context.QueryString["UICulture"] })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        /// <summary>
        /// Takes the client's whole request object and overwrites its SessionId and UICulture from
        /// the query string. Because it passes that SessionId explicitly, the correlation id and
        /// the group come from the session, not from a new GUID.
        /// </summary>
        public void LinkPhoneNumber(LinkPhoneNumberRequest request)
        {
            request.SessionId = Context.QueryString["SessionId"];
            request.UICulture = Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request.SessionId, request);
        }

        /// <summary>
        /// Puts the new connection into the group named by its SessionId query value, so messages
        /// for that session reach it.
        /// </summary>
        public override Task OnConnected()
        {
            string group = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, group);
            return base.OnConnected();
        }

        //Is also needed when working with LongPolling instead of WebSockets.
        public override Task OnReconnected()
        {
            string group = Context.QueryString["SessionId"];
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, group);
            return base.OnReconnected();
        }

        public void Ping()
        {
            //do nothing, its for keeping the long pollings connection active.
        }
#pragma warning restore 618
    }
}
