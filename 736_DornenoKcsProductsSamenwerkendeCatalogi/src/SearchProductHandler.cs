using System.Threading.Tasks;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Products.SamenwerkendeCatalogi
{
    /// <summary>
    /// Hands a product search on to the Samenwerkende Catalogi support classes with this program's settings.
    /// </summary>
    public class SearchProductHandler : IHandleMessages<SearchProductRequest>
    {
        private readonly SupportClasses.SamenwerkendeCatalogi.SearchProductHandler _handler;

        public SearchProductHandler(IBus bus)
        {
            _handler = new SupportClasses.SamenwerkendeCatalogi.SearchProductHandler(bus, GetType().Namespace);
        }

        public async Task Handle(SearchProductRequest message)
        {
            await _handler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
