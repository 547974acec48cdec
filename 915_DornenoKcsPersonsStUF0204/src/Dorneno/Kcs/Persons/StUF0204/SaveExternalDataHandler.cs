using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Persons.StUF0204
{
    public class SaveExternalDataHandler : IHandleMessages<ProcessBaseInfomationRequest>
    {
        SupportClasses.PersonStUF.SaveExternalDataHandler _saveExternalDataHandler;
        public SaveExternalDataHandler(IBus bus)
        {
            // This type's namespace identifies the plugin to the shared handler.
            _saveExternalDataHandler = new SupportClasses.PersonStUF.SaveExternalDataHandler(bus);
        }

        public async Task Handle(ProcessBaseInfomationRequest message)
        {
            // Unlike the other handlers, no settings dictionary is passed here.
            await _saveExternalDataHandler.Handle(message);
        }
    }
}
