/*
 * Handles two kinds of related-object search request: both are stamped with the incoming
 * correlation id and return address and republished, and the native kind also runs a local lookup.
 * That lookup collects social media ids from the request's related objects. Only when some exist
 * does it send SearchStarted, query the matching contacts, return them as DTOs in a
 * SearchRelatedResponse to the requester, and send SearchCompleted. The isSearchStartedMessageSent
 * field pairs the two notifications, so Completed goes out only after Started, including from the
 * error path, and the flag is cleared once Completed is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SocialMedia.Dtos;
using Dorneno.Kcs.SocialMedia.Entities;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.SocialMedia.Coordinator
{
    public class SearchRelatedHandler : IHandleMessages<SearchRelatedSocialMediaToNative>, IHandleMessages<SearchRelatedSocialMediaToEntity>
    {
        private readonly IBus _bus;
        private ILog _logger;
        private bool isSearchStartedMessageSent = false; //added to avoid sending the SearchCompleted Message without sending Search started message

        public IBus Bus
        {
            get { return this._bus; }
        }

        public SearchRelatedHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(SearchRelatedHandler));
        }

        public async Task Handle(SearchRelatedSocialMediaToNative message)
        {
            // This throws if the correlation header is not a Guid string. The normalized value
            // becomes UniqueId, which the later notifications and the response for this request
            // all reuse.
            message.UniqueId = new Guid(MessageContext.Current.Headers[Headers.CorrelationId]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers[Headers.ReturnAddress];
            // Publishing happens before the local history lookup, so subscribers receive the
            // request even if that lookup later fails.
            await this.Bus.Publish(message);
            await SearchRelatedSocialMediaHistory(message);
        }

        public async Task Handle(SearchRelatedSocialMediaToEntity message)
        {
            message.UniqueId = new Guid(MessageContext.Current.Headers[Headers.CorrelationId]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers[Headers.ReturnAddress];
            // Unlike the native variant, no local search runs for entity requests.
            await this.Bus.Publish(message);
        }

        /// <summary>
        /// Finds the related social media contacts to social media objects.
        /// </summary>
        /// <param name="message">SearchRelatedSocialMediaToNative</param>
        private async Task SearchRelatedSocialMediaHistory(SearchRelatedSocialMediaToNative message)
        {
            try
            {
                List<string> socialMediaIdList = this.GetSocialMediaIds(message);
                // An empty id list means nothing in the request refers to social media, so no
                // notification or response is sent at all.
                if (socialMediaIdList != null && socialMediaIdList.Count > 0)
                {
                    await this.SendSearchStartedNotification(message);
                    await this.SearchRelatedSocialMedia(message, socialMediaIdList);
                    await SendSearchCompletedNotification(message);
                }                
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Errors reach the requester's return address as a business exception message only
                // when Bus is set. The completion call afterwards does nothing unless
                // SearchStarted was already sent, so a failure in GetSocialMediaIds sends only the
                // exception message.
                if (this.Bus != null)
                {
                    BusinessExceptionMessage socialMediaExceptionMessage = ExceptionTransmitter.GetMessageUsingException<SocialMediaBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(this.Bus, message.ReturnAddress, socialMediaExceptionMessage);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Searches for related social media contacts with specified social media contact ids.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="socialMediaIdList">SocialMediaContactIds collection</param>
        private async Task SearchRelatedSocialMedia(SearchRelatedSocialMediaToNative message, List<String> socialMediaIdList)
        {
            List<BaseDto> socialMediaList = new List<BaseDto>();
            // This repeats the caller's check. With an empty list the query is skipped and an
            // empty DtoList is still sent.
            if (socialMediaIdList != null && socialMediaIdList.Count > 0)
            {
                using (PersistenceManager PM = new PersistenceManager())
                {
                    using (IPersistenceManager cdrpm = PM.CdrPersistenceManager())
                    {
                        // The IN list binds all collected ids at once, so duplicate ids do not
                        // duplicate rows. Contacts come back with the newest EndDate first.
                        IQuery query = cdrpm.Session.CreateQuery("select sm from Dorneno.Kcs.SocialMedia.Entities.SocialMediaContact sm where sm.Id in (:SocialMediaIds) order by sm.EndDate desc");
                        query.SetTimeout(-1);
                        query.SetParameterList("SocialMediaIds", socialMediaIdList);
                        IList<SocialMediaContact> socialMediaContacts = query.List<SocialMediaContact>();
                        if (socialMediaContacts != null && socialMediaContacts.Count > 0)
                        {
                            foreach (SocialMediaContact smc in socialMediaContacts)
                            {
                                SocialMediaContactDto socialMediaContactDto = SocialMediaContact.ToDto(smc);
                                if (socialMediaContactDto.SocialMediaContactHistoryList != null
                                    && socialMediaContactDto.SocialMediaContactHistoryList.Any())
                                {
                                    // Each contact's history is reordered oldest-first by
                                    // MessageDateTime, the opposite direction to the contact
                                    // order. A null or empty history is left as it is.
                                    socialMediaContactDto.SocialMediaContactHistoryList = socialMediaContactDto.SocialMediaContactHistoryList.OrderBy(sh => sh.MessageDateTime).ToList();
                                }

                                socialMediaList.Add(socialMediaContactDto);
                            }
                        }
                    }
                }
            }

            // The response is sent even when the query matched no contacts.
            await this.SendResponseMessage(socialMediaList, message);
        }

        /// <summary>
        /// Retrieves collection of social media contact Ids with search related objects of native DTO type
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private List<String> GetSocialMediaIds(SearchRelatedSocialMediaToNative message)
        {
            List<String> socialMediaIdList = new List<string>();
            // A null or empty related-object list yields an empty list, never null.
            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Count > 0)
            {
                foreach (SearchRelatedObject searchDto in message.SearchRelatedObjectList)
                {
                    // An object is kept only when its type maps to the social media entity and its
                    // id is non-empty. For example, objects [SocialMedia "42", SocialMedia "",
                    // another type "7"] yield ["42"].
                    if (searchDto.ObjectType.ToEntityFqdn() == EntityFqdn.SocialMedia
                        && !String.IsNullOrEmpty(searchDto.ObjectId))
                    {
                        socialMediaIdList.Add(searchDto.ObjectId);
                    }
                }
            }
            return socialMediaIdList;
        }

        /// <summary>
        /// Sends search related search response message.
        /// </summary>
        /// <param name="socialMediaList">SocialMediaContact list</param>
        /// <param name="message">SearchRelatedSocialMediaToNative</param>
        private async Task SendResponseMessage(List<BaseDto> socialMediaList, SearchRelatedSocialMediaToNative message)
        {
            SearchRelatedResponse response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedSocialMediaToNative, SearchRelatedResponse>(message);
            response.Handler = this.GetType().FullName;
            // MessageId here is the Guid-normalized correlation id, the same value Handle stored
            // as UniqueId.
            response.MessageId = new Guid(MessageContext.Current.Headers[Headers.CorrelationId]).ToString();
            response.SessionId = message.SessionId;
            response.UniqueId = message.UniqueId;
            response.DtoList = socialMediaList;
            response.UserId = message.UserId;
            response.UICulture = message.UICulture;
            // Tags the response so the receiver knows the DTO list holds social media contacts.
            response.ResponseEntityType = EntityFqdn.SocialMedia;

            await AldevikBus.Send(this.Bus, message.ReturnAddress, response);

        }

        /// <summary>
        /// Send Search Started notification to HUB
        /// </summary>
        /// <param name="message"></param>
        private async Task SendSearchStartedNotification(SearchRelatedSocialMediaToNative message)
        {
            SearchStarted started = new SearchStarted()
            {
                Handler = this.GetType().FullName,
                ContentType = EntityFqdn.SocialMedia,
                MessageId = new Guid(MessageContext.Current.Headers[Headers.CorrelationId]).ToString(),
                UniqueId = message.UniqueId
            };
            // The flag is set before sending, so if the send throws, the error path still emits
            // SearchCompleted.
            this.isSearchStartedMessageSent = true;
            await AldevikBus.Send(this.Bus, message.ReturnAddress, started);
        }

        /// <summary>
        /// Send Search Completed message to HUB
        /// </summary>
        /// <param name="message"></param>
        private async Task SendSearchCompletedNotification(SearchRelatedSocialMediaToNative message)
        {
            if(this.isSearchStartedMessageSent)
            {
                SearchCompleted completed = new SearchCompleted()
                {
                    Handler = this.GetType().FullName,
                    ContentType = EntityFqdn.SocialMedia,
                    MessageId = new Guid(MessageContext.Current.Headers[Headers.CorrelationId]).ToString(),
                    UniqueId = message.UniqueId
                };
                // Clearing the flag first means that if this send throws, the catch in
                // SearchRelatedSocialMediaHistory finds it cleared and sends no second
                // SearchCompleted.
                this.isSearchStartedMessageSent = false;
                await AldevikBus.Send(this.Bus, message.ReturnAddress, completed);
            }
            
        }
    }
}
