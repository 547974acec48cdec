/*
 * Shared send helpers for the related-domain search handlers, each writing to the request's
 * ReturnAddress over the given bus. A search announces itself with SendSearchStartedNotification,
 * delivers results with SendResponseMessage and ends with SendSearchCompletedNotification. Every
 * message carries the request's UniqueId and the caller's sub-type string, which tells the
 * receiver which domain the results belong to. All three read the correlation id from
 * MessageContext.Current, so they only work inside a Rebus handler.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Domains.Messages;
using Rebus.Bus;
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Domains.Eduarte
{
    internal class SeachRelatedToEntityHandler
    {
        /// <summary>
        /// A null or empty list sends no response, so for zero results the completed notice is the
        /// only message after the started one. Otherwise each DTO is marked Partial in place, which
        /// changes the caller's objects, and one SearchRelatedResponse is sent for each chunk that
        /// Split returns for HandlerSettings.ResultPerResponse.
        /// </summary>
        internal static async Task SendResponseMessage(IBus Bus, List<BaseDto> domainDtoList, SearchRelatedDomainToEntity requestMessage, string subContentType)
        {
            if (domainDtoList != null && domainDtoList.Any())
            {
                domainDtoList.ForEach(domain =>
                {
                    domain.Partial = true;
                });

                var splitedDomainDtoList = domainDtoList.Split(HandlerSettings.ResultPerResponse);
                foreach (var splitedList in splitedDomainDtoList)
                {
                    // The fields below are assigned after InstantiateFrom, so these are the values
                    // sent, whatever that call set. Handler names this helper class, not the
                    // calling handler.
                    var relationResponse = new SearchRelatedResponse().InstantiateFrom<SearchRelatedDomainToEntity, SearchRelatedResponse>(requestMessage);
                    relationResponse.Handler = typeof(SeachRelatedToEntityHandler).FullName;
                    relationResponse.MessageId = MessageContext.Current.Headers[Headers.CorrelationId];
                    relationResponse.SessionId = requestMessage.SessionId;
                    relationResponse.UniqueId = requestMessage.UniqueId;
                    relationResponse.DtoList = splitedList;
                    relationResponse.UserId = requestMessage.UserId;
                    relationResponse.UICulture = requestMessage.UICulture;
                    // The entity type is always Domain; the sub-type string passed in by the
                    // caller tells which domain it is.
                    relationResponse.ResponseEntityType = EntityFqdn.Domain;
                    relationResponse.ResponseSubEntityType = subContentType;

                    await AldevikBus.Send(Bus, requestMessage.ReturnAddress, relationResponse);
                }
            }
        }

        /// <summary>
        /// The object initializer runs first and InstantiateFrom is applied to its result, so the
        /// sent message holds whatever values that call leaves.
        /// </summary>
        internal static async Task SendSearchStartedNotification(IBus Bus, SearchRelatedDomainToEntity requestMessage, string subContentType)
        {
            var startMessage = new SearchStarted()
            {
                Handler = typeof(SeachRelatedToEntityHandler).FullName,
                ContentType = EntityFqdn.Domain,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId,
                SubContentType = subContentType
            }.InstantiateFrom<SearchRelatedDomainToEntity, SearchStarted>(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, startMessage);
        }

        /// <summary>
        /// Same shape as the started notice but with SearchCompleted; the search handlers also call
        /// this from their catch blocks.
        /// </summary>
        internal static async Task SendSearchCompletedNotification(IBus Bus, SearchRelatedDomainToEntity requestMessage, string subContentType)
        {
            var completeMessage = new SearchCompleted()
            {
                Handler = typeof(SeachRelatedToEntityHandler).FullName,
                ContentType = EntityFqdn.Domain,
                MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                UniqueId = requestMessage.UniqueId,
                SubContentType = subContentType
            }.InstantiateFrom<SearchRelatedDomainToEntity, SearchCompleted>(requestMessage);
            await AldevikBus.Send(Bus, requestMessage.ReturnAddress, completeMessage);
        }
    }
}
