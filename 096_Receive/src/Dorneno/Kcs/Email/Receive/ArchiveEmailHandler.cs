/*
 * Handles a request to archive one email. The request's entity id is passed to a disposable mail
 * helper configured for the requesting user and session, and the ids it reports as archived decide
 * the outcome. On success, an unlock request for the same email goes to the email coordinator
 * queue before the response is sent. The response is then sent either to the email hub queue or to
 * the queue of the handler named in the request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using log4net;

namespace Dorneno.Kcs.Email.Receive
{
    /// <summary>
    /// This class is Action code file for ArchiveEmail SignalR call
    /// </summary>
    public class ArchiveEmailHandler : IHandleMessages<ArchiveEmailRequest>
    {
        
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus
        {
            get { return _bus; }
        }

        public ArchiveEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ArchiveEmailHandler));
        }
        /// <summary>
        /// This method will Archive the email Against email Id
        /// </summary>
        /// <param name="message">parameter message is of type ArchiveEmailRequest</param>
        /// <returns>Result ActionResult as ArchiveEmailResponse</returns>
        public async Task Handle(ArchiveEmailRequest message)
        {
            // A null message is ignored: nothing is archived and no response is sent.
            if (message != null)
            {
                List<string> archivedMail = new List<string>();
                List<string> emailIds = new List<string>();
                // An empty entity id leaves the list empty, so the archive call receives no ids.
                if (!string.IsNullOrEmpty(message.EntityId))
                {
                    emailIds.Add(message.EntityId);
                }

                // The mail configuration must be set before ArchieveMail runs; the using block
                // disposes the helper once archiving returns.
                using (Global rebusHostcs = new Global())
                {
                    rebusHostcs.ConfigureMailInformation = Global.CreateConfigureMailInformation(message.UserId, message.SessionId);
                    // call the mail archiving
                    archivedMail = rebusHostcs.ArchieveMail(emailIds);
                }
                ArchiveEmailResponse archiveEmailResponse = new ArchiveEmailResponse();
                archiveEmailResponse.MessageId = message.MessageId;
                archiveEmailResponse.SessionId = message.SessionId;
                archiveEmailResponse.UserId = message.UserId;
                archiveEmailResponse.UniqueId = message.UniqueId;
                // Result is set to Success only when at least one id comes back; otherwise the
                // response carries just the copied identifiers.
                if (archivedMail != null && archivedMail.Count > 0)
                {
                    _logger.Debug("Final Archieved MailId " + string.Join(", ", archivedMail));
                    archiveEmailResponse.EntityId = archivedMail[0];
                    archiveEmailResponse.Result = ActionResult.Success;
                    // send request to coordinator to unlock email

                    var unlockEmailRequest = new UnlockEmailRequest()
                    {EmailUniqueId = emailIds[0], SessionId = message.SessionId, LogOnName = message.LogOnName, FromHandler = "Dorneno.Kcs.Email.Receive" };

                    await AldevikBus.Send(this.Bus, ComponentQueueName.EMAIL_COORDINATOR, unlockEmailRequest);

                }
                // With no FromHandler the reply goes to the email hub queue; otherwise FromHandler
                // is mapped to a component queue name.
                if (string.IsNullOrEmpty(message.FromHandler))
                {
                    await AldevikBus.Send(Bus, HubQueueName.EMAIL, archiveEmailResponse);
                }
                else
                {
                    await AldevikBus.Send(Bus, ComponentQueueName.GetName(message.FromHandler), archiveEmailResponse);
                }
            }
        }
    }
}
