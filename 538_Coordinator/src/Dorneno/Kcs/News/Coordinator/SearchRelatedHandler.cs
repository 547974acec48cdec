/*
 * Filters a related-news search through the validator and republishes it only when related objects
 * remain.
 */
using System.Threading.Tasks;
using Rebus.Bus;
using Dorneno.Kcs.News.Messages;
using Rebus.Handlers;
using System;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System.Linq;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.News.Coordinator
{
    public class SearchRelatedHandler : IHandleMessages<SearchRelatedNewsToNative>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }

        public SearchRelatedHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(SearchRelatedNewsToNative message)
        {
            // The validator's result replaces the message's list; a null or empty result ends
            // handling with nothing published or sent back.
            message.SearchRelatedObjectList = SearchValidator.ParseRelatedNativeObjects(EntityFqdn.News, message.MainItem, message.SearchRelatedObjectList);

            if (message.SearchRelatedObjectList != null
                && message.SearchRelatedObjectList.Any())
            {
                // Unlike the other coordinator handlers, UniqueId here is the incoming correlation
                // id header rather than a new GUID, which ties replies to the original
                // conversation.
                message.UniqueId = MessageContext.Current.Headers["rbs2-corr-id"];
                message.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
                await _bus.Publish(message);
            }
        }
    }
}
