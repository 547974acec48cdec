/*
 * Handles SearchRelatedProductToNative messages by forwarding each one, with the shared
 * HandlerSettings dictionary, to a same-named worker class. The constructor builds the worker from
 * the bus and this namespace, and the second constructor also passes the message context.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Products.DrupalCms
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        private readonly Dorneno.Kcs.SupportClasses.DrupalCms.SearchRelatedToNativeHandler _searchRelatedToNativeHandler;
        public SearchRelatedToNativeHandler(IBus bus)
        {
            _searchRelatedToNativeHandler = new Dorneno.Kcs.SupportClasses.DrupalCms.SearchRelatedToNativeHandler(bus, GetType().Namespace);
        }
        public SearchRelatedToNativeHandler(IBus bus, IMessageContext messageContext, Dictionary<string, string> settings)
        {
            _searchRelatedToNativeHandler = new Dorneno.Kcs.SupportClasses.DrupalCms.SearchRelatedToNativeHandler(bus, messageContext, GetType().Namespace);
            // Because the assignment is static, every other handler also uses this dictionary from
            // now on.
            HandlerSettings.AppSettings = settings;
        }

        public async Task Handle(SearchRelatedProductToNative message)
        {
            await _searchRelatedToNativeHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }

}
