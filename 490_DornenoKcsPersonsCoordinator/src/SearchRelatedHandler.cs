/*
 * Relays three kinds of related-person search requests by stamping each with the incoming
 * correlation id and return address and publishing it. Entity and representative searches are
 * forwarded unchanged. Native searches first decide whether their related-object list is kept or
 * filtered through SearchValidator, and they are published only when some objects remain.
 */
using Castle.Core.Internal;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Linq;
using Dorneno.Kcs.Persons.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Persons.Coordinator
{
    public class SearchRelatedHandler : IHandleMessages<SearchRelatedPersonToNative>, IHandleMessages<SearchRelatedPersonToEntity>, IHandleMessages<SearchRelatedRepresentativeRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        public SearchRelatedHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedHandler));
        }

        public async Task Handle(SearchRelatedPersonToEntity message)
        {
            message.UniqueId = new Guid(Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }

        public async Task Handle(SearchRelatedRepresentativeRequest message)
        {
            message.UniqueId = new Guid(Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"]).ToString();
            message.ReturnAddress = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }

        /// <summary>
        /// Only the first related object is checked for an existing social-media or email link; if
        /// that link exists, the list is forwarded as it is.
        /// </summary>
        public async Task Handle(SearchRelatedPersonToNative message)
        {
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
                // Any main item that is not a linked social-media or email item has its related
                // objects filtered by the person-specific rules of SearchValidator.
                message.SearchRelatedObjectList = SearchValidator.ParseRelatedNativeObjects(EntityFqdn.Person, message.MainItem, message.SearchRelatedObjectList);
            }

            // If filtering leaves null or an empty list, the message is dropped and no reply is
            // sent.
            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                message.UniqueId = new Guid(Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"]).ToString().ToString();
                message.ReturnAddress = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-return-address"];
                await Bus.Publish(message);
            }
        }
    }
}
