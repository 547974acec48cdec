using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    public class SearchPersonHandler : IHandleMessages<SearchPersonRequest>
    {
        private SupportClasses.PersonStUF.SearchPersonHandler _searchPersonHandler;

        public SearchPersonHandler(IBus bus)
        {
            // This type's namespace identifies the plugin to the shared handler.
            _searchPersonHandler = new SupportClasses.PersonStUF.SearchPersonHandler(bus, GetType().Namespace);
        }

        public async Task Handle(SearchPersonRequest message)
        {
            // Uses the shared cached settings, which are refreshed when a configuration update
            // arrives.
            await _searchPersonHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
