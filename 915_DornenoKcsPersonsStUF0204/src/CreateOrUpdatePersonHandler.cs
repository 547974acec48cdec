using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    /// <summary>
    /// Hands a person's create or update on to the StUF-BG persons support classes with this program's settings.
    /// </summary>
    public class CreateOrUpdatePersonHandler : IHandleMessages<CreateOrUpdatePersonRequest>
    {
        private readonly SupportClasses.PersonStUF.CreateOrUpdatePersonHandler _handler;

        public CreateOrUpdatePersonHandler(IBus bus)
        {
            _handler = new SupportClasses.PersonStUF.CreateOrUpdatePersonHandler(bus, GetType().Namespace);
        }

        public async Task Handle(CreateOrUpdatePersonRequest message)
        {
            await _handler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
