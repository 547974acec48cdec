/*
 * Handles a SearchRelatedCaseToNative request by finding Case entities related to each listed
 * object, opening one VelviVia connection per matching handler setting and replying to the
 * request's return address. Handle wraps the search in SearchStarted and SearchCompleted notices.
 * The instance flag isSearchStartedMessageSent pairs these notices, so a completed notice goes out
 * only after a started one, and at most once. Results go out in chunks, one series per handler
 * setting that found cases. A failure inside a single setting is logged and skipped; other errors
 * are sent back as a CaseBusinessExceptionMessage, followed by the completed notice.
 */
namespace Dorneno.Kcs.Cases.VelviVia
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Runtime.CompilerServices;
  using System.Threading.Tasks;
  using Task = System.Threading.Tasks.Task;
  using Dorneno.Kcs.Cases.Dtos;
  using Dorneno.Kcs.Cases.Messages;
  using Dorneno.Kcs.Core.Dtos;
  using Dorneno.Kcs.Core.Exceptions;
  using Dorneno.Kcs.Core.Global;
  using Dorneno.Kcs.Core.Messages;
  using Dorneno.Kcs.Core.Resources;
  using Dorneno.Kcs.SupportClasses.VelviVia;
  using Rebus.Bus;
  using Rebus.Handlers;
  using Rebus.Pipeline;
  using log4net;
  using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;

  public class SearchRelatedCaseToNativeHandler : IHandleMessages<SearchRelatedCaseToNative>
  {
    private readonly IBus _bus;

    private ILog _logger = null;

    public IEntityServiceChannel VelviViaClient;

    /// <summary>
    /// Set just before the started notice is sent and cleared when the completed notice is built.
    /// It lives on the handler instance and links the two notices of one Handle call.
    /// </summary>
    private bool isSearchStartedMessageSent = false;

    #region Public Property

    public IBus Bus
    {
      get
      {
        return this._bus;
      }
    }

    #endregion

    #region Constructor(s)

    public SearchRelatedCaseToNativeHandler(IBus bus)
    {
      this._bus = bus;
      this._logger = LogManager.GetLogger(typeof(SearchRelatedCaseToNativeHandler));
    }

    #endregion

    #region Public Method(s)

    public async Task Handle(SearchRelatedCaseToNative message)
    {
      try
      {
        // A null or empty object list does nothing at all: no notices, no search, no reply.
        if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
        {
          await SendSearchStartedNotification(message);
          await SearchRelatedCase(message);
          await SendSearchCompletedNotification(message);
        }
      }
      catch (Exception e)
      {
        // Reached when a notice cannot be sent or the settings cannot be loaded. SearchRelatedCase
        // catches errors per setting, but reading SettingManager.HandlerSettings happens outside
        // that catch.
        _logger.Error(e);

        // Without a bus nothing can be reported, so the error is only logged.
        if (Bus != null)
        {
          BusinessExceptionMessage ex = ExceptionTransmitter.GetMessageUsingException<CaseBusinessExceptionMessage>(message, e);
          await AldevikBus.Send(this.Bus, message.ReturnAddress, ex);
          // Sends the completed notice only if the started flag is still set, so a completed
          // notice that already went out is not repeated.
          await SendSearchCompletedNotification(message);
        }
      }
    }


    #endregion Public Method(s)

    #region Private Method(s)

    private async Task SearchRelatedCase(SearchRelatedCaseToNative message)
    {
      // Each configured setting is a separate source, searched one after another; every setting
      // that finds cases sends its own responses.
      foreach (var handlerSetting in SettingManager.HandlerSettings)
      {
        try
        {
          // A setting is used when either side has no source name or both names match ignoring
          // case. For example, SourceLocation "north" uses a setting named "NORTH" but not one
          // named "south".
          if (string.IsNullOrEmpty(message.SourceLocation) || string.IsNullOrEmpty(handlerSetting.SourceName) ||
              string.Compare(message.SourceLocation, handlerSetting.SourceName, StringComparison.OrdinalIgnoreCase) == 0)
          {
            // A setting without collection identifiers is skipped without opening a connection.
            List<string> collections = ConnectCollections.SplitCollections(handlerSetting.RelatedCollectionIdentifiers);
            if (collections != null && collections.Count > 0 &&
               message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count > 0)
            {
              // VelviViaClient is handed in as is and may be null; the helper's own client is
              // checked after InitConnection.
              ConnectServiceConnection connectServiceHelper = new ConnectServiceConnection(message.LogOnName, handlerSetting.ConnectPassword, handlerSetting.ConnectSystemCode,
                                                                handlerSetting.ConnectUrl, VelviViaClient, handlerSetting.SourceName,
                                                                SettingManager.EnableHttpsOffloading, SettingManager.ConnectViaUrl);
              connectServiceHelper.InitConnection();

              try
              {
              // A null client after InitConnection means the connection could not be set up;
              // nothing is sent for this setting, but it is still closed.
              if (connectServiceHelper.VelviViaClient != null)
              {
                List<CaseEntityDto> caseDtoList = new List<CaseEntityDto>();

                message.SearchRelatedObjectList.ForEach(m =>
                {
                  // Only objects whose type maps to the Case entity and whose source contains this
                  // handler's namespace, Dorneno.Kcs.Cases.VelviVia (ignoring case), are looked
                  // up; all others are ignored.
                  if (!string.IsNullOrEmpty(m.ObjectType) && EntityFqdn.Case == m.ObjectType.ToEntityFqdn() &&
                      !string.IsNullOrEmpty(m.ObjectSource) && m.ObjectSource.Contains(this.GetType().Namespace, StringComparison.OrdinalIgnoreCase))
                  {
                    List<CaseEntityDto> _caseList = new List<CaseEntityDto>();
                    bool overRequestedLimit = false;

                    // Asks for Case items related to the object's id, limited to the setting's
                    // collections.
                    List<Entity> entityList = connectServiceHelper.GetRelatedItems(m.ObjectId, EntityFqdn.Case, EntityFqdn.Case, collections, false, false, null);
                    if (entityList != null && entityList.Count > 0)
                    {
                      List<Case> caseEntityList = new List<Case>();
                      foreach (var entry in entityList)
                      {
                        // The as cast yields null for any entry that is not a Case.
                        caseEntityList.Add(entry as Case);
                      }

                      _caseList = VelviViaHelper.ToCaseEntityDtoList(caseEntityList, out overRequestedLimit);

                      if (_caseList != null && _caseList.Count > 0)
                      {
                        caseDtoList.AddRange(_caseList);
                      }
                    }
                  }
                });

                handlerSetting.SetObjectProperties(caseDtoList);
                _logger.Debug(String.Format("Found no. of cases: {0}", caseDtoList != null ? caseDtoList.Count : 0));

                // Cases from all matched objects under this setting are sent together; an empty
                // list sends nothing.
                await SendResponseMessage(caseDtoList.ToList<BaseDto>(), message);
              }
              else
              {
                _logger.Error("Failed to initialize VelviVia Connection!!!");
              }
              }
              finally
              {
              // Runs on every path, including an exception, so the connection is always closed.
              connectServiceHelper.CloseConnection();
              }
              connectServiceHelper = null;
            }
          }
        }
        catch (Exception ex)
        {
          // Logged and swallowed, so one failing setting neither stops the remaining settings nor
          // triggers the error reply in Handle.
          _logger.Error(ex);
        }
      }
    }

    private async Task SendResponseMessage(List<BaseDto> caseDtoList, SearchRelatedCaseToNative requestMessage)
    {
      if (caseDtoList != null && caseDtoList.Any())
      {
        // The list is split into parts sized by ResultPerResponse (20 unless configured), and each
        // part becomes its own SearchRelatedResponse.
        List<List<BaseDto>> caseList = caseDtoList.Split(SettingManager.ResultPerResponse);

        foreach (var caseDto in caseList)
        {
          SearchRelatedResponse responseMessage =
            new SearchRelatedResponse().InstantiateFrom<SearchRelatedCaseToNative, SearchRelatedResponse>(requestMessage);
          responseMessage.Handler = this.GetType().FullName;
          // The Rebus correlation id of the message being handled; MessageContext.Current is only
          // available while a message is being handled.
          responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
          responseMessage.SessionId = requestMessage.SessionId;
          responseMessage.UniqueId = requestMessage.UniqueId; // always copy the UniqueId
          responseMessage.DtoList = caseDto;
          responseMessage.UserId = requestMessage.UserId;
          responseMessage.UICulture = requestMessage.UICulture;
          responseMessage.ResponseEntityType = EntityFqdn.Case;

          await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, responseMessage);
        }
      }
    }

    private async Task SendSearchStartedNotification(SearchRelatedCaseToNative requestMessage)
    {
      SearchStarted searchStarted = new SearchStarted()
      {
        Handler = this.GetType().FullName,
        ContentType = EntityFqdn.Case,
        MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
        UniqueId = requestMessage.UniqueId, // always copy the UniqueId
      }.InstantiateFrom<SearchRelatedCaseToNative, SearchStarted>(requestMessage);

      // Set before sending, so if this send fails, the error path in Handle still sends the
      // completed notice.
      isSearchStartedMessageSent = true;
      await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchStarted);
    }

    private async Task SendSearchCompletedNotification(SearchRelatedCaseToNative requestMessage)
    {
      if (isSearchStartedMessageSent)
      {
        SearchCompleted searchCompleted = new SearchCompleted()
        {
          Handler = this.GetType().FullName,
          ContentType = EntityFqdn.Case,
          MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
          UniqueId = requestMessage.UniqueId, // always copy the UniqueId
        }.InstantiateFrom<SearchRelatedCaseToNative, SearchCompleted>(requestMessage);

        // Cleared before sending, so a second call, such as from the error path after a failed
        // send here, sends nothing.
        isSearchStartedMessageSent = false;

        await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, searchCompleted);
      }
    }

    #endregion
  }
}
