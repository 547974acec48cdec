using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    /// <summary>
    /// Hands the periodic health check on to the StUF-BG persons support classes with this program's settings.
    /// </summary>
    public class HealthCheckHandler : IHandleMessages<HealthCheckRequest>
    {
        private readonly SupportClasses.PersonStUF.HealthCheckHandler _handler;

        public HealthCheckHandler(IBus bus)
        {
            _handler = new SupportClasses.PersonStUF.HealthCheckHandler(bus, GetType().Namespace);
        }

        public async Task Handle(HealthCheckRequest message)
        {
            await _handler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
