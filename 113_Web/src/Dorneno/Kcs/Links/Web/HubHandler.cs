/*
 * Forwards messages arriving from the Rebus bus to SignalR clients of KcsHub, one Handle method
 * per message type. Each handler gets a dynamic client proxy from HubHelper.GetClient and awaits
 * one client call, passing either the whole message or selected fields. The only state is the
 * logger, and handlers have no required call order.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Links.Messages;
using log4net;
using Microsoft.AspNet.SignalR.Hubs;
using Rebus.Handlers;

namespace Dorneno.Kcs.Links.Web
{
	public class HubHandler : IHandleMessages<CreateOrUpdateLinkResponse>, IHandleMessages, IHandleMessages<DeleteLinkResponse>, IHandleMessages<FetchLinkDetailResponse>, IHandleMessages<SearchLinkResponse>, IHandleMessages<LinkBusinessExceptionMessage>, IHandleMessages<SearchStarted>, IHandleMessages<SearchCompleted>, IHandleMessages<SearchStatusUpdated>, IHandleMessages<SearchRelatedResponse>, IHandleMessages<TokenFailedResponse>
	{
		/// <summary>
		/// Logger named after this type; most handlers write one Debug line to it before
		/// forwarding.
		/// </summary>
		private ILog _logger;

		public HubHandler()
		{
			_logger = LogManager.GetLogger(typeof(HubHandler));
		}

		public async Task Handle(SearchStarted message)
		{
			HubHandler hubHandler = this;
			hubHandler._logger.Debug("search started response");
			await HubHelper.GetClient<KcsHub>().searchStartedNotification(message);
		}

		public async Task Handle(SearchStatusUpdated message)
		{
			HubHandler hubHandler = this;
			hubHandler._logger.Debug("search status response");
			// Sends only the status and the message id, not the whole message.
			await HubHelper.GetClient<KcsHub>().updateSearchStatus(message.SearchStatus, message.MessageId);
		}

		public async Task Handle(SearchCompleted message)
		{
			HubHandler hubHandler = this;
			hubHandler._logger.Debug("search completed response");
			await HubHelper.GetClient<KcsHub>().searchCompletedNotification(message);
		}

		public async Task Handle(LinkBusinessExceptionMessage message)
		{
			// A null message or null ExceptionDetails sends nothing to clients and logs nothing.
			if (message != null && message.ExceptionDetails != null)
			{
				await HubHelper.GetClient<KcsHub>().linkBusinessExceptionReceived(message.ExceptionDetails);
			}
		}

		public async Task Handle(DeleteLinkResponse message)
		{
			HubHandler hubHandler = this;
			hubHandler._logger.Debug("delete link response");
			await HubHelper.GetClient<KcsHub>().deleteLinkResponse(message);
		}

		public async Task Handle(FetchLinkDetailResponse message)
		{
			HubHandler hubHandler = this;
			hubHandler._logger.Debug("fetch detail response");
			await HubHelper.GetClient<KcsHub>().detailResponse(message);
		}

		public async Task Handle(SearchLinkResponse message)
		{
			HubHandler hubHandler = this;
			hubHandler._logger.Debug("Create Link Response");
			// Unpacks the result list and the message id into separate client arguments.
			await HubHelper.GetClient<KcsHub>().searchResultFound(message.LinkDtoList, message.MessageId);
		}

		public async Task Handle(CreateOrUpdateLinkResponse message)
		{
			HubHandler hubHandler = this;
			hubHandler._logger.Debug("Create Link Response");
			// Sends Result and also the full message as a second argument.
			await HubHelper.GetClient<KcsHub>().createLinkResponse(message.Result, message);
		}

		public async Task Handle(SearchRelatedResponse message)
		{
			// This handler alone passes the message to GetClient; every other handler calls it
			// without arguments.
			await HubHelper.GetClient<KcsHub>(message).relatedLinkResultFound(message.DtoList, message.MessageId);
		}

		public async Task Handle(TokenFailedResponse message)
		{
			// No message content is forwarded; the client call carries no arguments.
			await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
		}
	}
}
