using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Documents.Dtos;
using Rebus.Pipeline;
using Dorneno.Kcs.SupportClasses.Eduarte;
using Dorneno.Kcs.Documents.Messages;

namespace Dorneno.Kcs.Documents.Eduarte
{
	/// <summary>
	/// This handler is used to search for documents that are related to a LegalEntity
	/// </summary>
	public class SeachRelatedDocumentToEntityHandler : IHandleMessages<SearchRelatedDocumentToEntity>
	{
		private ILog _logger;
		private readonly IBus _bus;
		public IBus Bus { get { return _bus; } }

		private bool isSearchStartedMessageSent;
		public SeachRelatedDocumentToEntityHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(SeachRelatedDocumentToEntityHandler));
		}


		/// <summary>
		/// Handler of SearchRelatedDocumentToEntity
		/// </summary>
		public async Task Handle(SearchRelatedDocumentToEntity message)
		{
			// Nothing at all is sent back when SearchRelatedObject is null: no started, completed,
			// result or error message.
			try
			{
				if (message.SearchRelatedObject != null)
				{
					// Started, results, completed must go out in this order; the completed notice
					// is what tells the caller that no more result messages will follow.
					await SendSearchStartedNotification(message);
					await SearchRelatedDocument(message);
					await SendSearchCompletedNotification(message);
				}
			}
			catch (Exception ex)
			{
				// Any failure, including one while sending, becomes a
				// DocumentBusinessExceptionMessage sent to the caller's return address.
				_logger.Error(ex);
				if (Bus != null)
				{
					var responseMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
					await AldevikBus.Send(Bus, message.ReturnAddress, responseMessage);
					// Sent after the error so the caller still gets its end-of-search notice. It
					// is skipped when the failure happened before the started notice set the flag.
					await SendSearchCompletedNotification(message);
				}
			}
		}

		/// <summary>
		/// Searches the document
		/// </summary>
		private async Task SearchRelatedDocument(SearchRelatedDocumentToEntity message)
		{
			var documentDtoList = new List<DocumentDto>();

			// The connection is made per request and uses the caller's log-on name.
			var serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
			try
			{
				serviceConnection.InitConnection();
				if (serviceConnection.ConnectClient == null)
				{
					// A failed connection is only logged. The search still ends normally, with started
					// and completed notices but no error reply.
					_logger.Error("Failed to initialize Dorneno Connect Connection!!!");
				}

				if (documentDtoList != null && documentDtoList.Count > 0)
				{
					_logger.Debug("No. of documents " + documentDtoList.Count);
					await SendResponseMessage(documentDtoList.ToList<BaseDto>(), message);
				}
				else
				{
					_logger.Debug("No. of documents is 0 ");
				}
			}
			finally
			{
				// Also reached when an exception is thrown above, so the connection is always
				// closed.
				serviceConnection.CloseConnection();
			}
		}
		#region Send Messages
		/// <summary>
		/// Creates and sends response messages with the found documents to the caller. 
		/// </summary>
		/// <param name="documentDtoList">The documents to include.</param>
		/// <param name="requestMessage">The request message the documents belong to.</param>
		private async Task SendResponseMessage(List<BaseDto> documentDtoList, SearchRelatedDocumentToEntity requestMessage)
		{
			// Results are sent in batches of HandlerSettings.ResultPerResponse DTOs, each as its
			// own response message that carries the same request identifiers.
			var splitDocumentDtoList = documentDtoList.Split(HandlerSettings.ResultPerResponse);

			foreach (var fileList in splitDocumentDtoList)
			{
				var responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedDocumentToEntity, SearchRelatedResponse>(requestMessage);
				responseMessage.Handler = GetType().FullName;
				// This is Rebus's correlation-id header of the message being handled. It lets the
				// caller match every reply to its request. MessageContext.Current only exists
				// while Rebus is handling a message.
				responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
				responseMessage.SessionId = requestMessage.SessionId;
				responseMessage.UniqueId = requestMessage.UniqueId;
				responseMessage.DtoList = fileList;
				responseMessage.UserId = requestMessage.UserId;
				responseMessage.UICulture = requestMessage.UICulture;
				// Here the batches are typed as documents, while the file handler marks its
				// responses as files.
				responseMessage.ResponseEntityType = EntityFqdn.Document;

				await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
			}
		}

		/// <summary>
		/// Creates and sends a search started message to the caller.
		/// </summary>
		/// <param name="requestMessage">The request message the search belongs to.</param>
		private async Task SendSearchStartedNotification(SearchRelatedDocumentToEntity requestMessage)
		{
			var searchStartedMessage = new SearchStarted()
			{
				Handler = this.GetType().FullName,
				ContentType = EntityFqdn.Document,
				MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
				UniqueId = requestMessage.UniqueId
			};

			var responseMessage = searchStartedMessage.InstantiateFrom<SearchRelatedDocumentToEntity, SearchStarted>(requestMessage);
			// The flag is set before sending. If this send throws, the catch in Handle still sends
			// a completed notice.
			isSearchStartedMessageSent = true;
			await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
		}

		/// <summary>
		/// Creates and sends a serach completed message to the caller
		/// </summary>
		private async Task SendSearchCompletedNotification(SearchRelatedDocumentToEntity requestMessage)
		{
			// A completed notice goes out only after a started notice for this request, so the
			// caller never gets an unpaired completed.
			if (isSearchStartedMessageSent)
			{
				var searchCompletedMessage = new SearchCompleted()
				{
					Handler = this.GetType().FullName,
					ContentType = EntityFqdn.Document,
					MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
					UniqueId = requestMessage.UniqueId
				};

				var responseMessage = searchCompletedMessage.InstantiateFrom<SearchRelatedDocumentToEntity, SearchCompleted>(requestMessage);
				// The flag is cleared before sending. If this send throws and Handle's catch calls
				// here again, no second completed notice goes out.
				isSearchStartedMessageSent = false;
				await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
			}
		}
		#endregion
	}
}
