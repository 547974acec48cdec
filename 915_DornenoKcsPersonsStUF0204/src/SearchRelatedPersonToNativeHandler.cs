using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    /// <summary>
    /// Hands a search for persons related to native records on to the StUF-BG persons support classes with this program's settings.
    /// </summary>
    public class SearchRelatedPersonToNativeHandler : IHandleMessages<SearchRelatedPersonToNative>
    {
        private readonly SupportClasses.PersonStUF.SearchRelatedPersonToNativeHandler _handler;

        public SearchRelatedPersonToNativeHandler(IBus bus)
        {
            _handler = new SupportClasses.PersonStUF.SearchRelatedPersonToNativeHandler(bus, GetType().Namespace);
        }

        public async Task Handle(SearchRelatedPersonToNative message)
        {
            await _handler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
