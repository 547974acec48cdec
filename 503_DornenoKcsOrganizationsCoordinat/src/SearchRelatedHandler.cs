/*
 * Receives requests to find organizations related to an entity or a native object, copies the
 * incoming Rebus correlation id and return address onto each message, and republishes it on the
 * bus. Entity requests are forwarded unchanged apart from those two fields. Native requests first
 * keep or filter their related object list, and they are published only if at least one related
 * item remains.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Organizations.Coordinator
{
    public class SearchRelatedHandler : IHandleMessages<SearchRelatedOrganizationToEntity>, IHandleMessages<SearchRelatedOrganizationToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public SearchRelatedHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedHandler));
        }

        public async Task Handle(SearchRelatedOrganizationToEntity message)
        {
            // The correlation id header is parsed as a Guid, so a missing or non-Guid header
            // throws before anything is published; ToString then gives the hyphenated Guid form.
            message.UniqueId = Guid.Parse(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await _bus.Publish(message);
        }

        public async Task Handle(SearchRelatedOrganizationToNative message)
        {
            // The source check ignores case, and only the first related object's ObjectId is
            // tested for a social media link, so a linked first item keeps the whole list as
            // received.
            if (message.MainItem.ObjectSource.ToLowerInvariant().IndexOf("socialmedia") != -1 && message.SearchRelatedObjectList.Any() && SocialMediaManager.IsEntitySocialLinked(message.SearchRelatedObjectList[0].ObjectId))
            {
                message.SearchRelatedObjectList = message.SearchRelatedObjectList;
            }
            else if (message.MainItem.ObjectSource.ToLowerInvariant().IndexOf("email") != -1 && message.SearchRelatedObjectList.Any() && LinkEmailManager.IsEmailEntityLinked(message.SearchRelatedObjectList[0].ObjectId))
            {
                message.SearchRelatedObjectList = message.SearchRelatedObjectList;
            }
            else
            {
                // Without a matching linked source, the list is replaced by the validator's result
                // for the Organization entity, which can be null or shorter than the input.
                message.SearchRelatedObjectList =
                SearchValidator.ParseRelatedNativeObjects(EntityFqdn.Organization, message.MainItem, message.SearchRelatedObjectList);
            }
            // A null or empty list means nothing is published, so the sender gets no reply for
            // this request.
            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                message.UniqueId = Guid.Parse(MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
                message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
                await _bus.Publish(message);
            }
        }
    }
}
