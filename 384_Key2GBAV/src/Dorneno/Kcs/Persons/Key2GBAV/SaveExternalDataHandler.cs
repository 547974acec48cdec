/*
 * Passes each ProcessBaseInfomationRequest to a Key2GBAV support handler built from the bus and
 * this namespace; unlike the sibling handlers it forwards the message alone, without
 * HandlerSettings.AppSettings.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.Key2GBAV
{
    public class SaveExternalDataHandler : IHandleMessages<ProcessBaseInfomationRequest>
    {
        SupportClasses.Key2GBAV.SaveExternalDataHandler _saveExternalDataHandler;
        public SaveExternalDataHandler(IBus bus)
        {
            _saveExternalDataHandler = new SupportClasses.Key2GBAV.SaveExternalDataHandler(bus, GetType().Namespace);
        }

        public async Task Handle(ProcessBaseInfomationRequest message)
        {
            await _saveExternalDataHandler.Handle(message);
        }
    }
}
