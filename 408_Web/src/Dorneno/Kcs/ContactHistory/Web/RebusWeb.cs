/*
 * A web application starts a Rebus message bus when it boots, and its SignalR hub turns browser
 * calls into bus messages. Application_Start tags log4net output and sets SignalR JSON handling.
 * It then builds the bus around a shared static handler activator and starts it on Azure Service
 * Bus or MSMQ, chosen by environment variable. Each KcsHub method builds a request from its
 * arguments and from the connection's SessionId and UICulture query values, then passes it to
 * SendMessageFromHub. That method adds the connection to a SignalR group, sends the request with a
 * correlation header and records the connection. The bus must be started before any hub call
 * sends.
 */
using System;
using Dorneno.Kcs.ContactHistory.Messages;
using Rebus.Activation;
using Rebus.Bus;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;
using System.Collections.Generic;
using System.Web.Http;
using Dorneno.Kcs.Core.Dtos;
using log4net;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;

namespace Dorneno.Kcs.ContactHistory.Web
{
    /// <summary>
    /// Owns the bus for the whole application; the hub reaches it only through the static
    /// SendMessageFromHub methods.
    /// </summary>
    public class RebusWeb : System.Web.HttpApplication
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
        /// <summary>
        /// Null until Application_Start assigns it. SendMessageFromHub sends through its Bus, and
        /// Application_End disposes it.
        /// </summary>
        private static BuiltinHandlerActivator _adapter;

        protected virtual void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Global context properties are attached to every log event, so log layouts can
                // include these environment-derived ids.
                log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
                log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
                log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

