/*
 * Handles a request to archive one email. The composite id is parsed, the Exchange message is
 * moved to an archive folder through EWSClient, and a new composite id is built for the moved
 * copy. Handle calls ArchiveEmail and, when asked, exports the archived message as an .eml file.
 * It sends a response in every case, even on failure, to either the email hub queue or the
 * requesting component's queue. On success, ArchiveEmail also removes the external-entity record
 * and asks the coordinator to unlock the email, and Handle then sends a task request.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Rebus.Bus;
using Rebus.Handlers;
using Microsoft.Exchange.WebServices.Data;
using log4net;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Global;
using System.IO;
using Dorneno.Kcs.Email.Entities;

namespace Dorneno.Kcs.Email.EWS
{
    public class ArchiveEmailHandler : IHandleMessages<ArchiveEmailRequest>
    {
        public IBus Bus { get { return _bus; } }

        readonly IBus _bus;
        private ILog _logger;

        public ArchiveEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ArchiveEmailHandler));
        }

        public async Task Handle(ArchiveEmailRequest message)
        {
            try
            {
                // These defaults reach the response unchanged when EntityId is empty: zero
                // results, an empty archived id and result Fail.
                int mailArchived = 0;
                string archivedId = string.Empty;
                ActionResult result = ActionResult.Fail;
                
                if (!string.IsNullOrEmpty(message.EntityId))
                {
                    result = ArchiveEmail(message.EntityId, message, out mailArchived, out archivedId);
                }

                // The response is built whatever the result, and OriginalEntityId lets the
                // receiver pair the request id with the new archived id. MessageId falls back to
                // the correlation id header of the message being handled. ArchiveAsFile runs only
                // when requested; with an empty archivedId it logs an error and yields an empty
                // path.
                var response = new ArchiveEmailResponse
                {
                    TotalResults = mailArchived,
                    EntityId = archivedId,
                    Handler = GetType().FullName,
                    UserId = message.UserId,
                    MessageId = !string.IsNullOrEmpty(message.MessageId) ? message.MessageId : MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    UniqueId = message.UniqueId,
                    ArchiveFile = (message.ArchiveAsFile) ? ArchiveAsFile(archivedId) : string.Empty,
                    OriginalEntityId = message.EntityId,
                    ExternalId = message.ExternalId,
                    FromRequest = message.FromRequest,
                    Result = result
                };

                _logger.DebugFormat("Archived EmailId: {0} Original EmailId: {1} Result: {2} ArchiveAsFile: {3} ExternalId: {4} FromRequest: {5}",
                                                                                           archivedId, 
                                                                                           message.EntityId,
                                                                                           result,
                                                                                           message.ArchiveAsFile,
                                                                                           message.ExternalId,
                                                                                           message.FromRequest);
                
                // An empty FromHandler routes the response to the email hub queue. Otherwise it
                // goes to the queue that ComponentQueueName maps the handler name to.
                if (string.IsNullOrEmpty(message.FromHandler))
                {
                    await AldevikBus.Send(Bus, HubQueueName.EMAIL, response);
                }
                else
                {
                    await AldevikBus.Send(Bus, ComponentQueueName.GetName(message.FromHandler), response);
                }

                //Call Tasks to Save and Update Related Task to EmailCreated, SystemProvokationType
                if (result == ActionResult.Success)
                {
                    // The task request goes out only after the response and only on Success, and
                    // it carries both the original and the archived id.
                    var taskEmailRequest = Helper.GetEmailTaskRequest(message, message.EntityId, archivedId, "");
                    await AldevikBus.Send(Bus, ComponentQueueName.TASKS_CDR, taskEmailRequest);
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here, including send failures. Nothing is rethrown, so Rebus
                // treats the message as handled and does not retry it.
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns Success once the move has produced a new id. Until then the out values stay at
        /// zero and empty. After a successful move, mailArchivedCount is 1 and archivedId holds the
        /// new composite id.
        /// </summary>
        private ActionResult ArchiveEmail(string emailId, Message requestMessage, out int mailArchivedCount, out string archivedId)
        {
            ActionResult result = ActionResult.Fail;
            mailArchivedCount = 0;
            archivedId = string.Empty;
            // The unparsed composite id is kept because the external-entity delete and the unlock
            // request key on it. emailId itself is replaced by the raw Exchange id.
            var originalEntityId = emailId;
            try
            {
                string mailbox = string.Empty;
                string type = string.Empty;
                emailId = Helper.ParseId(emailId, out type, out mailbox);

                using (EWSClient client = new EWSClient(mailbox))
                {
                    EmailMessage fmail = client.GetEmailById("", emailId);
                    // The mailbox for the move and for the new id is taken from the fetched
                    // message: ReceivedBy first, else the first To recipient. This replaces the
                    // mailbox parsed from the id. When neither is present the indexer throws, and
                    // the catch returns Fail.
                    mailbox = (fmail.ReceivedBy != null) ? fmail.ReceivedBy.Address : fmail.ToRecipients[0].Address;

                    EmailMessage newMail =
                            client.MoveEmailToFolder(fmail.Id.UniqueId, mailbox, "MAILBOXARCHIVE");
                    archivedId = Helper.GenerateEmailId(newMail.Id.UniqueId, EmailSource.Exchange.ToString(), mailbox);
                    mailArchivedCount = mailArchivedCount + 1;
                    result = ActionResult.Success;
                }

                // Result is already Success at this point. An exception in the delete or unlock
                // below is only logged, and the method still returns Success with archivedId set.
                if (result == ActionResult.Success)
                {
                    //Delete from ExternalEntity
                    var externalEntityDataAccess = new ExternalEntityDataManager();
                    externalEntityDataAccess.DeleteExternalEntity(originalEntityId,
                                                                    GetType().Namespace,
                                                                    StringFunctions.ToString(EntityFqdn.Email));
                    //We have unlocked this message, since the mail is now archived
                    //we need to send an unlock to Coordinator and pass the unique id as the employee id has been released too
                    var unLockRequestMessage = new UnlockEmailRequest()
                    {
                        EmailUniqueId = originalEntityId,
                        SessionId = requestMessage.SessionId,
                        LogOnName = requestMessage.LogOnName,
                        FromHandler = "Dorneno.Kcs.Email.EWS"
                    };

                    // The unlock goes to the coordinator with the original id, the caller's
                    // session and log-on name, and this component's namespace as FromHandler.
                    AldevikBus.Send(Bus, ComponentQueueName.EMAIL_COORDINATOR, unLockRequestMessage);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Exports an email as a MIME .eml file in the application temp folder and returns its full
        /// path. It returns an empty string when the id is empty or any step throws.
        /// </summary>
        private string ArchiveAsFile(string emailId)
        {
            string fileName = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(emailId))
                {
                    // The client is opened on the mailbox taken from the composite id. The id is
                    // then parsed again to get the raw Exchange id for the lookup.
                    using (EWSClient client = new EWSClient(Helper.GetMailbox(emailId)))
                    {
                        //get mail a property set with mimecontent
                        string fileMailbox = string.Empty;
                        string fileType = string.Empty;
                        string rawEmailId = Helper.ParseId(emailId, out fileType, out fileMailbox);
                        var fmail = client.GetEmailById("", rawEmailId);
                        // The explicit Load requests MimeContent and Subject, so Content holds the
                        // raw message bytes that are written below.
                        fmail.Load(new PropertySet(ItemSchema.MimeContent, ItemSchema.Subject));

                        var mimeContent = fmail.MimeContent;
                        // Each file gets a new GUID name, so repeated exports of the same email do
                        // not collide in practice.
                        fileName = Path.Combine(StringFunctions.GetApplicationTempFolderPath(),
                                                        Guid.NewGuid().ToString() + ".eml");
                        // Write the byte array of the message MIME to a file
                        using (FileStream fs = new FileStream(fileName, FileMode.Create))
                        {
                            fs.Write(mimeContent.Content, 0, mimeContent.Content.Length);
                        }
                    }
                }
                else
                {
                    _logger.Error("ArchiveAsFile: Archive email id is empty");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return fileName;
        }
    }
}
