/*
 * Relays bus replies and search progress events to SignalR clients of KcsHub: most Handle methods
 * get a client proxy through HubHelper and call a browser-side function named after the message.
 * The calls go through dynamic, so those function names are bound only at runtime, and a mismatch
 * with the client script is not caught by the compiler. The handlers share no state, so the bus
 * can deliver these messages in any order.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Notes.Messages;
using log4net;
using Microsoft.AspNet.SignalR;
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using System.Web;

namespace Dorneno.Kcs.Notes.Web
{
	public class HubHandler : IHandleMessages<FetchNotificationMessageResponse>, IHandleMessages,
		IHandleMessages<AddNotificationMessageViewerResponse>, IHandleMessages<TokenFailedResponse>, IHandleMessages<SearchRelatedResponse>, IHandleMessages<NoteBusinessExceptionMessage>,
		IHandleMessages<SearchNoteResponse>, IHandleMessages<SearchStatusUpdated>, IHandleMessages<SearchStarted>, IHandleMessages<SearchCompleted>,
		IHandleMessages<AddNoteResponse>, IHandleMessages<DeleteNoteResponse>, IHandleMessages<BulkDeleteNoteResponse>
	{
		/// <summary>
		/// Sends only the note DTO list and the MessageId rather than the whole response; the
		/// related-notes handler below follows the same shape.
		/// </summary>
		public async Task Handle(SearchNoteResponse message)
		{
			dynamic client = HubHelper.GetClient<KcsHub>();
			await client.searchResultFound(message.NoteDtoList, message.MessageId);
		}

		public async Task Handle(DeleteNoteResponse message)
		{
			dynamic client = HubHelper.GetClient<KcsHub>();
			// Whole message objects passed like this are serialized to the client as they are, so
			// renaming their properties changes what the browser script receives.
			await client.deleteNoteEntityResponse(message);
		} 		public async Task Handle(FetchNotificationMessageResponse message)
		{
			dynamic client = HubHelper.GetClient<KcsHub>();
			await client.fetchNotificationResultFound(message, message.MessageId);
		}

		public async Task Handle(TokenFailedResponse message)
		{
			dynamic client = HubHelper.GetClient<KcsHub>();
			// No arguments are passed, so none of the message's content reaches the client.
			await client.tokenFailedResponse();
		}

		public async Task Handle(AddNoteResponse message)
		{
			dynamic client = HubHelper.GetClient<KcsHub>();
			await client.addNoteCompleted(message);
		}

		public async Task Handle(SearchRelatedResponse message)
		{
			dynamic client = HubHelper.GetClient<KcsHub>();
			await client.relatedNoteResultFound(message.DtoList, message.MessageId);
		}

		public async Task Handle(NoteBusinessExceptionMessage message)
		{
			// Skips the call when the message or its details are null, so clients never receive a
			// null exception payload.
			if (message != null && message.ExceptionDetails != null)
			{
				dynamic client = HubHelper.GetClient<KcsHub>();
				await client.noteBusinessExceptionReceived(message.ExceptionDetails);
			}
		}
		public async Task Handle(AddNotificationMessageViewerResponse message) { }

		public async Task Handle(SearchStatusUpdated message)
		{
			dynamic client = HubHelper.GetClient<KcsHub>();
			// Forwards only the SearchStatus value, not the event object.
			await client.updateSearchStatus(message.SearchStatus);
		}

		public async Task Handle(SearchStarted message)
		{
			dynamic client = HubHelper.GetClient<KcsHub>();
			await client.searchStartedNotification(message);
		}

		public async Task Handle(SearchCompleted message)
		{
			dynamic client = HubHelper.GetClient<KcsHub>();
			await client.searchCompletedNotification(message);
		}

		public async Task Handle(BulkDeleteNoteResponse message)
		{
			dynamic client = HubHelper.GetClient<KcsHub>();
			await client.bulkDeleteNoteResponse(message);
		}
	}
}
