using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Documents.Dtos;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using File = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService.File;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Documents.VelviVia
{
    /// <summary>
    /// Adds a new document to Connect (written for the first commit, which subscribes this component
    /// to AddNewDocumentRequest and sends it one from its AddDocumentAsEmailHandler, but has no
    /// handler of it; as 089's AddDocumentHandler answers). The document goes into the new-document
    /// collection (NEWCASEDOCUMENTCOLLECTIONIDENTIFIER for a case-based document), its files are
    /// uploaded as the Tickets Cdr's sync uploads a mail, and it is linked to its case and to the
    /// related cases of the VelviVia case source.
    /// </summary>
    public sealed class AddDocumentHandler : IHandleMessages<AddNewDocumentRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }
        public Helper Helper = new Helper();

        public AddDocumentHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(AddDocumentHandler));
        }

        public async Task Handle(AddNewDocumentRequest message)
        {
            try
            {
                if (HandlerSettings.CanPerformAddOperation)
                {
                    var connection = new ConnectServiceConnection(message.LogOnName, HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
                    connection.InitConnection();
                    Document document;
                    try
                    {
                        document = AddDocument(message, connection);
                    }
                    finally
                    {
                        connection.CloseConnection();
                    }
                    await SendResponseMessage(document, message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, businessExceptionMessage);
                    // The request is answered too, without a document, as a failed add.
                    await SendResponseMessage(null, message);
                }
            }
        }

        private Document AddDocument(AddNewDocumentRequest requestMessage, ConnectServiceConnection connection)
        {
            var dto = requestMessage.DocumentDto ?? new DocumentDto();
            var collection = requestMessage.DocumentMethod == DocumentMethod.CaseBaseDocument ? HandlerSettings.NewCaseDocumentCollectionIdentifier : HandlerSettings.NewDocumentCollectionIdentifier;
            var document = (Document)connection.InsertEntity(new Document
            {
                Subject = dto.Subject,
                DateReceived = dto.ReceivedDate,
                CollectionIdentifier = collection
            });
            if (document == null)
            {
                return null;
            }

            // A file of a download ticket is named within the application's temp folder.
            foreach (var fileDocument in (requestMessage.FileDocuments ?? new List<FileDocumentDto>()).Where(f => f != null && !string.IsNullOrEmpty(f.FileName)))
            {
                var path = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), fileDocument.FileName);
                var file = connection.VelviViaClient.InsertFile(new File
                {
                    FileName = fileDocument.Description ?? Path.GetFileName(path),
                    Description = fileDocument.Description,
                    DateCreated = DateTime.Now,
                    Identifier = "1",
                    CollectionIdentifier = document.Identifier,
                    ParentCollectionIdentifier = collection,
                    ParentEntityType = "DOCUMENT",
                    UseVersionManagement = true
                });
                // In one part: the streamed upload's answer carries no security header under Mono's WCF.
                connection.VelviViaClient.UploadFilePart(Helper.ReadFileIntoByteArray(path), file, null, true);
            }

            // The case of a case-based document, and the related cases of the VelviVia case source ("collection|identifier").
            var caseIds = (requestMessage.RelatedEntities ?? new List<BaseDto>()).Where(r => r != null && r.ObjectSource == "Dorneno.Kcs.Cases.VelviVia").Select(r => r.Id)
                .Concat(new[] { dto.CaseId }).Where(id => !string.IsNullOrEmpty(id) && id.Contains("|")).Distinct();
            foreach (var caseId in caseIds)
            {
                connection.VelviViaClient.LinkEntity(connection.VelviViaClient.GetCaseFromCollection(caseId.ParseIdentifier(), caseId.ParseCollectionIdentifier()), document);
                dto.CaseId = caseId;
            }
            return document;
        }

        private async Task SendResponseMessage(Document document, AddNewDocumentRequest requestMessage)
        {
            DocumentDto newDocumentDto = null;
            if (document != null)
            {
                newDocumentDto = Helper.ToDocumentDto(document);
                newDocumentDto.ObjectSource = GetType().Namespace;
                newDocumentDto.CaseId = requestMessage.DocumentDto?.CaseId;
            }

            var response = new AddNewDocumentResponse
            {
                Handler = GetType().FullName,
                MessageId = string.IsNullOrEmpty(requestMessage.MessageId) ? MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId] : requestMessage.MessageId,
                NewDocumentDto = newDocumentDto,
                NewDocumentKey = newDocumentDto?.Id,
                SessionId = requestMessage.SessionId,
                UserId = requestMessage.UserId,
                LogOnName = requestMessage.LogOnName,
                UniqueId = requestMessage.UniqueId,
                // Connect's unique id of the new document.
                BarcodeData = document?.DornenoUniqueID
            };

            if (string.IsNullOrEmpty(requestMessage.FromHandler))
                await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, response);
            else
                await AldevikBus.Send(Bus, ComponentQueueName.GetName(requestMessage.FromHandler), response);
        }
    }
}
