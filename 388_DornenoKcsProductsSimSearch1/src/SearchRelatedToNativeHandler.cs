/*
 * Receives SearchRelatedProductToNative messages from Rebus and passes each one, together with
 * HandlerSettings.AppSettings, to the shared SimSearch handler, which is built once per instance
 * from the bus and this type's namespace.
 */
using Dorneno.Kcs.Products.Messages;
using Dorneno.Kcs.SupportClasses.SimSearch;
using Rebus.Bus;
using Rebus.Handlers;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Products.SimSearch1
{
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        private SupportClasses.SimSearch.SearchRelatedToNativeHandler _searchRelatedToNativeHandler;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            // GetType() returns the runtime type, so a subclass in another namespace would pass
            // its own namespace.
            _searchRelatedToNativeHandler = new SupportClasses.SimSearch.SearchRelatedToNativeHandler(bus, this.GetType().Namespace);
        }

        public async Task Handle(SearchRelatedProductToNative message)
        {
            // Awaiting lets an exception from the shared handler reach Rebus.
            await _searchRelatedToNativeHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
