/*
 * Answers a request for related objects by looking up each one that is an organization and
 * returning them to the request's ReturnAddress. Handle acts only when the request lists at least
 * one related object. It wraps the lookup in started and completed notifications, and on any
 * exception logs it and sends an exception message plus the completion. The
 * isSearchStartedMessageSent flag pairs the two notifications: a completion is sent only after a
 * start and clears the flag. Every message here goes to ReturnAddress, not to a hub queue.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Organizations.Kvk
{
    public class SearchRelatedOrganizationToNativeHandler : IHandleMessages<SearchRelatedOrganizationToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set when the started notification is built and cleared when the completion goes out, so
        /// each start is followed by at most one completion, also on the error path.
        /// </summary>
        private bool isSearchStartedMessageSent;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public SearchRelatedOrganizationToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedOrganizationToNativeHandler));
        }

        public async Task Handle(SearchRelatedOrganizationToNative message)
        {
            try
            {
                // A null or empty list produces no messages at all, not even the started
                // notification.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);

                    await SearchRelatedOrganization(message);

                    await SendSearchCompletedNotification(message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (Bus != null)
                {
                    var bem = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, ex);

                    // The exception message goes to the request's ReturnAddress; no empty result
                    // is sent on this path.
                    await AldevikBus.Send(Bus, message.ReturnAddress, bem);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private async Task SearchRelatedOrganization(SearchRelatedOrganizationToNative message)
        {
            // Without View right the method returns without sending any result; Handle still sends
            // the completion.
            if (!AuthorizationManager.HasRights(EntityFqdn.Organization, message.UserId, GetType().Namespace, OperationType.View))
            {
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related organizations' without having privilege of the operation", message.UserId);
                return;
            }

            var orgDtoList = new List<OrganizationDto>();


            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count > 0)
            {
                message.SearchRelatedObjectList.ForEach(action =>
                {
                    // Only entries with a non-empty ObjectId and an ObjectType that maps to the
                    // organization entity are looked up; all others are skipped.
                    if (action != null && (!string.IsNullOrEmpty(action.ObjectId))
                        && (!string.IsNullOrEmpty(action.ObjectType))
                        && (action.ObjectType.ToEntityFqdn() == EntityFqdn.Organization))
                    {
                        var kvkHelper = new KvkHelper();
                        // Each object is fetched on its own by its id; a null result is left out
                        // of the response.
                        var retrivedOrgDto = kvkHelper.SearchOrganization(action.ObjectId);
                        if (retrivedOrgDto != null)
                        {
                            retrivedOrgDto.Name = string.IsNullOrEmpty(retrivedOrgDto.Name) ? retrivedOrgDto.StatutoryName : retrivedOrgDto.Name;
                            retrivedOrgDto.Partial = true;

                            // The private field list is read again for every organization found
                            // and applied to that one only.
                            string searchedResponseFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, message.UserId, GetType().Namespace);

                            retrivedOrgDto = Organization.ToPrivateDto(retrivedOrgDto, searchedResponseFieldList);

                            orgDtoList.Add(retrivedOrgDto);
                        }
                    }
                });
            }

            // Called even when nothing was found; the list is converted to BaseDto to fit the
            // response's DtoList.
            await SendResponseMessage(orgDtoList.ToList<BaseDto>(), message);
        }

        private async Task SendResponseMessage(List<BaseDto> organizationDtoList, SearchRelatedOrganizationToNative requestMessage)
        {
            if (organizationDtoList != null && organizationDtoList.Count > 0)
            {
                organizationDtoList.ForEach(organization => organization.Partial = true);
            }

            // Each sub-list returned by Split with HandlerSettings.ResultPerResponse becomes one
            // SearchRelatedResponse.
            var splittedList = organizationDtoList.Split(HandlerSettings.ResultPerResponse);

            foreach (var dtoList in splittedList)
            {
                // InstantiateFrom runs first and the assignments below come after it, so these
                // values are the ones sent.
                var response = new SearchRelatedResponse().InstantiateFrom(requestMessage);

                response.Handler = GetType().FullName;
                response.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                response.SessionId = requestMessage.SessionId;
                response.UniqueId = requestMessage.UniqueId;
                response.DtoList = dtoList;
                response.UserId = requestMessage.UserId;
                response.UICulture = requestMessage.UICulture;
                response.ResponseEntityType = EntityFqdn.Organization;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, response);
            }
        }

        private async Task SendSearchStartedNotification(SearchRelatedOrganizationToNative requestMessage)
        {
            var response = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Organization,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            };

            var notification = response.InstantiateFrom(requestMessage);

            // The flag is set before the send, so if sending fails the catch in Handle still sends
            // a completion.
            isSearchStartedMessageSent = true;

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notification);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedOrganizationToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                var response = new SearchCompleted
                {
                    Handler = GetType().FullName,
                    ContentType = EntityFqdn.Organization,
                    MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                };

                var notification = response.InstantiateFrom(requestMessage);

                isSearchStartedMessageSent = false;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, notification);
            }
        }
    }
}
