/*
 * Starts a Rebus message bus inside an ASP.NET application and lets SignalR hub methods turn
 * browser calls into bus messages. Application_Start tags log4net's global context, sets SignalR
 * JSON options, registers HubHandler on a BuiltinHandlerActivator kept in a static field, and
 * starts the bus on Azure Service Bus when a URL variable is set, otherwise on MSMQ. Each KcsHub
 * method reads SessionId and UICulture from the connection query string, builds a request and
 * passes it to SendMessageFromHub. That method puts the connection in a SignalR group named after
 * the session id and sends the request with that id as correlation header. Application_Start must
 * have run before any hub call, because the send goes through the static _adapter.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Notes.Messages;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Retry.Simple;
using Rebus.Routing.TypeBased;
using Rebus.Transport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Core = Dorneno.Kcs.Core;
using Messages = Dorneno.Kcs.Notes.Messages;
using Notes = Dorneno.Kcs.Notes;
using Dorneno.Kcs.Notes.Web;


public class RebusWeb : HttpApplication
{
	private static readonly ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
	/// <summary>
	/// Shared by Application_Start, Application_End and SendMessageFromHub; it stays null until
	/// Application_Start assigns it.
	/// </summary>
	private static BuiltinHandlerActivator _adapter;

	protected virtual void Application_Start(object sender, EventArgs e)
	{
		try
		{
			// log4net global context properties are attached to every logging event, so appender
			// layouts can print these identifiers.
			GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
			GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
			GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");
			// SignalR resolves its JsonSerializer from this registration, so payloads it
			// serializes leave out null-valued properties.
			GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () => JsonSerializer.Create(new JsonSerializerSettings
			{
				NullValueHandling = NullValueHandling.Ignore
			}));

			// SignalR buffers only five messages per signal, which keeps memory small but means a
			// client that falls further behind loses older messages.
			GlobalHost.Configuration.DefaultMessageBufferSize = 5;
			_adapter = new BuiltinHandlerActivator();
			// The activator calls this factory for each incoming message it dispatches, so
			// HubHandler instances are not reused between messages.
			_adapter.Register(() => new HubHandler());
			// Runs before the configurer below reads any queue name from RebusConfigSettings.
			RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");
			RebusConfigurer rebusConfigurer = Configure
				.With(_adapter)
				.Options(o =>
				{
					o.SetNumberOfWorkers(RebusConfigSettings.Workers);
					// Als 'SimpleRetryStrategy' wordt gebruikt wordt een message die niet meer kan worden afgehandeld naar de error queue gestuurd.
					o.RetryStrategy(errorQueueName: "error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts, secondLevelRetriesEnabled: false, errorDetailsHeaderMaxLength: Int32.MaxValue, errorTrackingMaxAgeMinutes: 10);
				})
				.Logging(l => l.Log4Net())
				.Serialization(s => Rebus.Serialization.Json.NewtonsoftJsonConfigurationExtensions.UseNewtonsoftJson(s, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
				.Routing(r => r.TypeBasedRoutingFromAppConfig())
				.Events(x =>
				{
					// A TimeToBeReceived of "-1" turns expiry off; any other value is copied
					// verbatim into the header, and the message is also marked express.
					x.BeforeMessageSent += (bus, headers, message, context) =>
					{
						if (RebusConfigSettings.TimeToBeReceived != "-1")
						{
							headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
							headers.Add("rbs2-express", "rebus-express");
						}
					};
				});

			// A non-blank URL selects Azure Service Bus; an unset or whitespace value falls back
			// to MSMQ, and the compression option is never applied.
			var azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
			if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
			{
				var enableMessageCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
				// Compression is on only when the variable equals "true" ignoring case, so "TRUE"
				// enables it and "yes" or an unset variable do not.
				if (!string.IsNullOrEmpty(enableMessageCompression) && string.Compare(enableMessageCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
				{
					rebusConfigurer = rebusConfigurer.Options(o =>
					{
						o.EnableCompression(RebusConfigSettings.MessageCompressionSize);
					});
				}
				// Renewing the peek lock keeps a message locked while a long-running handler is
				// still working on it.
				rebusConfigurer.Transport(t => t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue).AutomaticallyRenewPeekLock())
					.Start();
			}
			else
			{
				rebusConfigurer.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue))
					.Start();
			}
		}
		catch (Exception ex)
		{
			// The exception is logged and written to the console, then rethrown so that a startup
			// failure is not swallowed.
			_logger.Error(ex);
			Console.WriteLine(ex);
			throw;
		}
	}

	protected virtual void Application_End(object sender, EventArgs e)
	{
		// The null check covers an Application_Start that threw before it assigned the activator;
		// disposing the activator stops the bus.
		if (_adapter != null)
			_adapter.Dispose();
	}

	public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Hub
	{

		// A new GUID means the connection joins a fresh group of its own rather than the caller's
		// session group; DeleteNote and FetchDetail go through this overload.
		var sessionId = Guid.NewGuid().ToString();
		SendMessageFromHub<THub>(connectionId, sessionId, msg);

	}

	public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Hub
	{
		// Text after the first '|' is dropped for the group name only: "abc|t1" gives group "abc",
		// while the correlation header keeps "abc|t1". A value with no '|' is used whole.
		var sessionIdWithoutToken = sessionId.Split('|')[0];

		// Waiting ensures the connection is in the group before the message is sent.
		GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, sessionIdWithoutToken).Wait();

		var headers = new Dictionary<string, string>();
		headers.Add("rbs2-corr-id", sessionId);
		// The send runs on the thread pool, outside the request's synchronization context, and the
		// hub call blocks until it finishes; GetResult rethrows a send failure to the hub caller.
		Task.Run(() => _adapter.Bus.Send(msg, headers)).GetAwaiter().GetResult();

		if (EnvironmentVariablesManager.IsContainerEnvironment == false)
		{
			// This check is skipped in container environments.
			HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(sessionIdWithoutToken));
		}

		// Records the connection, its group and the local time of the send.
		HubHelper.AddConnectionToDictionary(connectionId, sessionIdWithoutToken, DateTime.Now);
	}

}

public class KcsHub : Hub
{
	/// <summary>
	/// Stop words are removed before parsing, and messageId becomes the correlation id and group
	/// key for the reply path.
	/// </summary>
	public void Search(string query, bool isAllSourceRequest, string messageId)
	{
		query = StopWordsHelper.GetFilteredQuery(query);

		// The request is disposed only after SendMessageFromHub returns, and that happens only
		// once the send has completed.
		using (SearchNoteRequest request = new SearchNoteRequest
		{
			SearchDto = ParseTaskFullTextQuery(query),
			SessionId = this.Context.QueryString["SessionId"],
			UICulture = this.Context.QueryString["UICulture"],
			IsAllSourceRequest = isAllSourceRequest

		})
		{
			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
		}
	}

	/// <summary>
	/// The client's SearchDto is passed through unchanged and IsAllSourceRequest keeps its default
	/// value.
	/// </summary>
	public void AdvancedSearch(Core.Dtos.SearchDto searchDto, string messageId)
	{
		using (SearchNoteRequest request = new SearchNoteRequest
		{
			SearchDto = searchDto,
			SessionId = this.Context.QueryString["SessionId"],
			UICulture = this.Context.QueryString["UICulture"],
		})
		{
			RebusWeb.SendMessageFromHub<KcsHub> (Context.ConnectionId, messageId, request);
		}
	}

	public override System.Threading.Tasks.Task OnConnected()
	{
		// Connect and reconnect register the same connection under the session id from the query
		// string.
		string sessionId = this.Context.QueryString["SessionId"];

		HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
		return base.OnConnected();
	}

	public override System.Threading.Tasks.Task OnReconnected()
	{
		string sessionId = this.Context.QueryString["SessionId"];
		HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);
		return base.OnReconnected();
	}

	public override System.Threading.Tasks.Task OnDisconnected(bool stopCalled)
	{
		string sessionId = this.Context.QueryString["SessionId"];
		HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
		HubHelper.RemoveConnectionToDictionary<KcsHub>();
		return base.OnDisconnected(stopCalled);
	}

	public void FetchNotifications(string employeeId, string departmentId, string relatedEntityId, string messageId)
	{
		// Only employeeId is put on the request, wrapped in a BaseDto.
		using (var request = new FetchNotificationMessageRequest
		{
			SessionId = this.Context.QueryString["SessionId"],
			UICulture = this.Context.QueryString["UICulture"],
			EmployeeDto = new Core.Dtos.BaseDto { Id = employeeId },
			RelatedEntityId = relatedEntityId
		})
		{
			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
		}
	}

	public void SetNotificationMessageViewerStatus(string notificationMessageId, bool hideForEveryone)
	{
		using (var request = new AddNotificationMessageViewerRequest
		{
			SessionId = this.Context.QueryString["SessionId"],
			UICulture = this.Context.QueryString["UICulture"],
			NotificationMessageViewerDto = new Notes.Dtos.NotificationMessageViewerDto
			{
				NotificationMessageId = notificationMessageId
			},
			HideForEveryone = hideForEveryone
		})
		{
			// The query-string SessionId serves as correlation id, so the group is the session
			// itself.
			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request.SessionId, request);
		}
	}

	public void DeleteNote(string deleteNoteRequest)
	{
		// A null or empty payload returns without sending anything.
		if (string.IsNullOrEmpty(deleteNoteRequest))
			return;

		string requestString = deleteNoteRequest;
		// With TypeNameHandling.None, any $type metadata in the JSON is not used to choose a type;
		// the payload is read as DeleteNoteRequest.
		var settings = new Newtonsoft.Json.JsonSerializerSettings
		{
			TypeNameHandling = Newtonsoft.Json.TypeNameHandling.None
		};

		using (var request = Newtonsoft.Json.JsonConvert.DeserializeObject<DeleteNoteRequest>(requestString, settings))
		{
			// Session and culture from the query string replace whatever values the client's JSON
			// carried.
			request.SessionId = this.Context.QueryString["SessionId"];
			request.UICulture = this.Context.QueryString["UICulture"];

			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
		}
	}

	public void FetchDetail(Core.Dtos.BaseDto partialDto)
	{
		// Looks up one note by exact Id, with Handler set from the DTO's ObjectSource.
		using (SearchNoteRequest request = new SearchNoteRequest
		{
			SessionId = this.Context.QueryString["SessionId"],
			UICulture = this.Context.QueryString["UICulture"],
			Handler = partialDto.ObjectSource,
			SearchDto = new Core.Dtos.SearchDto
			{
				StringCriteriaList = new List<Core.Dtos.StringCriteriaDto>
				{
					new Core.Dtos.StringCriteriaDto
					{
						Name = "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.ID",
						CompareType = Core.Dtos.StringCompareType.EqualsTo,
						Value = partialDto.Id
					}
				}
			}
		})
		{
			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, request);
		}
	}

	public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
	{
		// Both strings are deserialized before either message is built.
		var mainSearchRelatedRequest = Core.Web.JConvert.Deserialize<Core.Dtos.SearchRelatedObject>(mainItem);
		var subItemsSearchRelatedRequest = Core.Web.JConvert.Deserialize<List<Core.Dtos.SearchRelatedObject>>(subItemList);

		// The entity search is sent before the native search, and both share messageId, so both
		// use the same group and correlation id.
		using (Messages.SearchRelatedNoteToEntity request = new Messages.SearchRelatedNoteToEntity
		{
			SessionId = this.Context.QueryString["SessionId"],
			UICulture = this.Context.QueryString["UICulture"],
			SearchRelatedObject = mainSearchRelatedRequest
		})
		{
			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, request);
		}

		using (Messages.SearchRelatedNoteToNative searchNativeRequest = new Messages.SearchRelatedNoteToNative
		{
			SessionId = this.Context.QueryString["SessionId"],
			UICulture = this.Context.QueryString["UICulture"],
			SearchRelatedObjectList = subItemsSearchRelatedRequest,
			MainItem = mainSearchRelatedRequest
		})
		{
			RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, searchNativeRequest);
		}
	}

	/// <summary>
	/// Empty or null input yields a null SearchDto. Text matching a date format becomes an EqualsTo
	/// date criterion; anything else, such as "budget", becomes a Contains criterion on the
	/// description.
	/// </summary>
	private static Core.Dtos.SearchDto ParseTaskFullTextQuery(string fullTextQuery)
	{
		if (string.IsNullOrEmpty(fullTextQuery))
			return null;

		Core.Dtos.SearchDto searchDto = new Core.Dtos.SearchDto();
		DateTime tempDateTime;
		if (CheckIsDate(fullTextQuery, out tempDateTime))
		{
			searchDto.DateCriteriaList = new List<Core.Dtos.DateCriteriaDto>();
			Core.Dtos.DateCriteriaDto dateCriteriaDto = new Core.Dtos.DateCriteriaDto
			{
				CompareType = Core.Dtos.DateCompareType.EqualsTo,
				Name = "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.ONDATETIME",
				Value = tempDateTime
			};
			searchDto.DateCriteriaList.Add(dateCriteriaDto);
		}
		else
		{
			searchDto.StringCriteriaList = new List<Core.Dtos.StringCriteriaDto>();
			Core.Dtos.StringCriteriaDto stringCriteriaDto = new Core.Dtos.StringCriteriaDto
			{
				CompareType = Core.Dtos.StringCompareType.Contains,
				Name = "DORNENO.KCS.NOTES.DTOS.NOTEENTITYDTO.DESCRIPTION",
				Value = fullTextQuery
			};
			searchDto.StringCriteriaList.Add(stringCriteriaDto);
		}

		return searchDto;
	}

	private static bool CheckIsDate(string value, out DateTime dt)
	{
		// Parsing is day-first under the invariant culture with a four-digit year, using slashes
		// or dashes; text with a time part or a two-digit year falls back to a text search.
		string[] Formatstrings = { "dd/MM/yyyy", "d/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-MM-yyyy", "d-M-yyyy" };
		return DateTime.TryParseExact(value, Formatstrings, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dt);
	}

	/// <summary>
	/// Has no body, so a call only makes a round trip through the hub.
	/// </summary>
	public void Ping()
	{
	}
}
