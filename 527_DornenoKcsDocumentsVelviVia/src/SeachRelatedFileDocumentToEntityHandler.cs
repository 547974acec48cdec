/*
 * Answers a SearchRelatedFileDocumentToEntity request with the file documents related to a
 * VelviVia Document object. Handle wraps SearchRelatedFileDocument between SearchStarted and
 * SearchCompleted notifications to the request's ReturnAddress. On an exception it sends a
 * business exception message followed by SearchCompleted. SearchRelatedFileDocument opens a
 * connection and asks Helper for file documents across the configured related collections, and
 * SendResponseMessage returns them all in one SearchRelatedResponse. The
 * isSearchStartedMessageSent flag lets SearchCompleted follow only a SearchStarted that was
 * actually sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Resources;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Interfaces;

namespace Dorneno.Kcs.Documents.VelviVia
{
    /// <summary>
    /// Message handler for SearchRelatedFileDocumentToEntity
    /// </summary>
    public class SeachRelatedFileDocumentToEntityHandler : IHandleMessages<SearchRelatedFileDocumentToEntity>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Handed to each ConnectServiceConnection created here; it is null unless assigned from
        /// outside.
        /// </summary>
        public IEntityServiceChannel VelviViaClient = null;
        /// <summary>
        /// Set by the started notification and cleared by the completed one, pairing the two within
        /// one handler instance.
        /// </summary>
        private bool isSearchStartedMessageSent = false;
        public Helper Helper;

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>The bus.</value>
        public IBus Bus
        {
            get { return _bus; }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SeachRelatedFileDocumentToEntityHandler" /> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public SeachRelatedFileDocumentToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedFileDocumentToEntityHandler));
            Helper = new Helper();
        }

        /// <summary>
        /// Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchRelatedFileDocumentToEntity message)
        {
            try
            {
                // A request without a SearchRelatedObject gets no notification and no reply.
                if (message.SearchRelatedObject != null)
                {
                    // SearchStarted is sent before the type and source checks, so a request for a
                    // non-document object still receives SearchStarted and SearchCompleted, just
                    // with no response in between.
                    await SendSearchStartedNotification(message);
                    await SearchRelatedFileDocument(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc);

                // When the failure happened before SearchStarted was sent, the flag is false and
                // no SearchCompleted follows the exception message.
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, exc);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedFileDocument(SearchRelatedFileDocumentToEntity message)
        {
            // Only Action objects whose source contains ".VELVIVIA" are searched; a null
            // ObjectSource throws here and the error path in Handle deals with it.
            if (message != null && message.SearchRelatedObject != null && string.IsNullOrEmpty(message.SearchRelatedObject.ObjectType) == false
                && EntityFqdn.Document == Core.Global.StringFunctions.ToEntityFqdn(message.SearchRelatedObject.ObjectType) && message.SearchRelatedObject.ObjectSource.ToUpperInvariant().Contains(".VELVIVIA"))
            {
                // Stays empty when the connection fails or no collections are configured, which
                // leads to the zero-count log below.
                var fileDocumentDtoList = new List<Core.Dtos.FileDocumentDto>();

                var serviceConnection = new ConnectServiceConnection(message.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, VelviViaClient, null, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
                serviceConnection.InitConnection();
                try
                {

                if (serviceConnection.VelviViaClient != null)
                {
                    // The configured identifiers come as one setting and are split into a list; an
                    // empty list means no lookup is made.
                    List<string> relatedCollectionIds = ConnectCollections.SplitCollections(HandlerSettings.RelatedCollectionIdentifiers);

                    if (relatedCollectionIds != null && relatedCollectionIds.Count > 0)
                    {
                        // Because the guard above already requires ObjectType to map to Document,
                        // both branches fetch a Document entity by ObjectId; they differ only in
                        // the last argument passed to GetEntity.
                        if (ServiceHelper.IsCaseDocumentSearchRelatedObject(message.SearchRelatedObject))
                        {
                            fileDocumentDtoList = Helper.GetRelatedFileDocuments(serviceConnection.VelviViaClient, serviceConnection.GetEntity(EntityFqdn.Document, message.SearchRelatedObject.ObjectId, false, true), relatedCollectionIds);
                        }
                        else
                        {
                            fileDocumentDtoList = Helper.GetRelatedFileDocuments(serviceConnection.VelviViaClient, serviceConnection.GetEntity(Core.Global.StringFunctions.ToEntityFqdn(message.SearchRelatedObject.ObjectType), message.SearchRelatedObject.ObjectId, false, false), relatedCollectionIds);
                        }
                    }

                }
                else
                {
                    _logger.Error("Failed to initialize VelviVia Connection!!!");
                }

                // No response message is sent when nothing is found, only the notifications.
                if (fileDocumentDtoList != null && fileDocumentDtoList.Count > 0)
                {
                    _logger.Debug("No. of documents " + fileDocumentDtoList.Count.ToString());
                    await SendResponseMessage(fileDocumentDtoList.ToList<BaseDto>(), message);
                }
                else
                {
                    _logger.Debug("No. of documents is 0 ");
                }

                }
                finally
                {
                // This point is also reached when a lookup throws, so the connection is always closed.
                serviceConnection.CloseConnection();
                serviceConnection = null;
                }
            }
        }

        /// <summary>
        /// All file documents go out in one SearchRelatedResponse; unlike the document search, the
        /// list is not split by ResultPerResponse.
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> fileDocumentDtoList, SearchRelatedFileDocumentToEntity requestMessage)
        {
            var responseMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
            responseMessage.Handler = GetType().FullName;
            // The correlation id comes from the headers of the message being handled, so this must
            // run while MessageContext.Current is set, inside Handle.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            responseMessage.DtoList = fileDocumentDtoList;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.UICulture = requestMessage.UICulture;
            responseMessage.ResponseEntityType = EntityFqdn.Document;

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }

        private async Task SendSearchStartedNotification(SearchRelatedFileDocumentToEntity requestMessage)
        {
            var searchStarted = new SearchStarted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Document,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);

            // Setting the flag before the send means a failed send still leads to SearchCompleted
            // from the catch in Handle.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedFileDocumentToEntity requestMessage)
        {
            if (isSearchStartedMessageSent == true)
            {
                var searchCompleted = new SearchCompleted()
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Document,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    UniqueId = requestMessage.UniqueId
                }.InstantiateFrom(requestMessage);

                // Clearing the flag first keeps a failure in this send from producing a second
                // SearchCompleted in the catch.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        }
    }
}
