using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    /// <summary>
    /// Hands a person search on to the StUF-BG persons support classes with this program's settings.
    /// </summary>
    public class SearchPersonHandler : IHandleMessages<SearchPersonRequest>
    {
        private readonly SupportClasses.PersonStUF.SearchPersonHandler _handler;

        public SearchPersonHandler(IBus bus)
        {
            _handler = new SupportClasses.PersonStUF.SearchPersonHandler(bus, GetType().Namespace);
        }

        public async Task Handle(SearchPersonRequest message)
        {
            await _handler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
