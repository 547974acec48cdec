/*
 * Answers a SearchRelatedDocumentToEntity request with the documents related to the given object.
 * Handle sends SearchStarted, runs SearchRelatedDocument, then sends SearchCompleted, all to the
 * request's ReturnAddress. On an exception it sends a business exception message and then
 * SearchCompleted. SearchRelatedDocument opens a VelviVia connection and gathers case-based
 * documents, plus case documents when a DocumentMethod is configured. SendResponseMessage then
 * sends these in groups. The isSearchStartedMessageSent flag ensures that SearchCompleted goes out
 * only after a SearchStarted and at most once for it.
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
    /// Message handler for SearchRelatedDocumentToEntity
    /// </summary>
    public class SeachRelatedDocumentToEntityHandler : IHandleMessages<SearchRelatedDocumentToEntity>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Passed into each ConnectServiceConnection this handler creates; it stays null unless
        /// something assigns it from outside.
        /// </summary>
        public IEntityServiceChannel VelviViaClient = null;
        /// <summary>
        /// Set by SendSearchStartedNotification and cleared by SendSearchCompletedNotification; as
        /// an instance field it pairs the two only within one handler instance.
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
        /// Initializes a new instance of the <see cref="SeachRelatedDocumentToEntityHandler" /> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public SeachRelatedDocumentToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedDocumentToEntityHandler));
            Helper = new Helper();
        }

        /// <summary>
        /// Handles the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public async Task Handle(SearchRelatedDocumentToEntity message)
        {
            try
            {
                // A request without a SearchRelatedObject gets no notification and no reply.
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedDocument(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc);

                // If the failure came before SearchStarted was sent, the flag is still false and
                // SearchCompleted is skipped here as well.
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, exc);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessExceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedDocument(SearchRelatedDocumentToEntity message)
        {
            var documentDtoList = new List<DocumentDto>();

            var serviceConnection = new ConnectServiceConnection(message.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, VelviViaClient, null, HandlerSettings.EnableHttpsOffloading,HandlerSettings.ConnectViaUrl);
            serviceConnection.InitConnection();
            try
            {

            if (serviceConnection.VelviViaClient != null)
            {
                List<string> caseIdentifiers;
                // The configured related collection identifiers arrive as one setting and are
                // split into a list here.
                List<string> relatedCollectionIds = ConnectCollections.SplitCollections(HandlerSettings.RelatedCollectionIdentifiers);

                // caseIdentifiers comes back through the out parameter alongside the returned
                // case-document collection ids; the search goes on when either list is non-empty.
                var caseDocumentRelatedCollectionIds = Helper.GetCaseDocumentBasedCollection(out caseIdentifiers, relatedCollectionIds, serviceConnection.VelviViaClient);

                if ((caseIdentifiers != null && caseIdentifiers.Count > 0) || (caseDocumentRelatedCollectionIds != null && caseDocumentRelatedCollectionIds.Count > 0))
                {
                    Filter filter = Helper.GetRelatedSearchFilter();
                    string deCaseDigitValue = string.Empty;
                    // The lookup key is ObjectId unless ObjectSource contains ".STUF0204" in any
                    // letter case, in which case ExtendedId is used; for example, a source
                    // "a.stuf0204.b" selects ExtendedId, while a null or empty source selects
                    // ObjectId.
                    if (string.IsNullOrEmpty(message.SearchRelatedObject.ObjectSource) == true || message.SearchRelatedObject.ObjectSource.ToUpperInvariant().Contains(".STUF0204") == false)
                    {
                        deCaseDigitValue = message.SearchRelatedObject.ObjectId;
                    } else
                    {
                        deCaseDigitValue = message.SearchRelatedObject.ExtendedId; 
                    }

                    //handling case based documents
                    if (caseIdentifiers != null && caseIdentifiers.Count > 0)
                    {
                        try
                        {

                            // For a case-document object a Document entity is fetched by ObjectId
                            // and searched across caseDocumentRelatedCollectionIds without a
                            // filter; otherwise the entity of the object's own type is fetched by
                            // the chosen key and searched across caseIdentifiers with the
                            // related-search filter.
                            if (ServiceHelper.IsCaseDocumentSearchRelatedObject(message.SearchRelatedObject))
                            {
                                documentDtoList = Helper.GetRelatedDocument(serviceConnection.VelviViaClient, serviceConnection.GetEntity(Core.Global.EntityFqdn.Document, message.SearchRelatedObject.ObjectId, false, true), caseDocumentRelatedCollectionIds, null);
                            }
                            else
                            {
                                documentDtoList = Helper.GetRelatedDocument(serviceConnection.VelviViaClient, serviceConnection.GetEntity((Core.Global.StringFunctions.ToEntityFqdn(message.SearchRelatedObject.ObjectType)), deCaseDigitValue, false, false), caseIdentifiers, filter);
                            }
                        } catch(Exception ex)
                        {
                            //ignore exception for document with different case 
                            _logger.Error(ex);
                        }
                    }

                    //handling case documents
                    if (HandlerSettings.DocumentMethod != DocumentMethod.NotSet)
                    {
                        // This second lookup is skipped for objects whose type maps to Document,
                        // and its results are appended, so one reply can hold documents from both
                        // lookups.
                        if (caseDocumentRelatedCollectionIds != null && caseDocumentRelatedCollectionIds.Count > 0 && Core.Global.StringFunctions.ToEntityFqdn(message.SearchRelatedObject.ObjectType) != EntityFqdn.Document)
                        {
                            try
                            {
                                var entities = serviceConnection.GetEntity(Core.Global.StringFunctions.ToEntityFqdn(message.SearchRelatedObject.ObjectType), deCaseDigitValue, false, false);
                                // The same related-search filter used for case-based documents is
                                // reused here.
                                var caseDocumentDtoList = Helper.GetRelatedCaseDocumentItems(serviceConnection.VelviViaClient, entities, caseDocumentRelatedCollectionIds,filter);
                                if (caseDocumentDtoList!=null && caseDocumentDtoList.Count > 0)
                                {
                                    documentDtoList.AddRange(caseDocumentDtoList);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure here is only logged, so documents already found by the
                                // first lookup are still sent.
                                _logger.Error("Exception while searching case based document " );
                                _logger.Error(ex);
                                //ignore exception for document with different case 
                                
                            }
                        }
                    }
                }
            }
            else
            {
                _logger.Error("Failed to initialize VelviVia Connection!!!");
            }

            // When nothing is found no SearchRelatedResponse is sent; the requester only sees
            // SearchStarted and SearchCompleted.
            if (documentDtoList != null && documentDtoList.Count > 0)
            {
                _logger.Debug("No. of documents " + documentDtoList.Count.ToString());
                await SendResponseMessage(documentDtoList.ToList<BaseDto>(), message);
            }
            else
            {
                _logger.Debug("No. of documents is 0 ");
            }

            }
            finally
            {
                // The connection is closed on every path, including when something throws
                // outside the inner try blocks.
                serviceConnection.CloseConnection();
            }
        }

        private async Task SendResponseMessage(List<BaseDto> documentDtoList, SearchRelatedDocumentToEntity requestMessage)
        {
            // Each group that Split returns for the ResultPerResponse setting goes out as its own
            // SearchRelatedResponse, all with the same correlation and unique ids.
            var documentDtoListGroup = documentDtoList.Split<BaseDto>(HandlerSettings.ResultPerResponse);

            foreach (var dtoList in documentDtoListGroup)
            {
                var responseMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                responseMessage.Handler = GetType().FullName;
                // The id is read from the Rebus correlation header of the message being handled,
                // so this only works while MessageContext.Current is set, that is, inside Handle.
                responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = dtoList;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Document;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedDocumentToEntity requestMessage)
        {
            var searchStarted = new SearchStarted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Document,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);

            // The flag is set before the send, so if the send throws, the catch in Handle still
            // sends SearchCompleted.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedDocumentToEntity requestMessage)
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

                // The flag is cleared before the send, so if this send throws, the catch in Handle
                // does not try to send SearchCompleted a second time.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        }
    }
}
