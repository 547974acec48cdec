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
using Rebus.Pipeline;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.Eduarte;

namespace Dorneno.Kcs.Documents.Eduarte
{
	/// <summary>
	/// This handler is used to search for documents that are related to a LegalEntity
	/// </summary>
	public class SeachRelatedFileDocumentToEntityHandler : IHandleMessages<SearchRelatedFileDocumentToEntity>
	{
		private ILog _logger;
		private readonly IBus _bus;
		public IBus Bus { get { return _bus; } }

		private bool isSearchStartedMessageSent;
		public SeachRelatedFileDocumentToEntityHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(SeachRelatedFileDocumentToEntityHandler));
		}


		/// <summary>
		/// Handler of SearchRelatedFileDocumentToEntity
		/// </summary>
		public async Task Handle(SearchRelatedFileDocumentToEntity message)
		{
			try
			{
				// A null SearchRelatedObject produces no reply of any kind.
				if (message.SearchRelatedObject != null)
				{
					await SendSearchStartedNotification(message);
					// If the object is not a document from a source matching the filter, this
					// sends nothing, and the caller gets only the started and completed notices.
					await SearchRelatedFileDocument(message);
					await SendSearchCompletedNotification(message);
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex);
				if (Bus != null)
				{
					var responseMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, ex);
					await AldevikBus.Send(Bus, message.ReturnAddress, responseMessage);
					// Ends the search for the caller after the error reply, but only if the
					// started notice was already sent.
					await SendSearchCompletedNotification(message);
				}
			}
		}

		/// <summary>
		/// Searches the document
		/// </summary>
		private async Task SearchRelatedFileDocument(SearchRelatedFileDocumentToEntity message)
		{
			// All of these conditions must hold; an object without a source gets an empty result.
			if (message != null &&
				message.SearchRelatedObject != null &&
				!string.IsNullOrEmpty(message.SearchRelatedObject.ObjectType) &&
				EntityFqdn.Document == StringFunctions.ToEntityFqdn(message.SearchRelatedObject.ObjectType) &&
				message.SearchRelatedObject.ObjectSource != null &&
				message.SearchRelatedObject.ObjectSource.ToUpperInvariant().Contains(".VELVIVIA"))
			{
				var fileDocumentDtoList = new List<FileDocumentDto>();

				var serviceConnection = new DeelnemerConnection(HandlerSettings.ApiUrl, message.LogOnName);
				try
				{
					serviceConnection.InitConnection();
					if (serviceConnection.ConnectClient == null)
					{
						// A failed connection is only logged, and the request still finishes with a
						// normal completed notice.
						_logger.Error("Failed to initialize Dorneno Connect Connection!!!");
					}

					if (fileDocumentDtoList != null && fileDocumentDtoList.Count > 0)
					{
						_logger.Debug("No. of documents " + fileDocumentDtoList.Count);
						await SendResponseMessage(fileDocumentDtoList.ToList<BaseDto>(), message);
					}
					else
					{
						_logger.Debug("No. of documents is 0 ");
					}
				}
				finally
				{
					// Also reached when an exception is thrown above.
					serviceConnection.CloseConnection();
					serviceConnection = null;
				}
			}
		}
		#region Send Messages
		/// <summary>
		/// Creates and sends a response message with the found documents to the caller. 
		/// </summary>
		/// <param name="fileDocumentDtoList">The documents to include.</param>
		/// <param name="requestMessage">The request message the documents belong to.</param>
		private async Task SendResponseMessage(List<BaseDto> fileDocumentDtoList, SearchRelatedFileDocumentToEntity requestMessage)
		{
			// Unlike the other handlers, all results go out in a single response, with no split by
			// ResultPerResponse.
			var responseMessage = new SearchRelatedResponse().InstantiateFrom<SearchRelatedFileDocumentToEntity, SearchRelatedResponse>(requestMessage);
			responseMessage.Handler = GetType().FullName;
			responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
			responseMessage.SessionId = requestMessage.SessionId;
			responseMessage.UniqueId = requestMessage.UniqueId;
			responseMessage.DtoList = fileDocumentDtoList;
			responseMessage.UserId = requestMessage.UserId;
			responseMessage.UICulture = requestMessage.UICulture;
			// These responses are typed as files, matching the ContentType of the started and
			// completed notices.
			responseMessage.ResponseEntityType = EntityFqdn.File;

			await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
		}

		/// <summary>
		/// Creates and sends a search started message to the caller.
		/// </summary>
		/// <param name="requestMessage">The request message the search belongs to.</param>
		private async Task SendSearchStartedNotification(SearchRelatedFileDocumentToEntity requestMessage)
		{
			var searchStartedMessage = new SearchStarted()
			{
				Handler = this.GetType().FullName,
				ContentType = EntityFqdn.File,
				MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
				UniqueId = requestMessage.UniqueId
			};

			var responseMessage = searchStartedMessage.InstantiateFrom<SearchRelatedFileDocumentToEntity, SearchStarted>(requestMessage);
			// The flag is set before sending, so a failed send is still followed by a completed
			// notice from the catch in Handle.
			isSearchStartedMessageSent = true;
			await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
		}

		/// <summary>
		/// Creates and sends a serach completed message to the caller
		/// </summary>
		private async Task SendSearchCompletedNotification(SearchRelatedFileDocumentToEntity requestMessage)
		{
			// The completed notice is sent only when a started notice went out first, at most once
			// per started notice.
			if (isSearchStartedMessageSent)
			{
				var searchCompletedMessage = new SearchCompleted()
				{
					Handler = this.GetType().FullName,
					ContentType = EntityFqdn.File,
					MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
					UniqueId = requestMessage.UniqueId
				};

				var responseMessage = searchCompletedMessage.InstantiateFrom<SearchRelatedFileDocumentToEntity, SearchCompleted>(requestMessage);
				// The flag is cleared before sending, so a retry from the catch cannot send a
				// duplicate.
				isSearchStartedMessageSent = false;
				await AldevikBus.Send(Bus, requestMessage.ReturnAddress, responseMessage);
			}
		}
		#endregion
	}
}
