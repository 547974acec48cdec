/*
 * Bridges SignalR browser clients to a Rebus message bus. At application start, RebusWeb
 * configures SignalR and builds and starts one shared bus on Azure Service Bus or MSMQ. Each
 * KcsHub method turns a client call into a request message, tagging it with the connection's
 * SessionId and UICulture query values. It then passes the message to SendMessageFromHub, which
 * puts the connection in a group and sends the message with a correlation id. The bus must be
 * started in Application_Start before any hub call can send.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Persons.Messages;
using log4net;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using Rebus;
using Rebus.Activation;
using Rebus.Compression;
using Rebus.Config;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace Dorneno.Kcs.Persons.Web
{
  public class RebusWeb : HttpApplication
  {
    /// <summary>
    /// Static, so the one logger is shared by all application instances and by the static send
    /// helpers.
    /// </summary>
    static ILog _logger = LogManager.GetLogger(typeof(RebusWeb));
    /// <summary>
    /// One activator per AppDomain, assigned and started in Application_Start and read by every
    /// SendMessageFromHub call; it stays null if startup fails before its assignment.
    /// </summary>
    private static BuiltinHandlerActivator _adapter;

    protected virtual void Application_Start(object sender, EventArgs e)
    {
      try
      {
        log4net.GlobalContext.Properties["CustomerId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_CustomerId");
        log4net.GlobalContext.Properties["InstanceId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_InstanceId");
        log4net.GlobalContext.Properties["EnvironmentId"] = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnvironmentId");

        // SignalR serializes hub payloads with this serializer, so properties that are null are
        // omitted from what clients receive.
        GlobalHost.DependencyResolver.Register(typeof(JsonSerializer), () => JsonSerializer.Create(new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
        // Caps how many messages SignalR keeps buffered per signal at 5.
        GlobalHost.Configuration.DefaultMessageBufferSize = 5;

        _adapter = new BuiltinHandlerActivator();
        // Registers a HubHandler factory on the activator as a message handler.
        _adapter.Register(() => new HubHandler());

        // Called before any RebusConfigSettings value is read below.
        RebusConfigSettings.UpdateQueueNameWithEnvironmentId("*web.config");
        var context = Configure.With(_adapter)
               .Options(o =>
               {
                 o.SetNumberOfWorkers(RebusConfigSettings.Workers);
                 o.RetryStrategy("error", maxDeliveryAttempts: RebusConfigSettings.RetryAttempts);
               })
               .Logging(l => l.Log4Net())
               .Serialization(s => s.UseNewtonsoftJson(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All }))
        .Routing(r => r.TypeBasedRoutingFromAppConfig())
        .Events(x => x.BeforeMessageSent += (bus, headers, message, stepContext) =>
        {
          //Rebus Express language binding
          //https://docs.particular.net/rebus/expedited-messages#minimum-requirements-for-express-messages
          if (RebusConfigSettings.TimeToBeReceived != "-1")
          {
            // Both headers are added only when TimeToBeReceived is not the literal "-1"; with "-1"
            // messages go out without them.
            headers.Add("rbs2-time-to-be-received", RebusConfigSettings.TimeToBeReceived);
            headers.Add("rbs2-express", "rebus-express");
          }
        });

        // A non-blank URL selects Azure Service Bus; a null, empty or whitespace value falls
        // through to MSMQ.
        string azureServiceBusUrl = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_AzureServiceBusUrl");
        if (!string.IsNullOrWhiteSpace(azureServiceBusUrl))
        {
          string enableMessageCompression = EnvironmentVariablesManager.GetEnvironmentVariable("ALDEVIK_EnableMessageCompression");
          // Compression applies only on the Azure branch and only when the variable equals "true"
          // ignoring case, so "True" enables it and "1" does not.
          if (!string.IsNullOrEmpty(enableMessageCompression) && string.Compare(enableMessageCompression, "true", StringComparison.OrdinalIgnoreCase) == 0)
          {
            context = context.Options(o =>
              {
                o.EnableCompression(RebusConfigSettings.MessageCompressionSize); //This means that any data larger than the configured size (bytes) gets gzip compressed 
              })
              ;
          }

          context.Transport(t =>
            {
              t.UseAzureServiceBus(azureServiceBusUrl, RebusConfigSettings.InputQueue)
              .AutomaticallyRenewPeekLock();//We are opting to do periodic lease renewal instead of transactional connections
            }).Start();
        }
        else
        {
          // The same input queue name is used here as on the Azure branch; only the transport
          // differs.
          context.Transport(t => t.UseMsmq(RebusConfigSettings.InputQueue)).Start();
        }

      }
      catch (Exception ex)
      {
        // Logged and written to the console, then rethrown so the application start fails rather
        // than running without a bus.
        _logger.Error(ex);
        Console.WriteLine(ex);
        throw;
      }

    }

    protected virtual void Application_End(object sender, EventArgs e)
    {
      // The null check covers a start that threw before _adapter was assigned.
      if (_adapter != null)
        _adapter.Dispose();
    }

    /// <summary>
    /// A fresh GUID holds no '|', so the group is the whole GUID and is unique to this call.
    /// </summary>
    public static void SendMessageFromHub<THub>(string connectionId, object msg) where THub : Hub
    {
      // Create unique sessionId
      string sessionId = Guid.NewGuid().ToString();
      SendMessageFromHub<THub>(connectionId, sessionId, msg);
    }

    /// <summary>
    /// The group comes from the part before the first '|': a sessionId of "abc|7" joins group "abc"
    /// and is sent as correlation id "abc|7". Messages sharing that prefix reach the same group.
    /// </summary>
    public static void SendMessageFromHub<THub>(string connectionId, string sessionId, object msg) where THub : Hub
    {
      // Create session to all recipient messages from one request by sessionId
      string group = sessionId.Split('|')[0];
      // Waits for the group join before sending, so the connection is in the group before the send
      // is started.
      GlobalHost.ConnectionManager.GetHubContext<THub>().Groups.Add(connectionId, group).Wait();

      // When different sessions are supported, attach the session id to send on response :
      // https://docs.particular.net/nservicebus/messages/return-address
      Task.Run(() => _adapter.Bus.Send(msg, new Dictionary<string, string>
      {
        { Rebus.Messages.Headers.CorrelationId, sessionId }
      })).GetAwaiter().GetResult();

      // The deployment service check is made only outside a container environment.
      if (EnvironmentVariablesManager.IsContainerEnvironment == false)
      {
        HubHelper.IsDeploymentServiceRunning(GlobalHost.ConnectionManager.GetHubContext<THub>().Clients.Group(group));
      }

      // Records the connection, its group and the local time of the send.
      HubHelper.AddConnectionToDictionary(connectionId, group, DateTime.Now);
    }
  }

  /// <summary>
  /// Each public method is callable by clients; every request message takes SessionId and UICulture
  /// from the connection's query string, which come back null if absent.
  /// </summary>
  public class KcsHub : Hub
  {
    private readonly ILog _logger;

    public KcsHub()
    {
      _logger = LogManager.GetLogger(typeof(KcsHub));
    }

    #region Person
    public void Search(string query, bool isAllSourceRequest, AlternateSearchType alternateSearchType, string sourceLocation, string handler, string messageId)
    {
      // The message is disposed when the using block ends; SendMessageFromHub blocks until the
      // send completes.
      using (var msg = new FullTextSearchPersonRequest()
        {
          AlternateSearchType = alternateSearchType,
          Handler = handler,
          Query = query,
          SessionId = Context.QueryString["SessionId"],
          UICulture = Context.QueryString["UICulture"],
          IsAllSourceRequest = isAllSourceRequest,
          SourceLocation = sourceLocation
        })
      {
        // messageId is passed as the session id, so the client chooses the response group and
        // correlation id.
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
      }
    }

    public void AdvancedSearch(Core.Dtos.SearchDto searchDto, AlternateSearchType alternateSearchType, string sourceLocation, string handler, string messageId)
    {
      using (var msg = new SearchPersonRequest()
      {
        AlternateSearchType = alternateSearchType,
        Handler = handler,
        SearchDto = searchDto,
        SessionId = Context.QueryString["SessionId"],
        UICulture = Context.QueryString["UICulture"],
        SourceLocation = sourceLocation
      })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
      }
    }

    /// <summary>
    /// Handler is read from partialDto.ObjectSource, so a null partialDto throws before anything is
    /// sent.
    /// </summary>
    public void FetchDetail(Core.Dtos.BaseDto partialDto)
    {
      using (var msg = new FetchPersonDetailRequest()
      {
        PartialDto = partialDto,
        SessionId = Context.QueryString["SessionId"],
        UICulture = Context.QueryString["UICulture"],
        Handler = partialDto.ObjectSource
      })
      {
        // No messageId here, so a new GUID group is made for this call.
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, msg);
      }
    }

    public void PrefetchDetail(string searchField, string searchValue)
    {
      using (var msg = new PrefetchPersonRequest
      {
        SearchField = searchField,
        SearchValue = searchValue,
        SessionId = Context.QueryString["SessionId"],
        UICulture = Context.QueryString["UICulture"]
      })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, msg);
      }
    }

    public void Delete(Core.Dtos.BaseDto partialDto)
    {
      using (var msg = new DeletePersonRequest()
      {
        PersonDto = partialDto,
        SessionId = Context.QueryString["SessionId"],
        UICulture = Context.QueryString["UICulture"],
        Handler = partialDto.ObjectSource
      })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, msg);
      }
    }

    public void Merge(string targetId, List<string> sourcesIds)
    {
      using (var msg = new MergePersonRequest()
      {
        TargetId = targetId,
        SourceIds = sourcesIds,
        SessionId = Context.QueryString["SessionId"],
        UICulture = Context.QueryString["UICulture"],
      })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, msg);
      }
    }
    #endregion

    /// <summary>
    /// The same registration runs on connect and reconnect, so a reconnected connection is added
    /// again under its SessionId.
    /// </summary>
    public override System.Threading.Tasks.Task OnConnected()
    {
      string sessionId = Context.QueryString["SessionId"];

      HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);

      return base.OnConnected();
    }

    public override System.Threading.Tasks.Task OnReconnected()
    {
      string sessionId = Context.QueryString["SessionId"];

      HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionId);

      return base.OnReconnected();
    }

    public override System.Threading.Tasks.Task OnDisconnected(bool stopCalled)
    {
      string sessionId = Context.QueryString["SessionId"];

      // Removes the connection from its SessionId registration, the reverse of AddConnection.
      HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionId);
      HubHelper.RemoveConnectionToDictionary<KcsHub>();

      return base.OnDisconnected(stopCalled);
    }

    /// <summary>
    /// Both requests use the same messageId, so their responses share one group and correlation id.
    /// </summary>
    public void SearchRelatedRequest(string mainItem, string subItemList, string messageId)
    {
      var hashMainItem = JConvert.Deserialize<Core.Dtos.SearchRelatedObject>(mainItem);
      var hashSubItemList = JConvert.Deserialize<List<Core.Dtos.SearchRelatedObject>>(subItemList);

      // The entity request is sent only when the main item passes IsValidRelatedToEntitySearch;
      // the native request below is sent in every case.
      if (IsValidRelatedToEntitySearch(hashMainItem))
      {
        using (var msg = new SearchRelatedPersonToEntity()
        {
          SessionId = Context.QueryString["SessionId"],
          UICulture = Context.QueryString["UICulture"],
          SearchRelatedObject = hashMainItem
        })
        {
          RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
        }
      }

      using (var msg = new SearchRelatedPersonToNative()
      {
        SessionId = Context.QueryString["SessionId"],
        UICulture = Context.QueryString["UICulture"],
        SearchRelatedObjectList = hashSubItemList,
        MainItem = hashMainItem
      })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
      }
    }

    /// <summary>
    /// Returns true only for the six listed FQDN values; a null item or an empty ObjectType gives
    /// false without calling ToEntityFqdn.
    /// </summary>
    private bool IsValidRelatedToEntitySearch(Core.Dtos.SearchRelatedObject mainEntity)
    {
      bool returnValue = false;

      if (null != mainEntity && string.IsNullOrEmpty(mainEntity.ObjectType) == false)
      {
        var entityFQDN = Core.Global.StringFunctions.ToEntityFqdn(mainEntity.ObjectType);

        if (entityFQDN == EntityFqdn.FamilyMember ||
            entityFQDN == EntityFqdn.Contact ||
            entityFQDN == EntityFqdn.Employee ||
            entityFQDN == EntityFqdn.PersonAddress ||
            entityFQDN == EntityFqdn.PersonCase ||
            entityFQDN == EntityFqdn.RelatedPerson)
        {
          returnValue = true;
        }
      }

      return returnValue;
    }

    public void SearchRelatedRepresentativeRequest(string mainItem, string messageId)
    {
      // Unlike SearchRelatedRequest, no validity check is made; the deserialized item is sent as
      // is.
      var hashMainItem = JConvert.Deserialize<Core.Dtos.SearchRelatedObject>(mainItem);

      using (var msg = new Persons.Messages.SearchRelatedRepresentativeRequest()
      {
        SessionId = Context.QueryString["SessionId"],
        UICulture = Context.QueryString["UICulture"],
        SearchRelatedObject = hashMainItem
      })
      {
        RebusWeb.SendMessageFromHub<KcsHub>(Context.ConnectionId, messageId, msg);
      }
    }

    /// <summary>
    /// Has no body; a client call reaches the hub and returns without sending anything.
    /// </summary>
    public void Ping() { }
  }
}
