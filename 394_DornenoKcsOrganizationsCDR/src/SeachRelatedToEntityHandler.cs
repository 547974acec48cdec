/*
 * Answers a bus request for organizations related to another entity, and only acts when that
 * entity is a person coming from the persons CDR source. For such a person it checks view rights,
 * reads the person's organization id, loads that organization if it is not merged, hides private
 * fields and sends the result to the request's return address. Handle runs the steps in order:
 * started notification, search, completed notification. The instance flag links the two
 * notifications, so a completed notification is sent only after a started one. On any exception
 * the error is logged, a business exception message is sent back and completion is attempted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

using log4net;

using NHibernate;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using OrganizationDto = Dorneno.Kcs.Organizations.Dtos.OrganizationDto;
using SearchRelatedResponse = Dorneno.Kcs.Core.Messages.SearchRelatedResponse;
using SearchRelatedOrganizationToEntity = Dorneno.Kcs.Organizations.Messages.SearchRelatedOrganizationToEntity;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Core.Interfaces.Repository;

namespace Dorneno.Kcs.Organizations.Cdr
{
    public class SeachRelatedToEntityHandler : IHandleMessages<SearchRelatedOrganizationToEntity>
   {
        private readonly IBus _bus;

        private ILog _logger;

        /// <summary>
        /// Set when SearchStarted is sent and cleared when SearchCompleted is sent, so the catch
        /// block in Handle sends completion only if a start went out and completion has not been
        /// sent yet.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public IBus Bus
        {
            get { return _bus; }
        }

        public SeachRelatedToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SeachRelatedToEntityHandler));

        }

        public async Task Handle(SearchRelatedOrganizationToEntity message)
        {
            try
            {
                // With no related object, nothing is sent at all: no notifications, no response
                // and no error message.
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedOrganization(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // The error reply and the completion need the bus, so both are skipped when no bus
                // was injected.
                if (Bus != null)
                {
                    BusinessExceptionMessage businessMessage =
                        ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message,
                        exception);
                    await AldevikBus.Send(Bus, message.ReturnAddress, businessMessage);
                    // Sends nothing if the failure happened before the start flag was set, or
                    // after completion had already cleared it.
                    await SendSearchCompletedNotification(message);
                }
            }
        }


        /// <summary>
        /// Method to Search all Related Organization for a Person 
        /// </summary>
        private async Task SearchRelatedOrganization(SearchRelatedOrganizationToEntity message)
        {
            // Both source strings are lower-cased, so the match ignores case. A null ObjectSource
            // throws here, and Handle reports that as a business exception. Any other entity type
            // or source only gets the started and completed notifications.
            if (EntityFqdn.Person == message.SearchRelatedObject.ObjectType.ToEntityFqdn() &&
                message.SearchRelatedObject.ObjectSource.ToLowerInvariant() == "Dorneno.Kcs.Persons.Cdr".ToLowerInvariant())
            {
                // check for isAllowed
                if (!AuthorizationManager.HasRights(EntityFqdn.Organization, message.UserId, GetType().Namespace, OperationType.View))
                {
                    // Returning here sends no response, but Handle still sends the completed
                    // notification afterwards.
                    _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related organizations' without having privilege of the operation", message.UserId);
                    return;
                }

                _logger.Debug("User has rights");
                List<OrganizationDto> organizationDtoList = new List<OrganizationDto>();
                using (PersistenceManager basePersistenceManager = new PersistenceManager())
                using (IPersistenceManager persistenceManager = basePersistenceManager.CdrPersistenceManager())
                {
                    // The first query returns the person's OrganizationId values. The results are
                    // read as strings and bound to the request's ObjectId.
                    IQuery personQuery =
                        persistenceManager.Session.CreateQuery("select p.OrganizationId from Dorneno.Kcs.Persons.Entities.Person p where p.Id=:personId");
                    personQuery.SetTimeout(-1);
                    personQuery.SetParameter("personId", message.SearchRelatedObject.ObjectId);
                    // Only the first returned id is used. Any further rows are ignored, so the
                    // result holds at most one organization.
                    List<string> organizationIdList = personQuery.List<string>().ToList();
                    if (organizationIdList != null && organizationIdList.Count > 0)
                    {
                        _logger.DebugFormat("Found organization id: {0}", organizationIdList[0]);
                        IQuery organizationQuery =
                            persistenceManager.Session.CreateQuery("select o from Dorneno.Kcs.Organizations.Entities.Organization o where o.Id =:organizationId and o.IsMerged=:isMerged");
                        organizationQuery.SetTimeout(-1);
                        organizationQuery.SetParameter("organizationId", organizationIdList[0]);
                        organizationQuery.SetParameter("isMerged", false);
                        List<Organization> organizationList = organizationQuery.List<Organization>().ToList();
                        if (organizationList != null && organizationList.Count > 0)
                        {
                            OrganizationDto organizationDto = Organization.ToDto(organizationList[0]);
                            // Each DTO is stamped with this handler's namespace as its source.
                            organizationDto.ObjectSource = GetType().Namespace;
                            organizationDtoList.Add(organizationDto);
                        }
                        else
                        {
                            _logger.Debug("No organization found");
                        }
                    }
                }


                String privateFieldList = string.Empty;
                if (organizationDtoList != null && organizationDtoList.Count > 0)
                {
                    _logger.Debug("No. of organization " + organizationDtoList.Count);
                    // The private field list for the user is applied through ToPrivateDto before
                    // sending, and only when there is something to send.
                    privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, message.UserId, GetType().Namespace);
                    organizationDtoList = Organization.ToPrivateDto(organizationDtoList, privateFieldList);
                    await SendResponseMessage(organizationDtoList.ToList<BaseDto>(), message);
                }
                else
                {
                    // No response message is sent when nothing was found. The caller only receives
                    // the started and completed notifications.
                    _logger.Debug("No. of organization is 0 ");
                }

            }
        }


        /// <summary>
        /// Method to Send Response Message
        /// </summary>
        private async Task SendResponseMessage(List<BaseDto> organizationDtoList, SearchRelatedOrganizationToEntity requestMessage)
        {
            if (organizationDtoList != null && organizationDtoList.Count > 0)
            {
                // Every DTO sent from here is marked as partial.
                organizationDtoList.ForEach(organization => organization.Partial = true);
            }
            // One response message is sent for each sub-list that Split returns, using
            // HandlerSettings.ResultPerResponse.
            List<List<BaseDto>> splitList = organizationDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> dtoList in splitList)
            {
                SearchRelatedResponse searchResponseMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                searchResponseMessage.Handler = GetType().FullName;
                // MessageId is copied from the correlation id header of the incoming message. This
                // needs MessageContext.Current, which is only available while a handler is
                // processing a message.
                searchResponseMessage.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                searchResponseMessage.SessionId = requestMessage.SessionId;
                searchResponseMessage.UniqueId = requestMessage.UniqueId;
                searchResponseMessage.DtoList = dtoList;
                searchResponseMessage.UserId = requestMessage.UserId;
                searchResponseMessage.UICulture = requestMessage.UICulture;
                searchResponseMessage.ResponseEntityType = EntityFqdn.Organization;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchResponseMessage);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedOrganizationToEntity requestMessage)
        {
            SearchStarted message = new SearchStarted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Organization,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId,
            };

            // The object returned by InstantiateFrom is what gets sent, not the initializer-built
            // message.
            SearchStarted searchStarted = message.InstantiateFrom(requestMessage);
            // The flag is set before sending, so if this send throws, the catch path still tries
            // to send a completion.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchStarted);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedOrganizationToEntity requestMessage)
        {
            // Without a preceding start this method sends nothing, which keeps the notifications
            // paired.
            if (isSearchStartedMessageSent)
            {
                SearchCompleted message = new SearchCompleted()
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Organization,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId,
                };

                SearchCompleted searchCompleted = message.InstantiateFrom(requestMessage);
                // The flag is cleared before sending, so a failure in this send does not lead the
                // catch block to send a second completion.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, searchCompleted);
            }
        }
    }
}