                // SignalR asks this factory for its serializer, so hub payloads leave out
                // properties whose value is null.
                GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () =>
                {
                    var serializerSettings = new Newtonsoft.Json.JsonSerializerSettings
                    {
                        NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore
                    };
                    return Newtonsoft.Json.JsonSerializer.Create(serializerSettings);
                });

                // You can setup your subscription buffer this way
                GlobalHost.Configuration.DefaultMessageBufferSize = 5;

                // Handlers are created through the factories registered on this activator; the
                // same instance is passed to Configure.With.
                _adapter = new BuiltinHandlerActivator();

                // This injects our handlers into Rebus
                _adapter.Register<HubHandler>(() => new HubHandler());

                // Runs before any RebusConfigSettings value is read in the configuration below.
                RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");

                // Nothing is started here; each step only records configuration until Start is
                // called in one of the transport branches.
                RebusConfigurer configurer = Configure.With(_adapter)
                    .Options(o =>
                    {
                        o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                        // A failing message is retried up to RetryAttempts times and is then moved
                        // to the queue named "error".
                        o.RetryStrategy("error", RebusConfigSettings.RetryAttempts);
                    })
                    .Logging(logging => logging.Log4Net())
                    .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
                    .Routing(r => r.TypeBasedRoutingFromAppConfig())
                    .Events(x =>
                    {
                        // Runs for every outgoing message. A TimeToBeReceived of "-1" turns the
                        // extra headers off; any other value is copied into the
                        // time-to-be-received header, and the express header is added with it.
                        x.BeforeMessageSent += (IBus bus, Dictionary<string, string> headers, object message, Rebus.Pipeline.OutgoingStepContext context) =>
                        {
                            if (RebusConfigSettings.TimeToBeReceived != "-1")
                            {
                                headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
                                headers.Add("rbs2-express", "rebus-express");
                            }
                        };
                    });

                var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");

                // A non-blank Azure Service Bus address selects that transport; blank or missing
                // falls back to MSMQ on the same input queue name.
                if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
                {
                    var enableMessageCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
                    // Only a case-insensitive "true" turns compression on, so "TRUE" enables it
                    // while "1" or "yes" leave it off.
                    if (!string.IsNullOrEmpty(enableMessageCompression) && string.Compare(enableMessageCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // Options returns the configurer, so it is reassigned to keep the
                        // compression setting in the chain that is started below.
                        configurer = configurer.Options(o => o.EnableCompression(RebusConfigSettings.MessageCompressionSize));
                    }

                    // Peek locks are renewed while a handler still runs, so long handling does not
                    // let the message become visible to another receiver.
                    configurer.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock()).Start();
                }
                else
                {
                    configurer.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, written to the console and rethrown, so a failed bus
                // start also fails application start.
                _logger.Error(ex);
                Console.WriteLine(ex);
                throw;
            }
        }

        protected virtual void Application_End(object sender, EventArgs e)
        {
            // The check covers a start that threw before the activator was assigned.
            if (_adapter != null)
                _adapter.Dispose();
        }

        /// <summary>
        /// Gives the call a new GUID as its session id, so the connection joins a one-off group and
        /// the message gets a unique correlation id.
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
            // Only the text before the first '|' names the group, while the full value becomes the
            // correlation header; "abc|42" joins group "abc" and sends "abc|42". A value without
            // '|' is used whole, and a null value throws here before anything is sent.
            var sessionOrRequestId = sessionId.Split('|')[0];

            // Waits for the group join to finish before sending, so the connection is already in
            // the group when the message goes out.
            GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, sessionOrRequestId).Wait();
            // rbs2-corr-id is the Rebus correlation id header, carried over from this message to
            // replies.
            var headers = new Dictionary<string, string> { { "rbs2-corr-id", sessionId } };

            // The send runs on the thread pool and the caller blocks until it finishes; GetResult
            // rethrows any send exception unwrapped.
            Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();

            // For debugging in docker containers, for other offices else (current office) NULL-Pointer Exception

            bool isContainerEnvironment = EnvironmentVariablesManager.IsContainerEnvironment ?? true;

            // A null setting counts as a container environment, so the deployment service check
            // runs only when the value is explicitly false.
            if (!isContainerEnvironment)
            {
                HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(sessionOrRequestId));
            }

            // Records the connection against its group name with the local time of the send.
            HubHelper.AddConnectionToDictionary(connectionId, sessionOrRequestId, DateTime.Now);
        }
    }

    /// <summary>
    /// Each method disposes its request with using once SendMessageFromHub has returned, and by
    /// then the bus has finished sending it.
    /// </summary>
    public class KcsHub : Hub
    {
        private readonly ILog _logger;

        public KcsHub()
        {
            // The logger is fetched in the constructor, so every hub instance created for a call
            // gets one.
            _logger = LogManager.GetLogger(typeof(KcsHub));
        }

        public void GetRecentContactHistories()
        {
            _logger.Debug("GetRecentContactHistories method called");

            // A query key the client did not supply gives null for SessionId or UICulture.
            using (var request = new SearchContactHistoryRequest { SessionId = Context.QueryString["SessionId"], 
                UICulture = Context.QueryString["UICulture"] })
            {
                request.SearchDto = new SearchDto();

                request.SearchDto.DateCriteriaList = new List<DateCriteriaDto>();
                // The filter keeps contact moments starting after one month ago; AddMonths clamps
                // the day, so a call on 31 March compares against the last day of February.
                request.SearchDto.DateCriteriaList.Add(new DateCriteriaDto()
                {
                    Name = "DORNENO.KCS.CONTACTHISTORY.DTOS.CONTACTMOMENTDTO.STARTDATE",
                    Value = DateTime.Now.AddMonths(-1),
                    CompareType = DateCompareType.GreaterThan
                });

                // No message id is passed, so the overload generates a GUID for correlation and
                // group.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }


        public void GetRecentActivities(string query, string messageId)
        {
            _logger.Debug("GetRecentActivities method called");

            using (var request = new Core.Messages.GetRecentActivities
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                Query = query
            })
            {
                // The client's messageId becomes the session id for correlation and grouping, not
                // the SessionId query value.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
            }
        }


        /// <summary>
        /// SearchContactHistory
        /// </summary>
        public void AdvancedSearch(SearchDto searchDto, bool avoidSearchFilterOption, string messageId)
        {
            _logger.Debug("AdvancedSearch method called");

            using (var request = new SearchContactHistoryRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                SearchDto = searchDto,
                AvoidSearchFilterOption = avoidSearchFilterOption
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
            }
        }

        /// <summary>
        /// FullTextSearch
        /// </summary>
        public void Search(string searchQuery, string messageId)
        {
            _logger.Debug("Search method called");

            using (var request = new FullTextSearchContactHistoryRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                Query = searchQuery
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
            }
        }

        public void DeleteContactHistory(string deleteContactHistoryRequest)
        {
            _logger.Debug("DeleteContactHistory method called");
            // A null or empty payload returns without sending anything.
            if (string.IsNullOrEmpty(deleteContactHistoryRequest))
            {
                return;
            }

            string jsonString = deleteContactHistoryRequest;

            // With TypeNameHandling.None, $type entries in the client JSON are not used to choose
            // types.
            var serializerSettings = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.None };

            using (var request = JsonConvert.DeserializeObject<DeleteContactHistoryRequest>(jsonString, serializerSettings))
            {
                // Query string values replace any SessionId or UICulture carried in the posted
                // JSON.
                request.SessionId = Context.QueryString["SessionId"];
                request.UICulture = Context.QueryString["UICulture"];

                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
        {
            _logger.Debug("SearchRelatedRequest method called");

            using (var request = new SearchRelatedContactHistoryToEntity
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]
            })
            {
                request.SearchRelatedObject = mainItem.Deserialize<SearchRelatedObject>();

                // A related object whose type maps to RelatedActivityDto ends the call without
                // sending; a null object or empty ObjectType is still sent.
                if (request.SearchRelatedObject != null && !string.IsNullOrEmpty(request.SearchRelatedObject.ObjectType) && request.SearchRelatedObject.ObjectType.ToEntityFqdn() == EntityFqdn.Dorneno_KCS_RelatedData_Dtos_RelatedActivityDto)
                {
                    return;
                }
                
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
            }
        }


        public override Task OnConnected()
        {
            _logger.Debug("OnConnected event fired");

            var sessionId = Context.QueryString["SessionId"];

            // The connection is registered under the query string session id, and OnReconnected
            // registers it the same way again.
            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);

            return base.OnConnected();
        }

        public override Task OnReconnected()
        {
            _logger.Debug("OnReconnected event fired");

            var sessionId = Context.QueryString["SessionId"];

            HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);

            return base.OnReconnected();
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            _logger.Debug("on Disconnected event fired");

            var sessionId = Context.QueryString["SessionId"];
 
            // The connection is removed for its session before RemoveConnectionToDictionary is
            // called.
            HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
            HubHelper.RemoveConnectionToDictionary<KcsHub>();

            return base.OnDisconnected(stopCalled);
        }

        public void FetchDetail(Dorneno.Kcs.ContactHistory.Dtos.ContactMomentDto contactMomentDto)
        {
            _logger.Debug("FetchDetail method called");

            using (var request = new FetchContactHistoryDetailRequest()
            {
                PartialDto = contactMomentDto,
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]
            })
            {
                // The request's own SessionId is used for correlation, so the group is the part of
                // it before any '|'.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request.SessionId, request);
            }
        }

        public void Ping()
        {
            // Not needed
        }

        public void SearchRelatedCallbackAttemptToEntity(
            string contentType,
            BaseDto baseDto,
            string messageId)
        {
            _logger.Debug("SearchRelatedCallbackAttemptToEntity method called");

            // This request gets an EntityId from the DTO and no UICulture; a null baseDto throws
            // before anything is sent.
            using (var request = new SearchRelatedCallbackAttemptToEntityRequest
            {
                SessionId = Context.QueryString["SessionId"],
                EntityId = baseDto.Id,
                ContentType = contentType
            })
            {
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
            }
        }

        public void FetchContactQuestionAnswerList()
        {
            _logger.Debug("FetchContactQuestionAnswerList method called");

            using (var request = new FetchContactQuestionAnswerRequest()
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"]
            })
            {
                // As in FetchDetail, the session id from the query string drives both the group
                // and the correlation id.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request.SessionId, request);
            }
        }

        public void MarkDeleteStateContactHistory(List<string> idList, bool deleteState)
        {
            _logger.Debug("MarkDeleteStateContactHistory method called");

            using (var request = new MarkDeleteStateContactHistoryRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                ContactHistoryIdList = idList,
                DeleteState = deleteState
            })
            {
                // No message id is passed, so a new GUID is used for correlation and group.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }

        public void FetchStatistic(string roleId)
        {
            _logger.Debug("Fetch statistic method called");

            using (var request = new FetchStatisticRequest
            {
                SessionId = Context.QueryString["SessionId"],
                UICulture = Context.QueryString["UICulture"],
                RoleId = roleId
            })
            {
                // Uses the GUID overload, so the connection joins a one-off group for this
                // request.
                RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
            }
        }
    }
}
