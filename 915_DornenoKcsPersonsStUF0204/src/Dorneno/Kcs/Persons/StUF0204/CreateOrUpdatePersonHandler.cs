using System.Threading.Tasks;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;
namespace Dorneno.Kcs.Persons.StUF0204
{
    public class CreateOrUpdatePersonHandler : IHandleMessages<CreateOrUpdatePersonRequest>
    {
        private SupportClasses.PersonStUF.CreateOrUpdatePersonHandler _createOrUpdatePersonHandler;

        public CreateOrUpdatePersonHandler(IBus bus)
        {
            // The namespace of this type is passed along, so the shared handler logic is tied to
            // this plugin.
            _createOrUpdatePersonHandler = new SupportClasses.PersonStUF.CreateOrUpdatePersonHandler(bus, GetType().Namespace);
        }

        /// <summary>
        /// Passes the shared cached settings, so a refresh from ConfigurationUpdateReceiver applies
        /// to the next message handled.
        /// </summary>
        public async Task Handle(CreateOrUpdatePersonRequest message)
        {
            await _createOrUpdatePersonHandler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
