/*
 * Handles a delete-email request from the bus by merging the single EntityId into the id list and
 * deleting each item through an EWS client for that id's mailbox. Only when every delete succeeds
 * does it go on to clean up. For each id it then removes the external entity record, sends an
 * unlock request to the email coordinator and sends a task request to the tasks queue. The
 * response goes out after the try block, whether or not it threw, to the email hub queue or to the
 * queue named by FromHandler.
 */
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;

namespace Dorneno.Kcs.Email.EWS
{
    public class DeleteEmailHandler : IHandleMessages<DeleteEmailRequest>
    {
        private readonly IBus _bus;

        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        public DeleteEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteEmailHandler));
        }
        public async Task Handle(DeleteEmailRequest message)
        {
            var response = new DeleteEmailResponse();
            try
            {
                // A null list is replaced on the incoming message itself, because the cleanup loop
                // below reads the same list.
                if (message.EmailUniqueNumberList == null)
                {
                    message.EmailUniqueNumberList = new List<string>();
                }
                if (!string.IsNullOrEmpty(message.EntityId))
                {
                    // The id is appended even if it is already listed, so a duplicate is deleted
                    // and unlocked once per occurrence.
                    message.EmailUniqueNumberList.Add(message.EntityId);
                }

                // The result is a success only when every item was deleted.
                var isSuccess = DeleteMailRecords(message.EmailUniqueNumberList);

                response.MessageId = message.MessageId;
                response.Result = isSuccess ? Core.Messages.ActionResult.Success : Core.Messages.ActionResult.Failure;
                response.UniqueId = message.UniqueId;
                response.OriginalSagaUniqueId = message.OriginalSagaUniqueId;

                if (isSuccess)
                {
                    // Unlock email on email coordinnator.
                    var dbManager = new ExternalEntityDataManager();
                    // Cleanup, unlock and task notification run for every deleted id.
                    foreach (var emailId in message.EmailUniqueNumberList)
                    {
                        // The external entity row is removed before the unlock and task messages
                        // for the same id are sent.
                        dbManager.DeleteExternalEntity(emailId, GetType().Namespace, StringFunctions.ToString(EntityFqdn.Email));

                        var unlockEmailRequest = new UnlockEmailRequest { EmailUniqueId = emailId };
                        unlockEmailRequest.SessionId = message.SessionId;
                        unlockEmailRequest.LogOnName = message.LogOnName;
                        unlockEmailRequest.FromHandler = "Dorneno.Kcs.Email.EWS";

                        // Each send is awaited inside the loop, so messages for one id go out
                        // before the next id is handled.
                        await AldevikBus.Send(this.Bus, ComponentQueueName.EMAIL_COORDINATOR, unlockEmailRequest);

                        //sent message to tasks to update related data (delete email)
                        var taskRequest = Helper.GetEmailTaskRequest(message, emailId, "", "");
                        await AldevikBus.Send(this.Bus, ComponentQueueName.TASKS_CDR, taskRequest);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception thrown partway through the loop leaves earlier ids already cleaned
                // up and unlocked, while the response still reports Failure.
                _logger.Error(ex);
                response.Result = Core.Messages.ActionResult.Failure;
            }

            // With no FromHandler, the reply goes to the email hub; otherwise it goes to the
            // component queue resolved from that handler name.
            if (string.IsNullOrEmpty(message.FromHandler))
            {
                await AldevikBus.Send(this.Bus, HubQueueName.EMAIL, response);
            }
            else
            {
                await AldevikBus.Send(this.Bus, ComponentQueueName.GetName(message.FromHandler), response);
            }
        }

        /// <summary>
        /// Returns false for a null or empty list, or when any delete failed or any id was
        /// null.
        /// </summary>
        public bool DeleteMailRecords(List<string> emailUniqueList)
        {
            // Starting at false makes a null or empty list report failure rather than success.
            var isDeletedSuccess = false;
            if (emailUniqueList != null && emailUniqueList.Count > 0)
            {
                isDeletedSuccess = true;
                emailUniqueList.ForEach(m =>
                {
                    using (var ewsHelper = new EWSClient(Helper.GetMailbox(m)))
                    {
                        if (ewsHelper != null && m != null)
                        {
                            // DeleteEmail is evaluated before the flag, so a failure never skips
                            // the remaining ids. For example, results true, false, true give the
                            // flag true, false, false.
                            isDeletedSuccess = ewsHelper.DeleteEmail(Helper.ParseId(m)) && isDeletedSuccess;
                        }
                        else
                        {
                            isDeletedSuccess = false;
                        }
                    }
                });
            }
            return isDeletedSuccess;
        }
    }
}
