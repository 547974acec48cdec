using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    /// <summary>
    /// Hands a person's detail request on to the StUF-BG persons support classes with this program's settings.
    /// </summary>
    public class FetchDetailHandler : IHandleMessages<FetchPersonDetailRequest>
    {
        private readonly SupportClasses.PersonStUF.FetchDetailHandler _handler;

        public FetchDetailHandler(IBus bus)
        {
            _handler = new SupportClasses.PersonStUF.FetchDetailHandler(bus, GetType().Namespace);
        }

        public async Task Handle(FetchPersonDetailRequest message)
        {
            await _handler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
