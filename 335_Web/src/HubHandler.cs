/*
 * Receives six Rebus message types and passes each to its own method on the client object that
 * HubHelper.GetClient<KcsHub>() returns, awaiting that call so each handler finishes only after
 * forwarding. No state is kept between messages.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Baskets.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Baskets.Web;

public class HubHandler :
	Rebus.Handlers.IHandleMessages<PrintBasketResponse>,
	Rebus.Handlers.IHandleMessages<EmailBasketResponse>,
	Rebus.Handlers.IHandleMessages<BasketBusinessExceptionMessage>,
	Rebus.Handlers.IHandleMessages<SearchScannerResponse>,
	Rebus.Handlers.IHandleMessages<ScanBasketResponse>,
	Rebus.Handlers.IHandleMessages<TokenFailedResponse>
{
	public async Task Handle(PrintBasketResponse message)
	{
		await HubHelper.GetClient<KcsHub>().printBasketResponseReceived(message);
	}

	public async Task Handle(EmailBasketResponse message)
	{
		await HubHelper.GetClient<KcsHub>().emailBasketResponseReceived(message);
	}

	public async Task Handle(BasketBusinessExceptionMessage message)
	{
		// A null message, or one without ExceptionDetails, is dropped silently, and only the
		// details are forwarded, not the whole message.
		if (message?.ExceptionDetails != null)
		{
			await HubHelper.GetClient<KcsHub>().basketBusinessExceptionReceived(message.ExceptionDetails);
		}
	}

	public async Task Handle(ScanBasketResponse message)
	{
		await HubHelper.GetClient<KcsHub>().scanBasketResponse(message);
	}

	public async Task Handle(SearchScannerResponse message)
	{
		await HubHelper.GetClient<KcsHub>().searchScannerResponse(message);
	}

	public async Task Handle(TokenFailedResponse message)
	{
		// No message content is passed on; the call only signals that a token failure arrived.
		await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
	}
}
