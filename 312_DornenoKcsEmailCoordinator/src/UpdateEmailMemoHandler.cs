/*
 * Stores or clears an email's memo as external-entity data and answers with an
 * UpdateEmailMemoResponse carrying Success or Failed. UpdateEmailMemo returns Failed without
 * touching storage when EmailId is empty. A null or empty Memo calls the delete path; any other
 * Memo saves one memo property. Both paths use the same object id, the "Dorneno.Kcs.Email.EWS"
 * source and the Email content type. Handle replies with that result, and if anything throws it
 * logs the error and replies Failed, so the requester gets a reply on the failure path as well.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Email.Coordinator
{
	public class UpdateEmailMemoHandler : IHandleMessages<UpdateEmailMemoRequest>
	{
		private ILog _logger;
		private readonly IBus _bus;
		public IBus Bus
		{
			get { return _bus; }
		}
		public UpdateEmailMemoHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(UpdateEmailMemoHandler));
		}

		public async Task Handle(UpdateEmailMemoRequest requestMessage)
		{
			try
			{
				var actionResult = UpdateEmailMemo(requestMessage);
				await SendUpdateEmailMemoResponse(requestMessage, actionResult);
			}
			catch (Exception exception)
			{
				_logger.Error(exception);
				// If the first reply attempt threw, this sends a second reply, now marked Failed.
				await SendUpdateEmailMemoResponse(requestMessage, ActionResult.Failed);
			}
		}

		private ActionResult UpdateEmailMemo(UpdateEmailMemoRequest message)
		{
			// Starting at Failed makes an empty EmailId fall through to a Failed result.
			var actionResult = ActionResult.Failed;

			if (!string.IsNullOrEmpty(message.EmailId))
			{
				using (var externalEntityManager = new ExternalEntityDataManager())
				{
					// An empty memo is removed through the delete call rather than saved as an
					// empty value.
					if (string.IsNullOrEmpty(message.Memo))
					{
						externalEntityManager.DeleteExternalEntity(message.EmailId, "Dorneno.Kcs.Email.EWS", StringFunctions.ToString(EntityFqdn.Email));
					}
					else
					{
						// ObjectId, source and content type match the delete call's arguments, so
						// saving and clearing address the same entity.
						var externalMemoProperty = new ExternalEntityDto() { ObjectId = message.EmailId };
						externalMemoProperty.ObjectSource = "Dorneno.Kcs.Email.EWS";
						externalMemoProperty.ObjectContentType = StringFunctions.ToString(EntityFqdn.Email);
						externalMemoProperty.PropertyList = new List<ExternalPropertyDto>();
						var memoProperty = new ExternalPropertyDto() { PropertyName = "DORNENO.KCS.EMAIL.DTOS.EMAILTO.MEMO", PropertyValue = message.Memo };
						externalMemoProperty.PropertyList.Add(memoProperty);
						externalEntityManager.SaveExternalEntityData(externalMemoProperty);
					}
					// Reached only if the delete or save returned without throwing; a throw skips
					// it and Handle's catch replies Failed.
					actionResult = ActionResult.Success;
				}
			}
			return actionResult;
		}

		private async Task SendUpdateEmailMemoResponse(UpdateEmailMemoRequest requestMessage, ActionResult actionResult)
		{
			// MessageContext.Current is only available while Rebus is handling a message, so this
			// must run inside Handle's call chain.
			UpdateEmailMemoResponse responseMessage = new UpdateEmailMemoResponse
			{
				Handler = GetType().FullName,
				MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
				SessionId = requestMessage.SessionId,
				UserId = requestMessage.UserId,
				UICulture = requestMessage.UICulture,
				Result = actionResult
			};

			var replyMessage = MessageExtension.InstantiateFrom(responseMessage, requestMessage);
			await AldevikBus.Reply(Bus, replyMessage);
		}
	}
}
