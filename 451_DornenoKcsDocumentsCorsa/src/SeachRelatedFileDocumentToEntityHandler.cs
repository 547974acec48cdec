/*
 * Handles a Rebus request for the metadata of one file, but only when the object source equals
 * this handler's namespace exactly. It requires a non-empty ObjectType and calls GetFileVersion2
 * on the shared Corsa client for version 0 of the archive file. On success it turns the returned
 * version info into a single FileDocumentDto, and on failure it logs the error. Either way it
 * sends a SearchRelatedResponse between a SearchStarted and a SearchCompleted, and a failure that
 * throws is reported with a DocumentBusinessExceptionMessage, guarded by the same started flag.
 */
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Documents.Messages;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Documents.Corsa.Corsa72WSSoap;
using Dorneno.Kcs.Core.Exceptions;
using Rebus.Pipeline;


namespace Dorneno.Kcs.Documents.Corsa
{
    public class SeachRelatedFileDocumentToEntityHandler : IHandleMessages<SearchRelatedFileDocumentToEntity>
    {
        public IBus Bus { get { return _bus; } }
        private readonly IBus _bus;
        /// <summary>
        /// Pairs the started and completed notices in the same way as the documents handler: set
        /// before SearchStarted is sent, cleared when SearchCompleted is sent.
        /// </summary>
        private bool isSearchStartedMessageSent;
        private ILog _logger;
        public SeachRelatedFileDocumentToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedFileDocumentToEntityHandler));
        }

        public async Task Handle(SearchRelatedFileDocumentToEntity message)
        {
            try
            {

                // Unlike the documents handler, this is an exact equality test, so only requests
                // whose ObjectSource is this namespace are handled.
                if (message.SearchRelatedObject != null && message.SearchRelatedObject.ObjectSource == this.GetType().Namespace)
                {
                    await SendSearchStartedNotification(message);

                    await SearchRelatedFileDocument(message);

                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // Send the error message back
                    DocumentBusinessExceptionMessage errorMessage =
                        ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);

                    // After the error reply, the completion goes out only if SearchStarted had
                    // already set the flag.
                    await AldevikBus.Send(Bus, message.ReturnAddress, errorMessage);

                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedFileDocument(SearchRelatedFileDocumentToEntity message)
        {
            // When ObjectType is empty, no response message is sent, and the caller gets only the
            // started and completed notices.
            if (message != null && message.SearchRelatedObject != null && !string.IsNullOrEmpty(message.SearchRelatedObject.ObjectType))
            {
                List<FileDocumentDto> fileDocumentDtoList = new List<FileDocumentDto>();

                string reference;
                DSVersionInfo info;

                // GetFileVersion2 reports success through its return value and fills info; on
                // failure, the code treats the file out value as the error text.
                if (CorsaServiceConnection.corsaInstance.CorsaClient.GetFileVersion2("S", message.SearchRelatedObject.ObjectId, DSFileType.ftArchive, 0, out reference, out info, out string file))
                {
                    FileDocumentDto dto = new FileDocumentDto();
                    dto.Id = message.SearchRelatedObject.ObjectId;
                    // Description and FileName get the same value, the document name and file
                    // extension joined with no separator.
                    dto.Description = info.DocumentName + info.FileExtension;
                    dto.FileName = info.DocumentName + info.FileExtension;

                    DateTime creationDate;

                    // Only the exact pattern of two-digit day, month and year separated by slashes
                    // parses, read in the invariant culture; any other shape, such as a four-digit
                    // year, leaves CreationDate unset.
                    if (DateTime.TryParseExact(info.VersionDate, "dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out creationDate))
                    {
                        dto.CreationDate = creationDate;
                    }

                    dto.ObjectSource = this.GetType().Namespace;
                    fileDocumentDtoList.Add(dto);

                }
                else
                {
                    // The text logged as the error message is the file out value.
                    _logger.ErrorFormat("Error While getting file metadata with file Id:{0}, Error Message:{1}", message.SearchRelatedObject.ObjectId, file);
                }

                // Sent on both paths, so a failed lookup produces a response with an empty list.
                await SendResponseMessage(fileDocumentDtoList.ToList<BaseDto>(), message);

            }
        }

        /// <summary>
        /// Builds the response from the request with InstantiateFrom, then marks it as a
        /// FileDocument response carrying the request's session, user and culture.
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> fileDocumentDtoList, SearchRelatedFileDocumentToEntity requestMessage)
        {
            SearchRelatedResponse responseMessage = MessageExtension.InstantiateFrom(new SearchRelatedResponse(), requestMessage);
            responseMessage.Handler = GetType().FullName;
            responseMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            responseMessage.DtoList = fileDocumentDtoList;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.UICulture = requestMessage.UICulture;
            responseMessage.ResponseEntityType = Core.Global.EntityFqdn.FileDocument;

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }

        private async Task SendSearchStartedNotification(SearchRelatedFileDocumentToEntity requestMessage)
        {
            SearchStarted message = new SearchStarted();
            message.Handler = GetType().FullName;
            message.ContentType = Core.Global.EntityFqdn.FileDocument;
            message.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            message.UniqueId = requestMessage.UniqueId;

            // InstantiateFrom copies fields from the request into the prepared notice, whose
            // handler, content type, message id and unique id are already set.
            SearchStarted responseMessage = MessageExtension.InstantiateFrom(message, requestMessage);

            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
        }


        /// <summary>
        /// Sends SearchCompleted only after a recorded SearchStarted, clearing the flag first so it
        /// is sent at most once per start.
        /// </summary>
        private async Task SendSearchCompletedNotification(SearchRelatedFileDocumentToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted message = new SearchCompleted();
                message.Handler = GetType().FullName;
                message.ContentType = Core.Global.EntityFqdn.FileDocument;
                message.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                message.UniqueId = requestMessage.UniqueId;
                SearchCompleted responseMessage = MessageExtension.InstantiateFrom(message, requestMessage);

                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }
    }
}
