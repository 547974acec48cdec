using System;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Email.Receive
{
	/// <summary _locid="1">
	/// Handler class for delete email request
	/// </summary>
	public class DeleteEmailHandler : IHandleMessages<DeleteEmailRequest>
	{
		public IBus Bus
		{
			get
			{
				return _bus;
			}
		}
		
		private readonly IBus _bus;
		private ILog _logger;
		/// <summary _locid="3">
		/// Constructor method
		/// </summary>
		/// <param name="bus" _locid="4">The bus.</param>
		public DeleteEmailHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof(DeleteEmailHandler));
		}

		/// <summary _locid="7">
		/// Handle request method
		/// </summary>
		/// <param name="message" _locid="8">The delete email request.</param>
		public async Task Handle(DeleteEmailRequest message)
		{
			DeleteEmailResponse deleteEmailResponse = new DeleteEmailResponse();
			try
			{
				// A null list is replaced so that EntityId can be appended and DeleteMailRecords
				// always gets a list.
				if (message.EmailUniqueNumberList == null)
				{
					message.EmailUniqueNumberList = new System.Collections.Generic.List<string>();
				}
				// A single EntityId is deleted together with any ids already in the list.
				if (!string.IsNullOrEmpty(message.EntityId))
				{
					message.EmailUniqueNumberList.Add(message.EntityId);
				}
				bool result = DeleteMailRecords(message.EmailUniqueNumberList, message.UserId, message.SessionId);
				deleteEmailResponse.MessageId = message.MessageId;
				// On a false result, only the response is sent; no unlock is requested.
				deleteEmailResponse.Result = result == true ? ActionResult.OK : ActionResult.ERROR;
				deleteEmailResponse.UniqueId = message.UniqueId;
				// Send the message to unlock the email.
				if (result)
				{
					// Every deleted id is unlocked.
					foreach (var emailId in message.EmailUniqueNumberList)
					{
						var _unlockEmailRequest = new UnlockEmailRequest()
						{
							EmailUniqueId = emailId
						};

						_unlockEmailRequest.SessionId = message.SessionId;
						_unlockEmailRequest.LogOnName = message.LogOnName;
						_unlockEmailRequest.FromHandler = "Dorneno.Kcs.Email.Receive";

						await AldevikBus.Send(Bus, ComponentQueueName.EMAIL_COORDINATOR, _unlockEmailRequest);
					}
				}
			}
			catch (Exception ex)
			{
				// On any failure, ERROR is still reported back below, so the sender always gets a
				// reply.
				_logger.Error(ex);
				deleteEmailResponse.Result = ActionResult.ERROR;
			}
			// The reply goes back to the component named in FromHandler. Without one, it goes to
			// the email hub queue.
			if (string.IsNullOrEmpty(message.FromHandler))
			{
				await AldevikBus.Send(Bus, HubQueueName.EMAIL, deleteEmailResponse);
			}
			else
			{
				await AldevikBus.Send(Bus, ComponentQueueName.GetName(message.FromHandler), deleteEmailResponse);
			}
		}


		/// <summary _locid="11">Function to delete email from database and return result</summary>
		/// <param name="emailIdList" _locid="12">List of email id which needs to be deleted.</param>
		/// <param name="userId" _locid="13">User Id.</param>
		/// <param name="sessionId" _locid="14">Session id.</param>
		/// <returns _locid="15">returns True or False</returns>
		private bool DeleteMailRecords(System.Collections.Generic.List<string> emailIdList, string userId, string sessionId)
		{
			bool recordDeleted = false;
			// Global is disposed once the delete has run, including when the delete throws.
			using (var global = new Global())
			{
				global.ConfigureMailInformation = Global.CreateConfigureMailInformation(userId, sessionId);
				recordDeleted = global.DeleteEmailWithUniqueEmailId(emailIdList);
				_logger.Debug("Result of deletion " + recordDeleted.ToString());
			}
			return recordDeleted;
		}
	}
}
