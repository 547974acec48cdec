using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    [Schema(ClassType.Handler)]
    public class FetchDetailHandler : IHandleMessages<FetchPersonDetailRequest>
    {
        private SupportClasses.PersonStUF.FetchDetailHandler _fetchDetailHandler;

        public FetchDetailHandler(IBus bus)
        {
            // This type's namespace identifies the plugin to the shared handler.
            _fetchDetailHandler = new SupportClasses.PersonStUF.FetchDetailHandler(bus, GetType().Namespace);
        }

        /// <summary>
        /// Uses the shared cached settings, which are loaded on first access.
        /// </summary>
        public async Task Handle(FetchPersonDetailRequest message)
        {
            await _fetchDetailHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
