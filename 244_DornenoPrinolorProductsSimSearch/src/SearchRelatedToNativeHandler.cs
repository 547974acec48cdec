/*
 * Receives SearchRelatedProductToNative messages from Rebus and passes each one, together with
 * HandlerSettings.AppSettings, to the same-named handler in SupportClasses, which is built once
 * per instance from the bus and this class's namespace.
 */
using Dorneno.Kcs.SupportClasses.SimSearch;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Products.SimSearch3
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        private SupportClasses.SimSearch.SearchRelatedToNativeHandler _searchRelatedToNativeHandler;
        public SearchRelatedToNativeHandler(IBus bus)
        {
            // GetType().Namespace gives this wrapper's namespace, Dorneno.Kcs.Products.SimSearch3,
            // not the namespace of the inner handler.
            _searchRelatedToNativeHandler =
                new SupportClasses.SimSearch.SearchRelatedToNativeHandler(bus, GetType().Namespace);
        }

        public async Task Handle(SearchRelatedProductToNative message)
        {
            await _searchRelatedToNativeHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }
    
}
