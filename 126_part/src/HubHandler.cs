/*
 * Forwards messages arriving through Rebus to connected clients by calling a method on the client
 * proxy returned by HubHelper.GetClient<KcsHub>(). Each of the thirteen Handle overloads receives
 * one message type and makes one awaited client call. The call passes a single field, the field
 * plus the message's MessageId, or the whole message. No state is kept between calls, so the
 * overloads do not depend on each other or on call order.
 */
using Dorneno.Kcs.Core.Messages;
using Rebus.Handlers;
using Dorneno.Kcs.Products.Messages;
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Prefill.Messages;

/// <summary>
/// Handles responses and notifications from the unit. Sends them on to the client.
/// </summary>
public class HubHandler : 
	IHandleMessages<AlternateSearchResponse>,
	IHandleMessages<SearchProductResponse>,
	IHandleMessages<SearchStatusUpdated>,
	IHandleMessages<TokenFailedResponse>,
	IHandleMessages<FetchProductDetailResponse>,
	IHandleMessages<ProductBusinessExceptionMessage>,
	IHandleMessages<SearchRelatedResponse>,
	IHandleMessages<SearchStarted>,
	IHandleMessages<SearchCompleted>,
	IHandleMessages<AlternateSearchSuggestionsResponse>,
	IHandleMessages<FetchPrefillEFormLinkResponse>,
	IHandleMessages<StartPrefillResponse>,
	IHandleMessages<StartContentResponse>
{
	/// <summary>
	/// Sends the product list together with MessageId, so both values reach the client in the same
	/// call.
	/// </summary>
	public async Task Handle(SearchProductResponse message)
	{
		await HubHelper.GetClient<KcsHub>().searchResultFound(message.ProductDtoList, message.MessageId);
	}

	public async Task Handle(SearchStatusUpdated message)
	{
		await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus);
	}

	public async Task Handle(SearchRelatedResponse message)
	{
		await HubHelper.GetClient<KcsHub>().relatedProductResultFound(message.DtoList, message.MessageId);
	}

	/// <summary>
	/// Forwards no data from the message: the client receives only the bare notification.
	/// </summary>
	public async Task Handle(TokenFailedResponse message)
	{
		await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
	}

	public async Task Handle(FetchProductDetailResponse message)
	{
		await HubHelper.GetClient<KcsHub>().productDetailResponse(message.DetailDto);
	}

	/// <summary>
	/// This is the only overload that checks its input: if the message or its ExceptionDetails is
	/// null, nothing is sent and the message is dropped without notice.
	/// </summary>
	public async Task Handle(ProductBusinessExceptionMessage message)
	{
		if (message != null && message.ExceptionDetails != null)
		{
			await HubHelper.GetClient<KcsHub>().productBusinessExceptionReceived(message.ExceptionDetails);
		}
	}

	/// <summary>
	/// The whole message object is passed to the client rather than selected fields.
	/// </summary>
	public async Task Handle(SearchStarted message)
	{
		await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
	}

	public async Task Handle(SearchCompleted message)
	{
		await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
	}

	public async Task Handle(AlternateSearchResponse message)
	{
		await HubHelper.GetClient<KcsHub>().alternateSearchResponseReceived(message);
	}

	public async Task Handle(AlternateSearchSuggestionsResponse message)
	{
		await HubHelper.GetClient<KcsHub>().alternateSearchSuggestionsResponseReceived(message);
	}

	public async Task Handle(FetchPrefillEFormLinkResponse message)
	{
		// Passes the full message and also its MessageId as a separate argument.
		await HubHelper.GetClient<KcsHub>().fetchPrefillEFormLinkCompleted(message, message.MessageId);
	}

	public async Task Handle(StartPrefillResponse message)
	{
		await HubHelper.GetClient<KcsHub>().startPrefillCompleted(message);
	}

	public async Task Handle(StartContentResponse message)
	{
		await HubHelper.GetClient<KcsHub>().startContentCompleted(message);
	}
}
