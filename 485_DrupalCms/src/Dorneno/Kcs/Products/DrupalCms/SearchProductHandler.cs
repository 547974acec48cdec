/*
 * Handles product search requests by forwarding each message, with the shared settings from
 * HandlerSettings, to a same-named worker class. The constructor creates that worker from the bus,
 * the message context when one is given, and this namespace.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Products.DrupalCms
{
    public class SearchProductHandler : IHandleMessages<SearchProductRequest>
    {
        private readonly Dorneno.Kcs.SupportClasses.DrupalCms.SearchProductHandler _searchProductHandler;
        public SearchProductHandler(IBus bus)
        {
            _searchProductHandler = new Dorneno.Kcs.SupportClasses.DrupalCms.SearchProductHandler(bus, GetType().Namespace);
        }
        public SearchProductHandler(IBus bus, IMessageContext messageContext, Dictionary<string, string> settings)
        {
            _searchProductHandler = new Dorneno.Kcs.SupportClasses.DrupalCms.SearchProductHandler(bus, messageContext, GetType().Namespace);
            // This changes the static settings for all handlers in the process, not just for this
            // one.
            HandlerSettings.AppSettings = settings;
        }

        public async Task Handle(SearchProductRequest message)
        {
            await _searchProductHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }

}
