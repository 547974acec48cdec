using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    /// <summary>
    /// Hands requests for people related to a native record to the shared handler, passing the
    /// shared cached settings.
    /// </summary>
    public class SearchRelatedToNativeHandler : IHandleMessages<SearchRelatedPersonToNative>
    {
        SupportClasses.PersonStUF.SearchRelatedPersonToNativeHandler _searchRelatedToNativeHandler;
        public SearchRelatedToNativeHandler(IBus bus)
        {
            // This type's namespace identifies the plugin to the shared handler.
            _searchRelatedToNativeHandler = new SupportClasses.PersonStUF.SearchRelatedPersonToNativeHandler(bus, GetType().Namespace);
        }

        public async Task Handle(SearchRelatedPersonToNative message)
        {
            await _searchRelatedToNativeHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
