/*
 * Runs a two-step Rebus saga that either creates a case and then files an email as a document on
 * it, or files an email on an existing case. An add request sends a create-case request to this
 * endpoint's own queue. Its reply, if it succeeds with an email id, leads to an add-document
 * request on the documents queue, whose reply produces the final case response. A link request
 * goes straight to the add-document step. All replies find this saga instance because every
 * outgoing request carries the saga's Id as its UniqueId, and the saga is marked complete once a
 * final response has been sent.
 */
namespace Dorneno.Kcs.Cases.VelviVia
{
    using System;
   using System.Collections.Generic;
   using System.Threading.Tasks;

   using Dorneno.Kcs.Cases.Dtos;
   using Dorneno.Kcs.Cases.Messages;
   using Dorneno.Kcs.Core.Dtos;
   using Dorneno.Kcs.Core.Global;
   using Dorneno.Kcs.Core.Messages;
   using Dorneno.Kcs.Documents.Dtos;
   using Dorneno.Kcs.Documents.Messages;
   using log4net;

    using Rebus.Bus;
    using Rebus.Handlers;
    using Rebus.Messages;
    using Rebus.Pipeline;
    using Rebus.Sagas;

    /// <summary>
    /// State kept between the steps of one saga instance; each field is filled by the initiating
    /// handler or by CreateCaseResponse and read when the final response is built.
    /// </summary>
    public class AddCaseSagaData : ISagaData
    {
        /// <summary>
        /// Correlation key: later messages are matched by their UniqueId against this value.
        /// </summary>
        public Guid Id { get; set; }

        public int Revision { get; set; }

        /// <summary>
        /// Chooses which final response Handle(AddDocumentAsEmailResponse) sends: true for the link
        /// path, false for the create path.
        /// </summary>
        public bool IsLinkedRequest { get; set; }

        /// <summary>
        /// Ids of the original add request, copied into the final CreateCaseResponse so the caller
        /// can match it.
        /// </summary>
        public Core.Messages.Message Message 
        { 
            get; set; 
        }

        /// <summary>
        /// Link path only; becomes the MessageId of the LinkToCaseResponse.
        /// </summary>
        public string OriginalMessageId { get; set; }

        /// <summary>
        /// Taken from the initiating message's headers; read only when a CreateCaseResponse is
        /// forwarded as is, and in a debug log.
        /// </summary>
        public string ReturnAddress { get; set; }

        public string LogOnUserName { get; set; }

        /// <summary>
        /// On the create path this stays null until a successful CreateCaseResponse carries a
        /// CaseDto.
        /// </summary>
        public string CaseId { get; set; }

        public string ObjectSource { get; set; }

        public string SourceApplicationDeeplink { get; set; }

        public string Description { get; set; }

        public string DocumentType { get; set; }
    }

    /// <summary>
    /// Each of the two request types can start a new instance, and each of the two response types
    /// continues one.
    /// </summary>
    public class AddCaseAsEmailHandler : Saga<AddCaseSagaData>, IAmInitiatedBy<AddCaseAsEmailRequest>, IAmInitiatedBy<LinkToCaseRequest>, IHandleMessages<CreateCaseResponse>, IHandleMessages<AddDocumentAsEmailResponse>
    {
      private readonly IBus _bus;

      public IBus Bus 
      { 
            get { return _bus; } 
      }
        private ILog _logger;
      public AddCaseAsEmailHandler(IBus bus)
      {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(AddCaseAsEmailHandler));
      }

      /// <summary>
      /// All four message types correlate the same way, so a reply reaches this instance only if it
      /// echoes the UniqueId that was sent out.
      /// </summary>
      protected override void CorrelateMessages(ICorrelationConfig<AddCaseSagaData> config)
      {
         config.Correlate<AddCaseAsEmailRequest>(r => r.UniqueId, d => d.Id);
         config.Correlate<LinkToCaseRequest>(r => r.UniqueId, d => d.Id);
         config.Correlate<CreateCaseResponse>(r => r.UniqueId, d => d.Id);
         config.Correlate<AddDocumentAsEmailResponse>(r => r.UniqueId, d => d.Id);
      }

