/*
 * Receives SearchRelatedOrganizationToNative messages and delegates each to a shared handler of
 * the same name, passing the cached settings; if nothing has read those settings yet, this call
 * triggers their load.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.SupportClasses.OrganizationStUF;
using Dorneno.Kcs.Organizations.Messages;
using Rebus.Handlers;
using Rebus.Bus;

namespace Dorneno.Kcs.Organizations.StUF02041
{
	public class SearchRelatedOrganizationToNativeHandler : IHandleMessages<SearchRelatedOrganizationToNative>
	{
		private readonly SupportClasses.OrganizationStUF.SearchRelatedOrganizationToNativeHandler _searchRelatedOrganizationToNativeHandler;
		public SearchRelatedOrganizationToNativeHandler(IBus bus)
		{
			_searchRelatedOrganizationToNativeHandler = new SupportClasses.OrganizationStUF.SearchRelatedOrganizationToNativeHandler(bus, GetType().Namespace);
		}
		public async Task Handle(SearchRelatedOrganizationToNative requestMessage)
		{
			await _searchRelatedOrganizationToNativeHandler.Handle(requestMessage, HandlerSettings.AppSettings);
		}
	}
}
