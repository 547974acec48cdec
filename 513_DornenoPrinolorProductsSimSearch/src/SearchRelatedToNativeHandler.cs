using System.Threading.Tasks;
using Dorneno.Prinolor.SupportClasses.SimSearch;
using Dorneno.Prinolor.Products.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Prinolor.Products.SimSearch2
{
    /// <summary>
    /// Thin adapter so Rebus can resolve this handler by this namespace; the real work is delegated
    /// to the shared support-class handler.
    /// </summary>
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        private global::Dorneno.Prinolor.SupportClasses.SimSearch.SearchRelatedToNativeHandler _searchRelatedToNativeHandler;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            // The namespace is passed so the shared handler can tell which service it serves.
            _searchRelatedToNativeHandler = new global::Dorneno.Prinolor.SupportClasses.SimSearch.SearchRelatedToNativeHandler(bus, GetType().Namespace);
        }

        public async Task Handle(SearchRelatedProductToNative message)
        {
            // Settings come from this service's AppSettings.
            await _searchRelatedToNativeHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
