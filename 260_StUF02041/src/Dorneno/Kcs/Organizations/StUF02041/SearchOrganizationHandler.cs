/*
 * Receives SearchOrganizationRequest messages and hands each, with the lazily loaded handler
 * settings, to a shared search handler; the wrapper holds no other state and creates that handler
 * per instance from the bus and namespace name.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.OrganizationStUF;
using Dorneno.Kcs.Organizations.Messages;
using Rebus.Handlers;
using Rebus.Bus;

namespace Dorneno.Kcs.Organizations.StUF02041
{
    public class SearchOrganizationHandler : IHandleMessages<SearchOrganizationRequest>
    {
	    private readonly SupportClasses.OrganizationStUF.SearchOrganizationHandler _searchOrganizationHandler;
		public SearchOrganizationHandler(IBus bus)
        {
	        _searchOrganizationHandler = new SupportClasses.OrganizationStUF.SearchOrganizationHandler(bus, GetType().Namespace);
        }
        public async Task Handle(SearchOrganizationRequest requestMessage)
        {
	        await _searchOrganizationHandler.Handle(requestMessage, HandlerSettings.AppSettings);
        }
    }
}
