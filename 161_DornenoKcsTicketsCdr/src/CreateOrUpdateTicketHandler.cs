/*
 * Handles a ticket create-or-update request from a Rebus bus by saving the ticket, its child
 * collections and its history, sending notification email and then replying to the ticket hub
 * queue. The ticket row is saved first with its child collections cleared. Related entities,
 * handlers, field data and third parties are then saved against the resulting ticket id, all
 * through one CDR persistence manager. An update is answered at once. A new ticket first sends
 * document-processing and email-archiving requests for its linked items, and a linked email moves
 * the reply to the ArchiveEmailResponse handler, which updates the stored email reference before
 * replying.
 */
using log4net;
using NHibernate;

namespace Dorneno.Kcs.Tickets.Cdr
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using System.Threading.Tasks;

  using Dorneno.Kcs.Core.Dtos;
  using Dorneno.Kcs.Core.Entities;
  using Dorneno.Kcs.Core.Exceptions;
  using Dorneno.Kcs.Core.Global;
  using Dorneno.Kcs.Core.Interfaces.Repository;
  using Dorneno.Kcs.Core.Messages;
  using Dorneno.Kcs.Core.Repository;
  using Dorneno.Kcs.Documents.Dtos;
  using Dorneno.Kcs.Documents.Messages;
  using Dorneno.Kcs.Email.Dtos;
  using Dorneno.Kcs.Email.Messages;
  using Dorneno.Kcs.Tickets.Dtos;
  using Dorneno.Kcs.Tickets.Entities;
  using Dorneno.Kcs.Tickets.Messages;

  using Rebus.Bus;
  using Rebus.Handlers;
  using Rebus.Pipeline;

  /// <summary>
  /// The ArchiveEmailResponse handler finishes work started here when FromRequest equals this
  /// type's full name, and answers any other FromRequest value as a link-entity request.
  /// </summary>
  public class CreateOrUpdateTicketHandler : IHandleMessages<CreateOrUpdateTicketRequest>,
                                             IHandleMessages<ArchiveEmailResponse>
  {
    /// <summary>
    /// Set once by the constructor; every outgoing request and response is sent through this bus.
    /// </summary>
    private IBus _bus;

    public IBus Bus
    {
      get
      {
        return this._bus;
      }
    }

    private readonly ILog _logger = LogManager.GetLogger(typeof(CreateOrUpdateTicketHandler));

    //===================================================================
    public CreateOrUpdateTicketHandler(IBus bus)
    {
      this._bus = bus;
    }

    /// <summary>
    /// Handle the request to create or update a ticket
    /// </summary>
    /// <param name="requestMessage"></param>
    //-------------------------------------------------------------------
    public async Task Handle(CreateOrUpdateTicketRequest requestMessage)
    {
      try
      {
        // A null Ticket throws here and reaches the catch block, so the caller gets an Error
        // response rather than no reply.
        this._logger.DebugFormat("Handling CreateOrUpdateTicketRequest for ticket '{0}'", requestMessage.Ticket.Id);

        // Get previous saved version
        Ticket previousSavedVersion = Common.GetTicket(requestMessage.Ticket.Id);

        // If we found previous saved version, set it's CreateBy to the new value
        if (previousSavedVersion != null)
        {
          this._logger.DebugFormat("Loaded previous version with {0} fields and {1} handlers", previousSavedVersion.FieldDataList.Count, previousSavedVersion.HandlerList.Count);
          // The stored creator is written into the request DTO before FromDto runs, so an update
          // keeps the original CreatedBy and only a new ticket takes the requesting UserId.
          requestMessage.Ticket.CreatedBy = previousSavedVersion.CreatedBy;
        }
        else
        { 
          // Otherwise, set it to the current user id (new ticket)
          requestMessage.Ticket.CreatedBy = requestMessage.UserId;
        }

        // transform into CDR Ticket 
        Ticket ticket = Ticket.FromDto(requestMessage.Ticket);

        // Execute RSD logic, like set DueDate
        Ticket.ApplyBusinessLogic(ticket, previousSavedVersion, HandlerSettings.TicketsConfigurationDto);

        // The outer manager only supplies the CDR manager; both are disposed when the block ends,
        // including when an exception leaves it.
        using (PersistenceManager persistenceManager = new PersistenceManager())
        {
          using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
          {
            // save
            ticket.HandlerList = null;
            // Clearing these properties on the entity makes Save write only the ticket row; the
            // DTO's own lists are untouched, and the steps below read the children from
            // requestMessage.Ticket.
            ticket.RelatedEntityList = null;
            ticket.FieldDataList = null;
            ticket.ThirdParties = null;
            cdrPersistenceManager.Save(ticket);
            TicketDto ticketDto = Ticket.ToDto(ticket);

            // The session is closed before the child collections are saved against ticket.Id.
            cdrPersistenceManager.CloseSession();
            this._logger.DebugFormat("Saved ticket '{0}'", ticket.Id);

            // After saving the ticket! Save related entities
            if (requestMessage.Ticket.RelatedEntityList != null && requestMessage.Ticket.RelatedEntityList.Any())
            {
              // Duplicates are removed only when more than one email is linked, and grouping by
              // EntityId then keeps the first item per id across all types. Example: {Email e1,
              // Email e1, Document d1} has two emails and becomes {Email e1, Document d1}, while
              // {Email e1, Document d1, Document d1} is left as it is.
              if (requestMessage.Ticket.RelatedEntityList
                                .Where(x => x.EntityType == EntityFqdn.Email)
                                .Count() > 1)
              {
                requestMessage.Ticket.RelatedEntityList = requestMessage.Ticket.RelatedEntityList
                                                         .GroupBy(t => t.EntityId)
                                                         .Select(grp => grp.First()).ToList();
              }
            }
            // SaveRelatedEntities, SaveTicketHandlers and SaveTicketFieldData each return without
            // saving when given a null or empty set.
            this.SaveRelatedEntities(ticket.Id, RelatedEntity.FromDto(requestMessage.Ticket.RelatedEntityList), cdrPersistenceManager);

            // save the handlers too
            this.SaveTicketHandlers(ticket.Id, TicketHandler.FromDto(requestMessage.Ticket.HandlerList), cdrPersistenceManager);

            // save the fields data too
            this.SaveTicketFieldData(ticket.Id, TicketFieldData.FromDto(requestMessage.Ticket.FieldDataList), cdrPersistenceManager);

            // save the ThirdParties data
            ticket.ThirdParties = this.SaveThirdPartiesData(ticket.Id, previousSavedVersion, TicketThirdParty.FromDto(requestMessage.Ticket.ThirdParties), cdrPersistenceManager);


            // save the ticket history
            await Common.SaveTicketHistory(Common.GetTicket(ticket.Id), previousSavedVersion, requestMessage, this._bus);

            // This DTO is built after SaveThirdPartiesData assigned ThirdParties back to the
            // entity, so it carries the saved third parties; it replaces the ticketDto taken right
            // after the first Save.
            TicketDto updatedTicketDto = Ticket.ToDto(ticket);
            Common.UpdateTicketInformation(updatedTicketDto,true);
            ticketDto = updatedTicketDto;

            // The namespace of this handler is recorded as the object source and copied to the
            // request DTO below.
            ticketDto.ObjectSource = this.GetType().Namespace;
            // Saved values are copied back into the request DTO because the email helper and
            // ProcessLinkedItems work from requestMessage.Ticket, and ProcessLinkedItems passes
            // its Id on as the archive request's ExternalId.
            requestMessage.Ticket.Number = ticketDto.Number;
            requestMessage.Ticket.Id = ticketDto.Id;
            requestMessage.Ticket.DueDate = ticketDto.DueDate;
            requestMessage.Ticket.CreatedDate = ticketDto.CreatedDate;
            requestMessage.Ticket.CreatedByText = SendEmailHelper.GetEmployeeNameById(ticketDto.CreatedBy);
            requestMessage.Ticket.CurrentHandlerTextList = SendEmailHelper.GetCurrentHandlerListText(requestMessage.Ticket.HandlerList);
            requestMessage.Ticket.ObjectSource = ticketDto.ObjectSource;
            // The final argument is true for an update and false for a new ticket.
            await SendEmailHelper.SendTicketHandlerNotificationEmail(requestMessage.Ticket, requestMessage, this._bus, previousSavedVersion != null);
            // Linked documents and emails are processed only for a new ticket, and in that case
            // the reply comes from ProcessLinkedItems or later from the ArchiveEmailResponse
            // handler.
            if (previousSavedVersion == null)
            {
              await this.ProcessLinkedItems(requestMessage);
            }
            else
            {
              await this.SendCreateOrUpdateTicketResponse(ticketDto, ActionResult.OK, string.Empty,
                                                          requestMessage.SessionId, requestMessage.UniqueId);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The error reply carries a null ticket and an empty entity id;
        // SendCreateOrUpdateTicketResponse handles the null through its null-conditional logging
        // and its sync check.
        this._logger.Error(ex);
        await this.SendCreateOrUpdateTicketResponse(null, ActionResult.Error, string.Empty, requestMessage.SessionId, requestMessage.UniqueId);
      }
    }

    /// <summary>
    /// Send a response to UI attaches the newly saved ticket
    /// </summary>
    /// <param name="ticketDto"></param>
    //-------------------------------------------------------------------
    private async Task SendCreateOrUpdateTicketResponse(TicketDto ticketDto,
                                                        ActionResult result,
                                                        string entitytId,
                                                        string sessionId,
                                                        string uniqueId)
    {
      // MessageId is read from the current message context's correlation-id header, so this method
      // needs an active Rebus message context.
      CreateOrUpdateTicketResponse ticketResponse = new CreateOrUpdateTicketResponse
                                                    {
                                                      Handler = this.GetType().FullName,
                                                      MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                                                      Result = result,
                                                      Ticket = ticketDto,
                                                      EntityId = entitytId,
                                                      SessionId = sessionId,
                                                      UniqueId = uniqueId
                                                    };

      this._logger.DebugFormat(
        "Sending SendCreateOrUpdateTicketResponse: result={0} ticketnumber: {1} ticketId: {2}",
        result,
        ticketDto?.Number,
        ticketDto?.Id);

      // The reply is sent first; sync to the external system runs only when sync is enabled, the
      // result is OK and a ticket DTO is present, so an Error reply never syncs.
      await AldevikBus.Send(this.Bus, HubQueueName.TICKET, ticketResponse);
      if(HandlerSettings.TicketSyncConfiguration.EnableSync && result == ActionResult.OK 
        && ticketDto != null)
      {
        this._logger.Debug("AddOrUpdate: Synchronizing data with external system");
        using (TicketSyncManager syncManager = new TicketSyncManager())
        {
          
          syncManager.AddOrUpdateTicketAsCase(ticketDto);
        }
      }
    }
    /// <summary>
    /// The previous version's third parties are deleted and the current set is inserted as new
    /// rows, with each Id nulled so that Save creates a record. The same set is returned for the
    /// caller to assign to the ticket.
    /// </summary>
    private HashSet<TicketThirdParty> SaveThirdPartiesData(string ticketId, Ticket previousVersionTicket, HashSet<TicketThirdParty> currentVersionThirdParties, IPersistenceManager persistenceManager)
    {
      // Deletion uses its own persistence manager rather than the one passed in, and does nothing
      // for a new ticket.
      this.DeleteExistingThirdParty(previousVersionTicket);
      if (currentVersionThirdParties != null && currentVersionThirdParties.Any())
      {
        foreach (var item in currentVersionThirdParties)
        {
          var contacts = item.Contacts;
          // Contacts are detached so the parent row is saved alone. Each contact is then given
          // item.Id, read after Save, as its TicketThirdPartyId.
          item.Contacts = null;
          item.Id = null;
          item.TicketId = ticketId;
          persistenceManager.Save(item);

          if (contacts != null && contacts.Any())
          {
            foreach (var contact in contacts)
            {
              contact.Id = null;
              contact.TicketThirdPartyId = item.Id;
              persistenceManager.Save(contact);
            }

          }

        }
      }
      this._logger.Debug("Saved third parties");
      return currentVersionThirdParties;
    }
    /// <summary>
    /// Deletes each contact before its parent third-party row.
    /// </summary>
    private void DeleteExistingThirdParty(Ticket previousVersionTicket)
    {
      using (PersistenceManager persistenceManager = new PersistenceManager())
      {
        using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
        {
          if (previousVersionTicket != null && previousVersionTicket.ThirdParties.Any())
          {

            foreach (var item in previousVersionTicket.ThirdParties)
            {
              if (item.Contacts.Any())
              {
                foreach (var contact in item.Contacts)
                {
                  cdrPersistenceManager.Delete(contact);
                }
              }
              // The collection is detached before the parent is deleted, because its contacts were
              // already removed one by one above.
              item.Contacts = null;
              cdrPersistenceManager.Delete(item);
            }
          }
        }
      }
    }

    /// <summary>
    /// Save the ticket handlers
    /// </summary>
    /// <param name="ticketId"></param>
    /// <param name="ticketHandlerList"></param>
    /// <param name="persistenceManager"></param>
    //-------------------------------------------------------------------
    private void SaveTicketHandlers(string ticketId, HashSet<TicketHandler> ticketHandlerList, IPersistenceManager persistenceManager)
    {
      // An empty or null handler list returns early, so the bulk deactivation below does not run
      // and the stored handlers keep their current IsActive values.
      if (ticketHandlerList == null || ticketHandlerList.Count == 0)
      {
        return;
      }

      // The session is closed before the handlers are saved and before the bulk update.
      persistenceManager.CloseSession();

      foreach (var ticketHandler in ticketHandlerList)
      {
        ticketHandler.TicketId = ticketId;
        // Every handler in the request is saved as active with the current local time as
        // CreatedOn.
        ticketHandler.CreatedOn = DateTime.Now;
        ticketHandler.IsActive = true;
        persistenceManager.Save(ticketHandler);
      }

      // This HQL bulk update deactivates every handler of this ticket whose Id is not in the saved
      // set. Example: stored h1, h2, h3 and requested h2, h4 leave h2 and h4 active and set h1 and
      // h3 inactive.
      IQuery query = persistenceManager.Session.CreateQuery(
        @"update Dorneno.Kcs.Tickets.Entities.TicketHandler set IsActive = :IsActive where TicketId=:TicketId and Id not in (:TicketHandlerIds)");
      query.SetParameter("IsActive", false);
      query.SetParameter("TicketId", ticketId);
      // The ids are collected after the saves, so they include any ids that Save assigned.
      var list = ticketHandlerList.Select(h => h.Id).ToList();
      query.SetParameterList("TicketHandlerIds", list);
      query.SetTimeout(-1);
      query.ExecuteUpdate();

      this._logger.Debug("Saved ticket handler(s)");
    }

    //-------------------------------------------------------------------
    private void SaveRelatedEntities(string ticketId, HashSet<RelatedEntity> relatedEntityList, IPersistenceManager persistenceManager)
    {
      if (relatedEntityList == null || relatedEntityList.Count == 0)
      {
        return;
      }

      foreach (var relatedEntity in relatedEntityList)
      {
        // Each related entity is linked to the saved ticket id before it is saved.
        this._logger.DebugFormat("SaveRelatedEntities: Ticket id: {0} Entity Id: {1}", ticketId, relatedEntity.EntityId);
        relatedEntity.TicketId = ticketId;
        relatedEntity.EntityId = relatedEntity.EntityId;
        persistenceManager.Save(relatedEntity);
      }
      this._logger.Debug("Saved ticket related entities");
    }

    /// <summary>
    /// Save the ticket field data
    /// </summary>
    /// <param name="ticketId"></param>
    /// <param name="ticketFieldDataList"></param>
    /// <param name="persistenceManager"></param>
    //-------------------------------------------------------------------
    private void SaveTicketFieldData(string ticketId, HashSet<TicketFieldData> ticketFieldDataList, IPersistenceManager persistenceManager)
    {
      if (ticketFieldDataList == null || ticketFieldDataList.Count == 0)
      {
        return;
      }

      foreach (var ticketFieldData in ticketFieldDataList)
      {
        // Each field-data row is linked to the saved ticket id before it is saved.
        ticketFieldData.TicketId = ticketId;
        persistenceManager.Save(ticketFieldData);
      }

      this._logger.Debug("Saved ticket field data");
    }

    /// <summary>
    /// Process the documents and e-mails linked to a new ticket
    /// </summary>
    /// <param name="requestMessage"></param>
    //-------------------------------------------------------------------
    private async Task ProcessLinkedItems(CreateOrUpdateTicketRequest requestMessage)
    {
      try
      {
        // Stays true unless at least one email is linked, since each email's reply is sent by the
        // ArchiveEmailResponse handler.
        bool sendResponse = true;
        if (requestMessage.Ticket.RelatedEntityList != null && requestMessage.Ticket.RelatedEntityList.Any())
        {
          foreach (RelatedEntityDto relatedEntity in requestMessage.Ticket.RelatedEntityList)
          {
            // A document gets a process request and does not hold back the reply. Each email gets
            // its own archive request, so two linked emails lead to two ArchiveEmailResponse
            // messages and two ticket replies.
            if (relatedEntity.EntityType == EntityFqdn.DOCUMENT)
            {
              await this.SendProcessDocumentRequest(relatedEntity.EntityId, relatedEntity.ObjectSource, requestMessage);
            }
            else if (relatedEntity.EntityType == EntityFqdn.Email)
            {
              await this.SendArchiveEmailRequest(relatedEntity.EntityId, requestMessage.Ticket.Id, requestMessage);
              sendResponse = false;
            }
          }
        }
        if (sendResponse)
        {
          // The reply carries requestMessage.Ticket, which was filled with the saved number, id,
          // dates and creator above.
          await this.SendCreateOrUpdateTicketResponse(requestMessage.Ticket, ActionResult.OK, string.Empty, requestMessage.SessionId, requestMessage.UniqueId);
        }
      }
      catch (Exception ex)
      {
        // Exceptions here are only logged; no Error response is sent from this method.
        this._logger.Error(ex);
      }
    }
    private void AddEmailAsDocumentToCase(int ticketNumber, string archiveFile)
    {
      // Sync runs only when it is enabled, the ticket number is positive and an archive file is
      // named; the link path passes 0 when no ticket was found, which skips it.
      if (HandlerSettings.TicketSyncConfiguration.EnableSync && ticketNumber > 0 && !string.IsNullOrEmpty(archiveFile))
      {
        this._logger.DebugFormat("AddEmailAsDocumentToCase Link-Email: Synchronizing data with external system ticketNumber: {0} ArchiveFile: {1}", ticketNumber, archiveFile);
        using (TicketSyncManager syncManager = new TicketSyncManager())
        {
          syncManager.LinkEmailAsDocumentToCase(ticketNumber, archiveFile);
        }
      }
    }

    private async Task SendLinkEntityResponse(Kcs.Core.Messages.ActionResult result, ArchiveEmailResponse archiveEmailResponse)
    {
      this._logger.DebugFormat("Handle SendLinkEntityResponse, Result: {0} ArchivedId: {1} EmailId: {2} TicketId: {3} UniqueId: {4}",
        archiveEmailResponse.Result, archiveEmailResponse.EntityId,
        archiveEmailResponse.OriginalEntityId, archiveEmailResponse.ExternalId, archiveEmailResponse.UniqueId);
      // Message, session and unique ids come from the archive response, so the reply matches the
      // original link request.
      LinkEntityResponse response = new LinkEntityResponse
      {
        Result = result,
        MessageId = archiveEmailResponse.MessageId,
        FromHandler = "Dorneno.Kcs.Tickets.Cdr",
        EntityId = archiveEmailResponse.EntityId,
        SessionId = archiveEmailResponse.SessionId,
        UniqueId = archiveEmailResponse.UniqueId
      };
      this._logger.Debug("Sending LinkEntityResponse");
      await AldevikBus.Send(this.Bus, HubQueueName.TICKET, response);
    }
    private async Task SendProcessDocumentRequest(string relatedObjectId, string relatedObjectSource, Message message)
    {
      this._logger.Debug(">> SendProcessDocumentRequest");

      // Only the document Id and ObjectSource are set on the DTO; the user, message, session and
      // unique ids come from the triggering request.
      ProcessDocumentRequest docNotificationMessage = new ProcessDocumentRequest
                                                      {
                                                        DocumentDto = new DocumentDto { Id = relatedObjectId, ObjectSource = relatedObjectSource },
                                                        UserId = message.UserId,
                                                        MessageId = message.MessageId,
                                                        SessionId = message.SessionId,
                                                        UniqueId = message.UniqueId,
                                                        FromHandler = "Dorneno.Kcs.Tickets.Cdr"
                                                      };

      // Sent to the documents component queue; no reply to it is handled in this class.
      await AldevikBus.Send(this._bus, ComponentQueueName.DOCUMENTS_VELVIVIA, docNotificationMessage);

      this._logger.Debug("<< SendProcessDocumentRequest");
    }
    /// <summary>
    /// ExternalId carries the ticket id, and FromRequest set to this type's full name tells the
    /// ArchiveEmailResponse handler to answer with a ticket reply.
    /// </summary>
    private async Task SendArchiveEmailRequest(string relatedEmailId, string TicketId, Message message)
    {
      this._logger.DebugFormat(">> SendArchiveEmailRequest: EmailId: {0} Ticket id: {1}", relatedEmailId, TicketId);

      // Construct an Archive email request
      var envelopeMessage = new ArchiveEmailRequest
      {
        UserId = message.UserId,
        UniqueId = message.UniqueId,
        MessageId = message.MessageId,
        EntityId = relatedEmailId,
        SessionId = message.SessionId,
        ArchiveAsFile = true,
        FromHandler = "Dorneno.Kcs.Tickets.Cdr",
        ExternalId = TicketId,
        FromRequest = this.GetType().FullName
      };

      // send the envelop 
      await AldevikBus.Send(this._bus, ComponentQueueName.EMAIL_COORDINATOR, envelopeMessage);

      this._logger.Debug("<< SendArchiveEmailRequest");
    }
    public async Task Handle(ArchiveEmailResponse archiveEmailResponse)
    {
      this._logger.DebugFormat("Handle ArchiveEmailResponse, Result: {0} ArchivedId: {1} EmailId: {2} TicketId: {3} ArchiveFile: {4} FromRequest: {5} ",
        archiveEmailResponse.Result, archiveEmailResponse.EntityId,
        archiveEmailResponse.OriginalEntityId, archiveEmailResponse.ExternalId, archiveEmailResponse.ArchiveFile,
        archiveEmailResponse.FromRequest);

      try
      {

        using (PersistenceManager persistenceManager = new PersistenceManager())
        {
          using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
          {
            // The stored email reference is replaced only on an OK result with a non-empty
            // archived id.
            if (archiveEmailResponse.Result == Kcs.Core.Messages.ActionResult.OK
              && !string.IsNullOrEmpty(archiveEmailResponse.EntityId))
            {
              // Finds the related-entity row by the original email id and ticket id, and only the
              // first match is re-pointed. Example: email E1 archived as A9 turns the row (T, E1)
              // into (T, A9).
              IQuery relatedEntityQuery = cdrPersistenceManager.Session.CreateQuery(@"select t from Dorneno.Kcs.Tickets.Entities.RelatedEntity t where t.EntityId= :EntityId and t.TicketId =:TicketId");
              relatedEntityQuery.SetParameter("EntityId", archiveEmailResponse.OriginalEntityId);
              relatedEntityQuery.SetParameter("TicketId", archiveEmailResponse.ExternalId);
              relatedEntityQuery.SetTimeout(-1);
              List<RelatedEntity> relatedEntityList = relatedEntityQuery.List<RelatedEntity>().Distinct().ToList();

              if (relatedEntityList != null && relatedEntityList.Any())
              {
                this._logger.Debug("Updating old email reference in related entity");
                relatedEntityList[0].EntityId = archiveEmailResponse.EntityId;
                cdrPersistenceManager.Save(relatedEntityList[0]);
                this._logger.Debug("Updated old email reference in related entity");
              }
            }

            // The ticket is looked up by ExternalId whatever Result the archive reported.
            string ticketQueryText = $"select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.Id =:TicketId";
            IQuery ticketQuery = cdrPersistenceManager.Session.CreateQuery(ticketQueryText);
            ticketQuery.SetParameter("TicketId", archiveEmailResponse.ExternalId);
            ticketQuery.SetTimeout(-1);
            List<Ticket> ticketList = ticketQuery.List<Ticket>().Distinct().ToList();

            // Replies to the ticket flow when this handler sent the archive request, and otherwise
            // answers as a link request.
            if (archiveEmailResponse.FromRequest == this.GetType().FullName)
            {
              this._logger.Debug("Sending response for CreateOrUpdateTicketRequest");
              if (ticketList != null && ticketList.Any())
              {
                // An OK ticket reply is sent whenever the ticket exists, even if the archive
                // result was not OK, and the archived email is then linked to the external case.
                await this.SendCreateOrUpdateTicketResponse(Ticket.ToDto(ticketList[0]), Kcs.Core.Messages.ActionResult.OK, archiveEmailResponse.EntityId,
                                                          archiveEmailResponse.SessionId, archiveEmailResponse.UniqueId);
                this.AddEmailAsDocumentToCase(ticketList[0].Number, archiveEmailResponse.ArchiveFile);
              }
              else
              {
                // No matching ticket means an Error reply with no ticket.
                await this.SendCreateOrUpdateTicketResponse(null, Kcs.Core.Messages.ActionResult.Error, archiveEmailResponse.EntityId,
                                                          archiveEmailResponse.SessionId, archiveEmailResponse.UniqueId);
              }
            }
            else
            {
              this._logger.Debug("Sending response for LinkEntityRequest");
              if (archiveEmailResponse.Result == Kcs.Core.Messages.ActionResult.OK)
              {
                await this.SendLinkEntityResponse(Kcs.Core.Messages.ActionResult.OK, archiveEmailResponse);

                // The ticket number is 0 when no ticket was found, which AddEmailAsDocumentToCase
                // ignores.
                this.AddEmailAsDocumentToCase(ticketList.Any() ? ticketList[0].Number : 0, archiveEmailResponse.ArchiveFile);
              }
              else
              {
                await this.SendLinkEntityResponse(Kcs.Core.Messages.ActionResult.Error, archiveEmailResponse);
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Exceptions are only logged, so a failure here sends no reply to either flow.
        this._logger.Error(ex);
      }
      this._logger.Debug("<< Handle ArchiveEmailResponse");
    }
  }
}
