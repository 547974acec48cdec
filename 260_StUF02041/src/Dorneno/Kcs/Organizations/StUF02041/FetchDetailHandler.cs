/*
 * Receives FetchOrganizationDetailRequest messages and passes each to a shared fetch handler
 * together with the cached settings; the wrapped handler is built once per instance from the bus
 * and this namespace's name.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.OrganizationStUF;
using Dorneno.Kcs.Organizations.Messages;
using Rebus.Handlers;
using Rebus.Bus;

namespace Dorneno.Kcs.Organizations.StUF02041
{
	[Schema(ClassType.Organizations)]
    public class FetchDetailHandler : IHandleMessages<FetchOrganizationDetailRequest>
    {
	    private readonly SupportClasses.OrganizationStUF.FetchDetailHandler _fetchDetailHandler;
		public FetchDetailHandler(IBus bus)
        {
	        _fetchDetailHandler = new SupportClasses.OrganizationStUF.FetchDetailHandler(bus, GetType().Namespace);
        }
        public async Task Handle(FetchOrganizationDetailRequest requestMessage)
        {
	        await _fetchDetailHandler.Handle(requestMessage, HandlerSettings.AppSettings);
        }
    }
}
