/*
 * Receives ProcessBaseInfomationRequest messages and forwards each to a shared save handler built
 * from the bus and this namespace's name; unlike the other organization handlers here, it passes
 * no settings dictionary with the call.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.OrganizationStUF;
using Dorneno.Kcs.Core.Messages;
using Rebus.Handlers;
using Rebus.Bus;

namespace Dorneno.Kcs.Organizations.StUF02041
{
    public class SaveExternalDataHandler : IHandleMessages<ProcessBaseInfomationRequest>
    {
		private readonly SupportClasses.OrganizationStUF.SaveExternalDataHandler _saveExternalDataHandler;
		public SaveExternalDataHandler(IBus bus)
        {
			_saveExternalDataHandler = new SupportClasses.OrganizationStUF.SaveExternalDataHandler(bus, GetType().Namespace);
        }

        public async Task Handle(ProcessBaseInfomationRequest requestMessage)
        {
			await _saveExternalDataHandler.Handle(requestMessage);
        }
    }
}
