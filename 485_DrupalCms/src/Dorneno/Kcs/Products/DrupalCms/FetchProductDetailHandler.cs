/*
 * Handles product-detail fetch requests by passing each message, with the shared settings from
 * HandlerSettings, to a same-named worker class. One constructor builds the worker from the bus
 * alone. The other also passes the message context and replaces the process-wide settings with the
 * given dictionary.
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
    public class FetchProductDetailHandler : IHandleMessages<FetchProductDetailRequest>
    {
        private readonly Dorneno.Kcs.SupportClasses.DrupalCms.FetchProductDetailHandler _fetchProductDetailHandler;
        public FetchProductDetailHandler(IBus bus)
        {
            _fetchProductDetailHandler = new Dorneno.Kcs.SupportClasses.DrupalCms.FetchProductDetailHandler(bus, GetType().Namespace);
        }
        public FetchProductDetailHandler(IBus bus, IMessageContext messageContext, Dictionary<string, string> settings)
        {
            _fetchProductDetailHandler = new Dorneno.Kcs.SupportClasses.DrupalCms.FetchProductDetailHandler(bus, messageContext, GetType().Namespace);
            // The assignment is static, so it changes the settings used by every handler and not
            // only by this instance.
            HandlerSettings.AppSettings = settings;
        }

        public async Task Handle(FetchProductDetailRequest message)
        {
            await _fetchProductDetailHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }

}