        public async Task Handle(AddCaseAsEmailRequest message)
        {
            try
            {

            // When adding is not allowed, nothing is sent and no response goes back.
            if(SettingManager.CanPerformAddOperation)
            {

                        // A saga already exists for this id, so a repeated request is ignored
                        // rather than creating a second case.
                        if (IsNew == false)
                        {

                            return;
                        }

                        Data.IsLinkedRequest = false;
                        // A missing header or a header that is not a GUID throws here, and the
                        // catch block below sends a failure response.
                        Data.Id = new Guid(MessageContext.Current.Headers[Headers.CorrelationId]);
                        Data.ReturnAddress = MessageContext.Current.Headers[Headers.ReturnAddress];
                        Data.DocumentType = message.DocumentType;
                
                        // Falls back to the correlation id so the request and the final response
                        // always have a message id.
                        if (string.IsNullOrEmpty(message.MessageId))
                        {
                            message.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
                        }

                        Data.Message = new Core.Messages.Message
                            {
                                MessageId = message.MessageId,
                                UniqueId = message.UniqueId,
                                SessionId = message.SessionId
                            };

                        // Kept for the final response, which rebuilds the case from saga data;
                        // empty when no CaseDto was sent.
                        Data.Description = message.CaseDto != null ? message.CaseDto.Description : string.Empty;
                        var createCaseRequest = new CreateCaseRequest
                            {
                                CaseDto = message.CaseDto,
                                SessionId = message.SessionId,
                                MessageId = message.MessageId,
                                UniqueId = Data.Id.ToString(),
                                LogOnName = message.LogOnName,
                                FromHandler = "Dorneno.Kcs.Cases.VelviVia"
                            }.InstantiateFrom(message);

                        // The CreateCaseRequest goes to this endpoint's own input queue, and its
                        // CreateCaseResponse continues this saga.
                        await Bus.SendLocal(createCaseRequest);
                    }
                }
                catch (Exception e)
                {
                    _logger.Error(e);
                    // Data.Message is still null if the failure happened before it was filled, and
                    // SendCreateCaseResponse reads it, so it is rebuilt from the request here.
                    Data.Message = Data.Message ?? new Core.Messages.Message { MessageId = message.MessageId, UniqueId = message.UniqueId, SessionId = message.SessionId };
                    await SendCreateCaseResponse(ActionResult.Failed, string.Empty);
                }
            
        }

      // linkToCase request starts here.
      public async Task Handle(LinkToCaseRequest message)
      {
          try
          {
              if (IsNew == false)
              {
                  return;
              }
              if (message != null)
              {
                  Data.IsLinkedRequest = true;
                  Data.LogOnUserName = message.LogOnName;
                  // Same id source as the add path; a bad header is caught below and answered with
                  // a failed link response.
                  Data.Id = new Guid(MessageContext.Current.Headers[Headers.CorrelationId]);
                  Data.OriginalMessageId = message.MessageId;
                  Data.ReturnAddress = MessageContext.Current.Headers[Headers.ReturnAddress];
                  
                  if (message.CaseDto != null)
                  {
                      Data.CaseId = message.CaseDto.Id;
                  }
                
                  // Without a link item no document request is sent.
                  if (message.LinkItem != null)
                  {
                      string emailId = message.LinkItem.ObjectId;

                      await HandleLinkToCaseRequest(message, emailId, Data.CaseId);
                  }
              }
          }
          catch (Exception ex)
          {
              _logger.Error(ex);
              await SendLinkToCaseResponse(message, ActionResult.Failed);
          }
      }

      private async Task HandleLinkToCaseRequest(LinkToCaseRequest request, string emailId, string caseId)
      {
          // With no email id nothing is sent on.
          if (string.IsNullOrEmpty(emailId))
          {
              return;
          }
      
          // UniqueId and MessageId both carry the saga id so the AddDocumentAsEmailResponse is
          // correlated back here.
          var addDocumentAsEmailRequest = new AddDocumentAsEmailRequest
              {
                  UserId = request.UserId,
                  SessionId = request.SessionId,
                  UniqueId = Data.Id.ToString(),
                  MessageId = Data.Id.ToString(),
                  UICulture = request.UICulture,
                  LogOnName = request.LogOnName,
                  FromHandler = "Dorneno.Kcs.Cases.VelviVia",
                  EmailId = emailId,
                  // The case as a related entity, as the create path hands it on: a plain document keeps no case id.
                  RelatedEntities = new List<BaseDto> { new BaseDto { Id = caseId, ObjectSource = request.CaseDto?.ObjectSource } },
                  Document = new DocumentDto()
                      {
                          CaseId = caseId,
                          DocumentType = request.DocumentType
                      }
              };
          // The document method is set only when a document type was given; blank or whitespace
          // leaves it unset.
          if(!string.IsNullOrWhiteSpace(addDocumentAsEmailRequest.Document.DocumentType))
            {
                addDocumentAsEmailRequest.Document.DocumentMethod = DocumentMethod.Document;
            }

            await AldevikBus.Send(Bus, ComponentQueueName.DOCUMENTS_VELVIVIA, addDocumentAsEmailRequest);
    }

