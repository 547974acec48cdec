using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Products.Typo3
{
    /// <summary>
    /// Hands the periodic health check on to the Typo3 support classes with this program's settings.
    /// </summary>
    public class HealthCheckHandler : IHandleMessages<HealthCheckRequest>
    {
        private readonly SupportClasses.Typo3.HealthCheckHandler _handler;

        public HealthCheckHandler(IBus bus)
        {
            _handler = new SupportClasses.Typo3.HealthCheckHandler(bus, GetType().Namespace);
        }

        public async Task Handle(HealthCheckRequest message)
        {
            await _handler.Handle(message, HandlerSettings.AppSettings);
        }
    }
}
