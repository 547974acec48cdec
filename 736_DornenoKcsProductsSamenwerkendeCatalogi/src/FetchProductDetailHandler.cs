using System.Threading.Tasks;
using Dorneno.Kcs.Products.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Products.SamenwerkendeCatalogi
{
    /// <summary>
    /// Hands a product's detail request on to the Samenwerkende Catalogi support classes with this program's settings.
    /// </summary>
    public class FetchProductDetailHandler : IHandleMessages<FetchProductDetailRequest>
    {
        private readonly SupportClasses.SamenwerkendeCatalogi.FetchProductDetailHandler _handler;

        public FetchProductDetailHandler(IBus bus)
        {
            _handler = new SupportClasses.SamenwerkendeCatalogi.FetchProductDetailHandler(bus, GetType().Namespace);
        }

        public async Task Handle(FetchProductDetailRequest message)
        {
            await _handler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
