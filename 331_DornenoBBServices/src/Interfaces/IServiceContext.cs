/*
 * Groups access to both services behind one context through read-only properties.
 */
using Dorneno.BB.BerichtenBoxServiceWrapper.BBValidationService;

namespace Dorneno.BB.Services.Interfaces
{
	public interface IServiceContext
	{
		IBBService BbService { get; }
		IConnectService ConnectService { get; }
	}
}
