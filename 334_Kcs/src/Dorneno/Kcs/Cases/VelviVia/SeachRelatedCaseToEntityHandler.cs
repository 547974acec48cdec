/*
 * Handles a request to find cases related to a given object: it queries each configured case
 * source and sends the results over the bus to the request's return address. Handle sends a
 * search-started notification, runs the per-source search, then sends a search-completed
 * notification. The instance flag isSearchStartedMessageSent links the first and last steps, so a
 * completed notification follows at most once per started one. Each source gets its own
 * connection, which is opened, queried and closed inside SearchRelatedCase, and non-empty results
 * go out in groups through SendResponseMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Cases.Dtos;
using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Global;

using System.Threading.Tasks;
namespace Dorneno.Kcs.Cases.VelviVia
{
    public class SeachRelatedCaseToEntityHandler : IHandleMessages<SearchRelatedCaseToEntity>
    {
        #region Fields

        readonly IBus _bus;
        ILog _logger;

        public Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.IEntityServiceChannel VelviViaClient;
        /// <summary>
        /// Set when the started notification is sent and cleared when the completed one is sent, so
        /// a completed notification goes out only after a started one and only once for it.
        /// </summary>
        private bool isSearchStartedMessageSent;
        #endregion

        #region Properties

        public IBus Bus { get { return _bus; } }

        #endregion

        #region Constructors
        public SeachRelatedCaseToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SeachRelatedCaseToEntityHandler));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Does nothing when SearchRelatedObject is null, not even the notifications. Failures
        /// inside a single source's search are logged in SearchRelatedCase and do not reach this
        /// catch.
        /// </summary>
        public async Task Handle(SearchRelatedCaseToEntity message)
        {
            try
            {
                
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedCase(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
                // With no bus the exception is only logged, and the requester gets neither the
                // error message nor the completion notice.
                if (Bus != null)
                {
                    var response = ExceptionTransmitter.GetMessageUsingException<CaseBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, message.ReturnAddress, response);
                    // Ends the search for the requester after an error. It is sent only if the
                    // started flag was set, so a failure before that point yields just the error
                    // message.
                    await SendSearchCompletedNotification(message);
                }
            }
                
           
           
        }
        
        /// <summary>
        /// Queries the handler settings in turn. An exception for one source is logged and the loop
        /// moves on, so one failing source does not stop the others.
        /// </summary>
        private async Task SearchRelatedCase(SearchRelatedCaseToEntity message)
        {
            foreach (var source in SettingManager.HandlerSettings)
            {
                try
                {
                    List<CaseEntityDto> caseEntityDtoList = new List<CaseEntityDto>();
                    // A source is queried when the request names no location, the source has no
                    // name, or the two match ignoring case. For example, SourceLocation "north"
                    // selects a source named "North" and skips one named "South", whose empty list
                    // then sends nothing.
                    if ((string.IsNullOrEmpty(message.SourceLocation) || string.IsNullOrEmpty(source.SourceName)
                        || string.Compare(message.SourceLocation, source.SourceName, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        var serviceConnection = new ConnectServiceConnection(message.LogOnName, source.ConnectPassword, source.ConnectSystemCode, source.ConnectUrl,
                          VelviViaClient, source.SourceName, SettingManager.EnableHttpsOffloading, SettingManager.ConnectViaUrl);
                        serviceConnection.InitConnection();
                        try
                        {
                        if (serviceConnection.VelviViaClient != null)
                        {
                            // With no related collections configured, the source is not queried
                            // and contributes an empty list.
                            List<string> relatedCollectionList = ConnectCollections.SplitCollections(source.RelatedCollectionIdentifiers);
                            if (relatedCollectionList != null && relatedCollectionList.Count > 0)
                            {
                                // Case-document objects are looked up as a Case entity with the
                                // fourth GetEntity argument true; any other object uses its own
                                // type converted to an entity name.
                                if (ServiceHelper.IsCaseDocumentSearchRelatedObject(message.SearchRelatedObject))
                                    caseEntityDtoList = VelviViaHelper.GetRelatedCases(serviceConnection.VelviViaClient,
                                        serviceConnection.GetEntity(EntityFqdn.Case, message.SearchRelatedObject.ObjectId, false, true, null),
                                        relatedCollectionList, null);
                                else
                                    caseEntityDtoList = VelviViaHelper.GetRelatedCases(serviceConnection.VelviViaClient,
                                        serviceConnection.GetEntity(message.SearchRelatedObject.ObjectType.ToEntityFqdn(), message.SearchRelatedObject.ObjectId, false, false, null),
                                        relatedCollectionList, null);
                                // Stamps each found case with this source's identity before it is
                                // sent.
                                source.SetObjectProperties(caseEntityDtoList);
                            }
                        }
                        else
                        {
                            _logger.Error("Failed to initialize VelviVia Connection!!!");
                        }
                        }
                        finally
                        {
                        // Runs on every path, including an exception, so the connection is always closed.
                        serviceConnection.CloseConnection();
                        }
                        serviceConnection = null;
                    }
                    _logger.Debug(string.Format("Found no. of cases: {0}", caseEntityDtoList != null ? caseEntityDtoList.Count : 0));
                    // Runs for skipped sources as well, where the empty list sends nothing.
                    await SendResponseMessage(caseEntityDtoList.ToList<BaseDto>(), message);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }
        }

        private async Task SendResponseMessage(List<BaseDto> caseDtoList, Message requestMessage)
        {
            if (caseDtoList != null && caseDtoList.Any())
            {
                // Each group that Split returns for SettingManager.ResultPerResponse becomes its
                // own response message, all sent to the same return address.
                var response = caseDtoList.Split(SettingManager.ResultPerResponse);
                foreach (var dtoList in response)
                {
                    // The fields below are assigned after InstantiateFrom, so their values win
                    // over whatever it copied from the request.
                    var responseMessage = new SearchRelatedResponse().InstantiateFrom<Message, SearchRelatedResponse>(requestMessage);
                    responseMessage.Handler = GetType().FullName;
                    // Copies the Rebus correlation-id header of the message being handled, so each
                    // response carries the same id as the incoming request.
                    responseMessage.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
                    responseMessage.SessionId = requestMessage.SessionId;
                    responseMessage.UniqueId = requestMessage.UniqueId;
                    responseMessage.DtoList = dtoList;
                    responseMessage.UserId = requestMessage.UserId;
                    responseMessage.UICulture = requestMessage.UICulture;
                    responseMessage.ResponseEntityType = EntityFqdn.Case;
                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
                }
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedCaseToEntity requestMessage)
        {

            var notification = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Case,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom<SearchRelatedCaseToEntity, SearchStarted>(requestMessage);
            // Set before sending, so if the send itself throws, the catch in Handle still sends a
            // completed notification.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notification);

        }

        private async Task SendSearchCompletedNotification(SearchRelatedCaseToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                var notification = new SearchCompleted
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Case,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom<SearchRelatedCaseToEntity, SearchCompleted>(requestMessage);
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notification);
            }
        }
        #endregion
    }
}
