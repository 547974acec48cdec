/*
 * Receives CreateOrganizationRequest messages and forwards each, with the cached handler settings,
 * to a shared create handler built from the bus and this namespace's name.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.OrganizationStUF;
using Dorneno.Kcs.Organizations.Messages;
using Rebus.Handlers;
using Rebus.Bus;

namespace Dorneno.Kcs.Organizations.StUF02041
{
    public class CreateOrganizationHandler : IHandleMessages<CreateOrganizationRequest>
    {
        Dorneno.Kcs.SupportClasses.OrganizationStUF.CreateOrganizationHandler _createOrganizationHandler;
        public CreateOrganizationHandler(IBus bus)
        {
            // GetType().Namespace is passed instead of a literal, so moving the class to another
            // namespace changes the value the shared handler receives.
            _createOrganizationHandler = new Dorneno.Kcs.SupportClasses.OrganizationStUF.CreateOrganizationHandler(bus, GetType().Namespace);
        }

        public async Task Handle(CreateOrganizationRequest requestMessage)
        {
            await _createOrganizationHandler.Handle(requestMessage, HandlerSettings.AppSettings);
        }
    }
}
