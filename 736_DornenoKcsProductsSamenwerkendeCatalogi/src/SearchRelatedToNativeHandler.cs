using System.Threading.Tasks;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Products.SamenwerkendeCatalogi
{
    /// <summary>
    /// Hands a search for the products related to an object on to the Samenwerkende Catalogi support classes with this program's settings.
    /// </summary>
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedProductToNative>
    {
        private readonly SupportClasses.SamenwerkendeCatalogi.SearchRelatedToNativeHandler _handler;

        public SearchRelatedToNativeHandler(IBus bus)
        {
            _handler = new SupportClasses.SamenwerkendeCatalogi.SearchRelatedToNativeHandler(bus, GetType().Namespace);
        }

        public async Task Handle(SearchRelatedProductToNative message)
        {
            await _handler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
