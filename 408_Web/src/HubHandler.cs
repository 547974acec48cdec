/*
 * Relays response and status messages from the contact history backend to hub clients, acting as a
 * Rebus message handler. Rebus delivers each incoming message to the matching Handle overload.
 * That overload hands the message, or one of its properties, to a single method on the client
 * proxy returned by HubHelper.GetClient<KcsHub>(). Most handlers write a debug log line first. The
 * only state is the logger, so handlers need no particular call order and keep nothing between
 * messages.
 */
using System;
using log4net;
using Rebus.Handlers;
using Dorneno.Kcs.ContactHistory.Messages;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.ContactHistory.Web;
using System.Threading.Tasks;

/// <summary>
/// The class declares sixteen IHandleMessages interfaces, one per message type, and each type has
/// its own Handle overload below.
/// </summary>
public class HubHandler :
	IHandleMessages<DeleteContactHistoryResponse>,
	IHandleMessages<TokenFailedResponse>,
	IHandleMessages<SearchRelatedResponse>,
	IHandleMessages<SearchContactHistoryResponse>,
	IHandleMessages<SearchStatusUpdated>,
	IHandleMessages<ContactHistoryBusinessExceptionMessage>,
	IHandleMessages<SearchStarted>,
	IHandleMessages<SearchCompleted>,
	IHandleMessages<FetchDetailResponse>,
	IHandleMessages<CreateReportResponse>,
	IHandleMessages<CreateContactHistoryResponse>,
	IHandleMessages<SearchRelatedCallbackAttemptResponse>,
	IHandleMessages<FetchContactQuestionAnswerResponse>,
	IHandleMessages<MarkDeleteStateContactHistoryResponse>,
	IHandleMessages<SearchPrivateFieldValidationResponse>,
	IHandleMessages<FetchStatisticResponse>
{
	/// <summary>
	/// The logger is assigned once in the constructor and never reassigned.
	/// </summary>
	private ILog _logger;

	public HubHandler()
	{
		_logger = LogManager.GetLogger(typeof(HubHandler));
	}

	public async Task Handle(DeleteContactHistoryResponse message)
	{
		_logger.Debug("DeleteContactHistoryResponse response received");
		// Awaiting the client call means any exception it throws propagates out of Handle, so
		// Rebus treats the message as failed.
		await HubHelper.GetClient<KcsHub>().deleteContacthistoryEntityResponse(message);
	}

	public async Task Handle(TokenFailedResponse message)
	{
		_logger.Debug("TokenFailedResponse response received");
		await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
	}

	public async Task Handle(ContactHistoryBusinessExceptionMessage message)
	{
		_logger.Debug("ContactHistoryBusinessExceptionMessage response received");

		// A null message or one without ExceptionDetails is dropped silently: no client call is
		// made and no error is raised.
		if (message != null && message.ExceptionDetails != null)
		{
			await HubHelper.GetClient<KcsHub>().contactHistoryBusinessExceptionReceived(message.ExceptionDetails);
		}
	}

	public async Task Handle(CreateContactHistoryResponse message)
	{
		_logger.Debug("CreateContactHistoryResponse response received");
		// The whole response is serialized with Json.NET, so clients get the full message as a
		// JSON string as well as the separate Result value.
		string messageJson = JsonConvert.SerializeObject(message);

		await HubHelper.GetClient<KcsHub>().createContactHistoryResult(message.Result, messageJson);
	}

	public async Task Handle(SearchRelatedResponse message)
	{
		_logger.Debug("SearchRelatedResponse response received");
		// MessageId is passed along with the result list, and the related callback and contact
		// history searches below do the same.
		await HubHelper.GetClient<KcsHub>().relatedContactHistoryResultFound(message.DtoList, message.MessageId);
	}

	public async Task Handle(SearchRelatedCallbackAttemptResponse message)
	{
		_logger.Debug("SearchRelatedCallbackAttemptResponse response received");
		await HubHelper.GetClient<KcsHub>().relatedCallbackAttemptResultFound(message.DtoList, message.MessageId);
	}

	public async Task Handle(SearchContactHistoryResponse message)
	{
		_logger.Debug("SearchContactHistoryResponse response received");
		await HubHelper.GetClient<KcsHub>().searchResultFound(message.ContactHistoryDtoList, message.MessageId);
	}

	public async Task Handle(SearchPrivateFieldValidationResponse message)
	{
		// This is the only handler here that writes no debug log line before forwarding.
		await HubHelper.GetClient<KcsHub>().searchPrivateFieldValidationResponse(message.SearchPrivateFieldValidationDto);
	}

	public async Task Handle(SearchStatusUpdated message)
	{
		_logger.Debug("SearchStatusUpdated response received");
		await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus);
	}

	public async Task Handle(SearchStarted message)
	{
		_logger.Debug("SearchStarted response received");
		// The entire SearchStarted message is forwarded rather than a single property, as the
		// completed, report, question answer, delete state and statistic handlers also do.
		await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
	}

	public async Task Handle(SearchCompleted message)
	{
		_logger.Debug("SearchCompleted response received");
		await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
	}

	public async Task Handle(FetchDetailResponse message)
	{
		_logger.Debug("FetchDetailResponse response received");
		await HubHelper.GetClient<KcsHub>().detailResponse(message.DetailDto);
	}

	public async Task Handle(CreateReportResponse message)
	{
		_logger.Debug("CreateReportResponse response received");
		await HubHelper.GetClient<KcsHub>().createReportResponse(message);
	}

	public async Task Handle(FetchContactQuestionAnswerResponse message)
	{
		_logger.Debug("FetchContactQuestionAnswerResponse response received");
		await HubHelper.GetClient<KcsHub>().fetchContactQuestionAnswerResponse(message);
	}

	public async Task Handle(MarkDeleteStateContactHistoryResponse message)
	{
		_logger.Debug("MarkDeleteStateContactHistoryResponse response received");
		await HubHelper.GetClient<KcsHub>().MarkDeleteStateContactHistoryResponse(message);
	}

	public async Task Handle(FetchStatisticResponse message)
	{
		_logger.Debug("FetchStatisticResponse response received");
		await HubHelper.GetClient<KcsHub>().fetchStatisticResponse(message);
	}
}
