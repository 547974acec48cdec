/*
 * Handles a request to find the organizations linked to a native object and sends the results back
 * to the request's return address. When the request carries at least one related object, it sends
 * a search-started notice, loads the matching unmerged organizations from the CDR persistence
 * session, turns them into DTOs limited to the fields the user may see, and sends them back in
 * batches. A search-completed notice follows. A per-instance flag ties the started and completed
 * notices together, so a completed notice goes out only after a started notice. Any exception is
 * logged and turned into an error message for the sender, followed by the completed notice.
 */
#region USING_REGION

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Organizations.Entities;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

#endregion

namespace Dorneno.Kcs.Organizations.Cdr
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedOrganizationToNative>
    {
        #region PRIVATE_MEMBERS

        private readonly IBus _bus;
        private ILog _logger;
        /// <summary>
        /// Set just before the started notice is sent and cleared just before the completed notice
        /// is sent, so a failure after the start still leads to a completed notice in the catch
        /// block.
        /// </summary>
        private bool isSearchStartedMessageSent = false;

        #endregion PRIVATE_MEMBERS


        public IBus Bus
        {
            get
            {
                return this._bus;
            }
        }

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedToNativeHandler));
        }

        /// <summary>
        /// Handle the message of type <see cref="SearchRelatedOrganizationToNative"/>
        /// </summary>
        /// <param name="message">Instance of <see cref="SearchRelatedOrganizationToNative"/></param>
        /// <returns></returns>
        public async Task Handle(SearchRelatedOrganizationToNative message)
        {
            try
            {
                // A null or empty list sends nothing at all, not even the started or completed
                // notices.
                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    // The started, results and completed messages go out in this order, and the
                    // completed call does nothing unless the started call has set the flag.
                    await this.SendSearchStartedNotification(message);

                    await this.SearchRelatedOrganization(message);

                    await this.SendSearchCompletedNotification(message);
                }
            }
            catch (System.Exception e)
            {
                _logger.Error(e);
                // The exception is always logged, but the error message and the completed notice
                // are sent only when a bus instance is present.
                if (Bus != null)
                {
                    var responseMessage = ExceptionTransmitter.GetMessageUsingException<OrganizationBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(Bus, message.ReturnAddress, responseMessage);

                    // If the failure happened after the completed notice had already cleared the
                    // flag, this call sends nothing, so the caller never gets two completed
                    // notices.
                    await this.SendSearchCompletedNotification(message);
                }
            }
        }
        
        /// <summary>
        /// Search a related Organization 
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private async Task SearchRelatedOrganization(SearchRelatedOrganizationToNative message)
        {
            /* Check if the user is having privilege to view features of native router */
            if (!AuthorizationManager.HasRights(EntityFqdn.Organization, message.UserId, this.GetType().Namespace, OperationType.Read))
            {
                // Without read rights the method returns without sending any results, so the
                // caller still gets the started and completed notices around an empty search.
                _logger.ErrorFormat("Unauthorized operation - Logged in User with Id: {0} tried to view 'related organizations' without having privilege of the operation", message.UserId);
                return;
            }

            // Object IDs are taken as they come, including any duplicates, and are used as the
            // values of the query's IN list.
            List<string> organizationIdList = message.SearchRelatedObjectList.Select(m => m.ObjectId).ToList();

            if (organizationIdList != null && organizationIdList.Any())
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // Organizations marked as merged are left out, so an ID that points to a
                        // merged organization gives no result.
                        var query = cdrPersistenceManager.Session.CreateQuery(@"select o from Dorneno.Kcs.Organizations.Entities.Organization o where o.Id in (:OrganizationIds) and o.IsMerged=:isMerged");

                        query.SetTimeout(-1);
                        query.SetParameterList("OrganizationIds", organizationIdList);
                        query.SetParameter("isMerged", false);

                        var organizations = query.List<Organization>().ToList();

                        // When no organization matches, no response message is sent.
                        if (organizations != null && organizations.Count > 0)
                        {
                            List<BaseDto> organizationDtoList = new List<BaseDto>();

                            // The list of fields the user may see is fetched once and applied to
                            // every DTO in the loop.
                            string accessibleFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Organization, message.UserId, this.GetType().Namespace);

                            foreach (var fetchedOrganization in organizations)
                            {
                                OrganizationDto organizationDto = Organization.ToDto(fetchedOrganization, accessibleFields);

                                // Each DTO is tagged with this handler's namespace as its source.
                                organizationDto.ObjectSource = this.GetType().Namespace;

                                organizationDtoList.Add(organizationDto);
                            }

                            await this.SendResponseMessage(organizationDtoList, message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the response messages containing the list of searched organizations
        /// </summary>
        /// <param name="organizationDtoList">List of fetched BaseDto</param>
        /// <param name="requestMessage">Original request message to process</param>
        /// <returns></returns>
        private async Task SendResponseMessage(List<BaseDto> organizationDtoList, SearchRelatedOrganizationToNative requestMessage)
        {
            // Each group produced by the split, sized by the ResultPerResponse setting, is sent as
            // its own response message.
            var splittedBaseDtoList = organizationDtoList.Split(HandlerSettings.ResultPerResponse);

            foreach (var baseDtoList in splittedBaseDtoList)
            {
                SearchRelatedResponse responseMessage = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                responseMessage.Handler = this.GetType().FullName;
                // The correlation-id header of the message being handled is reused as the message
                // ID, so this must run inside a message context, and all batches share the same
                // ID.
                responseMessage.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
                responseMessage.SessionId = requestMessage.SessionId;
                responseMessage.UniqueId = requestMessage.UniqueId;
                responseMessage.DtoList = baseDtoList;
                responseMessage.UserId = requestMessage.UserId;
                responseMessage.UICulture = requestMessage.UICulture;
                responseMessage.ResponseEntityType = EntityFqdn.Organization;

                // Every batch goes to the return address named in the original request.
                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
            }
        }

        /// <summary>
        /// Sends search started notification.
        /// </summary>
        /// <param name="requestMessage"></param>
        private async Task SendSearchStartedNotification(SearchRelatedOrganizationToNative requestMessage)
        {
            SearchStarted searchStarted = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.Organization,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId
            };

            // The object returned by InstantiateFrom, not searchStarted itself, is what gets sent.
            SearchStarted ss = searchStarted.InstantiateFrom(requestMessage);

            // The flag is set before the send, so a failure during the send still counts as
            // started, and the catch block sends a completed notice.
            isSearchStartedMessageSent = true;

            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, ss);
        }

        /// <summary>
        /// Sends search ended notification.
        /// </summary>
        /// <param name="requestMessage"></param> 
        private async Task SendSearchCompletedNotification(SearchRelatedOrganizationToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted searchCompleted = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.Organization,
                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                    UniqueId = requestMessage.UniqueId
                };

                SearchCompleted sc = searchCompleted.InstantiateFrom(requestMessage);

                // The flag is cleared before the send, so any later call on this instance does
                // nothing until a new start.
                isSearchStartedMessageSent = false;

                await AldevikBus.Send(Bus, requestMessage.ReturnAddress, sc);
            }
        }
    }
}
