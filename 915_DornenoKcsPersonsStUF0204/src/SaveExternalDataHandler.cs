using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Persons.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    /// <summary>
    /// Hands the external data of a person on to the StUF-BG persons support classes, which read no settings for it.
    /// </summary>
    public class SaveExternalDataHandler : IHandleMessages<ProcessBaseInfomationRequest>
    {
        private readonly SupportClasses.PersonStUF.SaveExternalDataHandler _handler;

        public SaveExternalDataHandler(IBus bus)
        {
            _handler = new SupportClasses.PersonStUF.SaveExternalDataHandler(bus);
        }

        public async Task Handle(ProcessBaseInfomationRequest message)
        {
            await _handler.Handle(message);
        }
    }
}
