/*
 * Runs a Rebus saga that turns an email into a stored document and then archives or deletes the
 * email. An AddDocumentAsEmailRequest starts it: the saga data keeps the caller's ids, return
 * address, related entities, extra files and case settings, and the email coordinator is asked for
 * the email as a file. The FetchEmailAsFileResponse leads to a local AddNewDocumentRequest, whose
 * response leads either to an archive request or to a delete request and then the final reply.
 * Each outgoing request carries Data.Id as UniqueId, which is how its response finds this saga.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System.Threading.Tasks;
using log4net;
using System.Collections.Generic;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Sagas;
using System;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Documents.Dtos;
using Rebus.Pipeline;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.Documents.VelviVia
{
    /// <summary>
    /// Add document as an email Saga class to handle the email as a document by saving it as a file
    /// </summary>
    public class AddDocumentAsEmailHandler : Saga<AddDocumentAsEmailSagaData>, IAmInitiatedBy<AddDocumentAsEmailRequest>, IHandleMessages<AddDocumentAsEmailRequest>, IHandleMessages, IHandleMessages<AddNewDocumentResponse>, IHandleMessages<FetchEmailAsFileResponse>, IHandleMessages<ArchiveEmailResponse>
    {
        private readonly IBus _bus;
        /// <summary>
        /// The logger
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddDocumentAsEmailHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public AddDocumentAsEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(AddDocumentAsEmailHandler));
        }

        /// <summary>
        /// Handles the Add Document as email request.
        /// </summary>
        /// <param name="message">The add document as an email request message.</param>
        /// <returns>Task converted message.</returns>
        public async Task Handle(AddDocumentAsEmailRequest message)
        {
            // Any exception in the steps below is logged and sent as a
            // DocumentBusinessExceptionMessage to the document hub queue; in that case no
            // AddDocumentAsEmailResponse goes to the requester and the saga is not marked
            // complete.
            try
            {
                // When the add operation is switched off in the handler settings, the request is
                // dropped without any reply.
                if (HandlerSettings.CanPerformAddOperation)
                {
                    // If a saga already exists for this UniqueId, the request was already taken
                    // on, so a repeat of it does nothing.
                    if (!IsNew)
                    {
                        return;
                    }

                    // Data.Id is what every outgoing request carries as UniqueId, and the
                    // responses correlate back on it. It is the request's UniqueId (when a Guid),
                    // so that a repeat of the request finds this saga.
                    Data.Id = Guid.TryParse(message.UniqueId, out Guid uniqueId) ? uniqueId : Guid.NewGuid();
                    // The Rebus return-address header is kept so that the final reply goes back to
                    // the requester's queue. That reply is sent while a later message is being
                    // handled, and the sender of that later message is a different party.
                    Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
                    if (string.IsNullOrEmpty(message.MessageId))
                    {
                        // Without a MessageId, the Rebus correlation id header takes its place,
                        // and that value is then copied onto every later message.
                        message.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                    }

                    // Only these four ids are kept from the request; later steps read them from
                    // here because the original message is not available to them.
                    Data.RequestMessage = new Core.Messages.Message { UniqueId = message.UniqueId, SessionId = message.SessionId, MessageId = message.MessageId, UserId = message.UserId };

                    if (message.Document != null)
                    {
                        // Method, type and case are copied only for case-based documents; for any
                        // other method they keep their saga-data defaults, and the fetched
                        // document is built with those.
                        if (message.Document.DocumentMethod == DocumentMethod.CaseBaseDocument)
                        {
                            Data.DocumentMethod = message.Document.DocumentMethod;
                            Data.DocumentType = message.Document.DocumentType;
                            Data.CaseId = message.Document.CaseId;
                        }
                    }

                    _logger.Debug("Unique Id using which Messages are Communicated " + Data.Id.ToString());

                    // Without an EmailId nothing is sent, so no response arrives to move the saga
                    // on and no reply goes out from this handler.
                    if (message != null && !string.IsNullOrEmpty(message.EmailId))
                    {
                        Data.EmailId = message.EmailId;

                        if (message.RelatedEntities != null && message.RelatedEntities.Count > 0)
                        {
                            message.RelatedEntities.ForEach(m =>
                            {
                                // Related entities are keyed by Id: null entries are skipped, and
                                // for a duplicate Id the first ObjectSource wins.
                                if (m != null && !Data.RelatedEntityList.ContainsKey(m.Id))
                                {
                                    Data.RelatedEntityList.Add(m.Id, m.ObjectSource);
                                }
                            });
                        }

                        if (message.FileDocuments != null && message.FileDocuments.Count > 0)
                        {
                            // The request's extra files are copied into a new list so they can be
                            // appended to the AddNewDocumentRequest after the email file.
                            Data.FileDocuments = new List<FileDocumentDto>();
                            Data.FileDocuments.AddRange(message.FileDocuments);
                        }

                        // Awaited, so the request has gone out when the handler ends.
                        await SendFetchEmailAsFileRequestMessage(message.EmailId);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                BusinessExceptionMessage busMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
                await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, busMessage);
            }
        }

        /// <summary>
        /// Sends the fetch email as file request message.
        /// </summary>
        /// <param name="emailId">The email identifier.</param>
        /// <returns>FetchEmailAsFileRequest message.</returns>
        private async Task SendFetchEmailAsFileRequestMessage(string emailId)
        {
            // The request is stamped with Data.Id so the coordinator's FetchEmailAsFileResponse
            // correlates back to this saga.
            FetchEmailAsFileRequest fetchEmailAsFileRequestMessage = new FetchEmailAsFileRequest();
            fetchEmailAsFileRequestMessage.SessionId = Data.RequestMessage.SessionId;
            fetchEmailAsFileRequestMessage.UserId = Data.RequestMessage.UserId;
            fetchEmailAsFileRequestMessage.EmailId = emailId;
            fetchEmailAsFileRequestMessage.UniqueId = Data.Id.ToString();
            fetchEmailAsFileRequestMessage.MessageId = Data.RequestMessage.MessageId;
            fetchEmailAsFileRequestMessage.FromHandler = "Dorneno.Kcs.Documents.VelviVia";

            await AldevikBus.Send(Bus, ComponentQueueName.EMAIL_COORDINATOR, fetchEmailAsFileRequestMessage);
        }

        /// <summary>
        /// Looks up the download ticket of the fetched email and describes it as a file without
        /// content that points at the ticket's local file; returns null when no ticket is found.
        /// The extension is .eml when the original name ends in .eml in any letter case, such as
        /// Mail.EML, and .msg for any other name.
        /// </summary>
        private FileDocumentDto GetFileDocument(string downloadTicketId, string sessionId)
        {
            FileDocumentDto fileDocumentDto = null;
            DownloadTicket dt = DownloadTicket.FindFromTicket(downloadTicketId, sessionId, false, ".*", "");
            if (dt != null)
            {
                string fileExtension = ".msg";
                if (dt.OriginalFileName.ToLowerInvariant().EndsWith(".eml")) 
                {
                    fileExtension = ".eml";
                }

                fileDocumentDto = new FileDocumentDto
                {
                    Content = null,
                    FileName = dt.LocalFileName,
                    CreationDate = DateTime.Now,
                    Extension = fileExtension
                };
            }

            return fileDocumentDto;
        }

        /// <summary>
        /// Builds the request for the document service and sends it to this endpoint's own queue,
        /// blocking until the send finishes; the caller runs it inside Task.Run. Related entities
        /// are rebuilt from the saga dictionary. The saga's extra files are appended to the very
        /// list the caller passed, after the email file, and only when that list is not null.
        /// </summary>
        private void SendAddNewDocumentRequestmessage(List<FileDocumentDto> fileDocuments, DocumentDto document)
        {
            AddNewDocumentRequest addNewDocumentRequestMessage = new AddNewDocumentRequest();
            addNewDocumentRequestMessage.DocumentDto = document;
            addNewDocumentRequestMessage.FileDocuments = fileDocuments;
            addNewDocumentRequestMessage.SessionId = Data.RequestMessage.SessionId;
            addNewDocumentRequestMessage.MessageId = Data.RequestMessage.MessageId;
            addNewDocumentRequestMessage.UniqueId = Data.Id.ToString();
            addNewDocumentRequestMessage.FromHandler = "Dorneno.Kcs.Documents.VelviVia";
            addNewDocumentRequestMessage.RelatedEntities = new List<BaseDto>();
            addNewDocumentRequestMessage.DocumentMethod = document.DocumentMethod;

            if (Data.RelatedEntityList != null && Data.RelatedEntityList.Count > 0)
            {
                foreach(var relatedEntity in Data.RelatedEntityList)
                {
                    addNewDocumentRequestMessage.RelatedEntities.Add(new BaseDto() { Id = relatedEntity.Key, ObjectSource = relatedEntity.Value });
                }
            }

            if (Data.FileDocuments != null && Data.FileDocuments.Count > 0 && addNewDocumentRequestMessage.FileDocuments != null)
            {
                addNewDocumentRequestMessage.FileDocuments.AddRange(Data.FileDocuments);
            }

            Bus.SendLocal(addNewDocumentRequestMessage).GetAwaiter().GetResult();
        }

        /// <summary>
        /// A response with empty BarcodeData counts as a failed add and ends the saga with Failed.
        /// Otherwise the new document's details are stored for the final reply, and the
        /// IsArchiveMailOptionRequired setting picks the next step.
        /// </summary>
        public async Task Handle(AddNewDocumentResponse message)
        {
            if (message != null && !string.IsNullOrEmpty(message.BarcodeData))
            {
                if (message.NewDocumentDto != null)
                {
                    Data.DocumentId = message.NewDocumentDto.Id;
                    Data.ObjectSource = message.NewDocumentDto.ObjectSource;
                    Data.SourceApplicationDeeplink = message.NewDocumentDto.SourceApplicationDeeplink;
                    Data.Identification = message.NewDocumentDto.Identification;
                    // The case from the response replaces the one from the request only when it is
                    // not blank.
                    if (!string.IsNullOrWhiteSpace(message.NewDocumentDto.CaseId))
                    {
                        Data.CaseId = message.NewDocumentDto.CaseId;
                    }
                }

                bool settingBool = false;
                using (ApplicationSettings appSettings = new ApplicationSettings())
                {
                    // A missing or unparsable setting leaves settingBool false, which picks the
                    // delete path.
                    bool.TryParse(appSettings.GetApplicationSetting("IsArchiveMailOptionRequired"), out settingBool);
                }

                if (settingBool)
                {
                    // The archive path waits for the ArchiveEmailResponse, and that handler sends
                    // the final reply.
                    await SendArchiveEmailRequest();
                }
                else
                {
                    // The delete path does not wait for any delete response: the Success reply
                    // goes out and the saga completes as soon as the delete request has been sent.
                    await SendDeleteEmailRequest();
                    await SendFinalResponse(ActionResult.Success);
                }
            }
            else
            {
                await SendFinalResponse(ActionResult.Failed);
            }
        }

        /// <summary>
        /// Sends an archive email request.
        /// </summary>
        private async Task SendArchiveEmailRequest()
        {
            ArchiveEmailRequest message = new ArchiveEmailRequest
            {
                UserId = Data.RequestMessage.UserId,
                UniqueId = Data.Id.ToString(),
                MessageId = Data.RequestMessage.MessageId,
                EntityId = Data.EmailId,
                SessionId = Data.RequestMessage.SessionId,
                FromHandler = "Dorneno.Kcs.Documents.VelviVia"
            };
            await AldevikBus.Send(Bus, ComponentQueueName.EMAIL_COORDINATOR, message);
        }

        /// <summary>
        /// Sends a delete email request.
        /// </summary>
        private async Task SendDeleteEmailRequest()
        {
            DeleteEmailRequest message = new DeleteEmailRequest
            {
                UserId = Data.RequestMessage.UserId,
                MessageId = Data.RequestMessage.MessageId,
                UniqueId = Data.Id.ToString(),
                FromHandler = "Dorneno.Kcs.Documents.VelviVia",
                EntityId = Data.EmailId,
                SessionId = Data.RequestMessage.SessionId
            };
            await AldevikBus.Send(Bus, ComponentQueueName.EMAIL_COORDINATOR, message);
        }

        /// <summary>
        /// Handles the archive email response.
        /// </summary>
        /// <param name="archiveEmailResponse">The archive email response.</param>
        public async Task Handle(ArchiveEmailResponse archiveEmailResponse)
        {
            // The archive result is passed through as the final result, and the archived email's
            // EntityId is returned as ArchivedEmailId.
            await Task.Run(async () =>
            {
                //Send the final response
                await SendFinalResponse(archiveEmailResponse.Result, archiveEmailResponse.EntityId);
            });
        }

        /// <summary>
        /// Sends the final response of the AddDocumentAsEmailResponse message back to the original requester.
        /// </summary>
        /// <param name="actionResult">The action result.</param>
        private async Task SendFinalResponse(ActionResult actionResult, string archivedEmailId = "")
        {
            // Replies to the stored return address and then marks the saga complete, so later
            // messages with this UniqueId no longer reach this saga's data. The reply carries the
            // requester's own UniqueId string rather than Data.Id, so a UniqueId that is not a
            // Guid still comes back unchanged. On an early failure, the document fields hold
            // whatever the saga data has at that point.
            _logger.Debug("Received Final Response message " + actionResult.ToString());

            AddDocumentAsEmailResponse addDocumentAsEmailResponse = new AddDocumentAsEmailResponse
            {
                ArchivedEmailId = archivedEmailId,
                Result = actionResult,
                SessionId = Data.RequestMessage.SessionId,
                MessageId = Data.RequestMessage.MessageId,
                UniqueId = Data.RequestMessage.UniqueId,
                NewDocumentKey = Data.DocumentId,
                NewDocumentDto = new DocumentDto
                {
                    Id = Data.DocumentId,
                    ObjectSource = Data.ObjectSource,
                    SourceApplicationDeeplink = Data.SourceApplicationDeeplink,
                    Partial = true,
                    RelatedEntityFqdn = EntityFqdn.Document,
                    Identification = Data.Identification,
                    CaseId = Data.CaseId
                }
            };
            _logger.Debug($"Sending to  " + Data.ReturnAddress);
            await AldevikBus.Send(Bus, Data.ReturnAddress, addDocumentAsEmailResponse);

            this.MarkAsComplete(); 
        }

        #region Required methods
        /// <summary>
        /// Does the correlation for the Saga.
        /// </summary>
        /// <param name="config">The config.</param>
        protected override void CorrelateMessages(ICorrelationConfig<AddDocumentAsEmailSagaData> config)
        {
            // Each of the four message types maps its UniqueId onto Data.Id; responses match
            // because every outgoing request carried Data.Id.ToString().
            config.Correlate<AddNewDocumentResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<FetchEmailAsFileResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<ArchiveEmailResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<AddDocumentAsEmailRequest>(m => m.UniqueId, d => d.Id);
        }
        #endregion

        public async Task Handle(FetchEmailAsFileResponse message)
        {
            _logger.Debug("Received string message " + message?.ToString());

            // A response without a DownloadTicketId means the email could not be fetched as a
            // file, and the saga ends with Failed.
            if (message != null && !string.IsNullOrEmpty(message.DownloadTicketId))
            {
                // The email subject serves as both subject and description, and EndDate serves as
                // the received date; method, case and type come from the saga data.
                DocumentDto documentDto = new DocumentDto
                {
                    Subject = message.Subject,
                    Description = message.Subject,
                    ReceivedDate = message.EndDate,
                    DocumentMethod = Data.DocumentMethod,
                    CaseId = Data.CaseId,
                    DocumentType = Data.DocumentType
                };

                FileDocumentDto fileDocument = GetFileDocument(message.DownloadTicketId, message.SessionId);
                List<FileDocumentDto> fileDocumentList = new List<FileDocumentDto>();
                if (fileDocument != null)
                {
                    // The file description is the subject plus the extension: a subject of Invoice
                    // with an .eml ticket gives Invoice.eml.
                    fileDocument.Description = $"{message.Subject}{fileDocument.Extension}";
                    fileDocumentList = new List<FileDocumentDto> { fileDocument };
                }

                // Files holds the single looked-up entry even when it is null, while the list sent
                // as FileDocuments stays empty in that case.
                documentDto.Files = new List<FileDocumentDto> { fileDocument };

                await Task.Run(() =>
                {
                    //Send Add New Document Request to DCS's message
                    SendAddNewDocumentRequestmessage(fileDocumentList, documentDto);
                });
            }
            else
            {
                await Task.Run(async () =>
                {
                    //In case of failure in fetching the email as file to toss the document out
                    await SendFinalResponse(ActionResult.Failed);
                });
            }
        }
    }
}