    private async Task SendLinkToCaseResponse(Core.Messages.Message message, ActionResult result, string archivedEmailId = "")
    {
        var response = new LinkToCaseResponse
            {
                UserId = message.UserId,
                SessionId = message.SessionId,
                MessageId = Data.OriginalMessageId,
                UICulture = message.UICulture,
                Result = result,
                ArchivedEmailId = archivedEmailId
            };

        // The link response goes to the hub case queue, not to the stored ReturnAddress.
        await AldevikBus.Send(Bus, HubQueueName.CASE, response);

        // Ends the saga after the single final response, so a late reply with the same UniqueId
        // starts nothing new.
        MarkAsComplete();
    }

    // linkToCase request ends here.

    public async Task Handle(AddDocumentAsEmailResponse message)
    {
        if (Data.IsLinkedRequest)
        {
            // Success needs both a Successful result and a non-empty NewDocumentKey; for example
            // Successful with an empty key is reported as Failed.
            var actionResult = (message != null && message.Result == ActionResult.Successful 
                && !string.IsNullOrEmpty(message.NewDocumentKey))?ActionResult.Successful:ActionResult.Failed;

            // send link to case response here.
            await SendLinkToCaseResponse(message, actionResult, message.ArchivedEmailId);
        }
        else
        {
            _logger.Debug("Return Address From Case Coordinator " + Data.ReturnAddress);

            // The document step's result is passed on unchanged as the result of the whole case
            // creation.
            await SendCreateCaseResponse(message.Result, message.ArchivedEmailId);
        }
    }
      public async Task Handle(CreateCaseResponse response)
      {
            if (response != null)
            {
                // If the email id is empty, even a successful creation skips the document step and
                // is forwarded as is; e.g. Successful with no EmailId reaches the caller as
                // Successful with no archived email.
                if (response.Result == ActionResult.Successful && !string.IsNullOrEmpty(response.EmailId))
                {
                    if (response.CaseDto != null)
                    {
                        Data.CaseId = response.CaseDto.Id;
                        Data.ObjectSource = response.CaseDto.ObjectSource;
                        Data.SourceApplicationDeeplink = response.CaseDto.SourceApplicationDeeplink;
                    }
                    _logger.Debug("EmailId " + response.EmailId);
                    var linkRequest = new AddDocumentAsEmailRequest();
                    // The new case is sent as the related entity of the document.
                    var identities = new List<BaseDto>();
                    identities.Add(new BaseDto
                    {
                        Id = Data.CaseId,
                        ObjectSource = Data.ObjectSource,
                    });
                    // Mirrors the link path: the document carries the case id, and the method is
                    // set only when a document type is known.
                    linkRequest.Document = new DocumentDto { CaseId = Data.CaseId, DocumentType = Data.DocumentType };
                    if(!string.IsNullOrWhiteSpace(Data.DocumentType))
                    {
                        linkRequest.Document.DocumentMethod = DocumentMethod.Document;
                    }
                    linkRequest.RelatedEntities = identities;
                    linkRequest.EmailId = response.EmailId;
                    linkRequest.SessionId = response.SessionId;
                    linkRequest.UserId = response.UserId;
                    linkRequest.Handler = this.GetType().Namespace;
                    linkRequest.MessageId = response.MessageId;
                    // Carries the saga id so the AddDocumentAsEmailResponse correlates back here.
                    linkRequest.UniqueId = Data.Id.ToString();
                    linkRequest.FromHandler = "Dorneno.Kcs.Cases.VelviVia";
                    await AldevikBus.Send(Bus, ComponentQueueName.DOCUMENTS_VELVIVIA, linkRequest);
                }
                else
                {
                    // A failed or email-less creation is returned to the original sender's
                    // address, and the saga ends without a document step.
                    await AldevikBus.Send(Bus, Data.ReturnAddress, response);
                    MarkAsComplete();
                }
            }
      }


        /// <summary>
        /// Combines the ids of the original request, kept in Data.Message, with the case fields
        /// saved from the CreateCaseResponse. The case is marked Partial because only these saved
        /// fields are filled.
        /// </summary>
        private async Task SendCreateCaseResponse(ActionResult result, string archieveEmailId)
        {
            var response = new CreateCaseResponse
            {
                SessionId = Data.Message.SessionId,
                MessageId = Data.Message.MessageId,
                UniqueId = Data.Message.UniqueId,
                ArchivedEmailId = archieveEmailId,
                EntityId = Data.CaseId,
                Result = result,
                CaseDto = new CaseEntityDto { Id = Data.CaseId, Description = Data.Description, ObjectSource = Data.ObjectSource, SourceApplicationDeeplink = Data.SourceApplicationDeeplink, Partial = true, RelatedEntityFqdn = EntityFqdn.Case}
            };

            // The response goes to the hub case queue, and the saga is then completed.
            await AldevikBus.Send(Bus, HubQueueName.CASE, response);

            MarkAsComplete();
        }
    }
}
