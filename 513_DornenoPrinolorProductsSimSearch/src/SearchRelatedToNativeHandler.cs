/*
 * Forwards each SearchRelatedProductToNative message from Rebus to the support library's handler
 * of the same name, built once per instance from the bus and this class's namespace, adding
 * HandlerSettings.AppSettings on every call.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.SupportClasses.SimSearch;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Products.SimSearch2
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        private global::Dorneno.Kcs.SupportClasses.SimSearch.SearchRelatedToNativeHandler _searchRelatedToNativeHandler;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _searchRelatedToNativeHandler = new global::Dorneno.Kcs.SupportClasses.SimSearch.SearchRelatedToNativeHandler(bus, GetType().Namespace);
        }

        public async Task Handle(SearchRelatedProductToNative message)
        {
            // Awaiting lets any exception from the inner handler propagate to the Rebus pipeline
            // handling this message.
            await _searchRelatedToNativeHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
