/*
 * Answers an entity statistic request with two totals, created and opened, summed across every
 * mailbox account the Helper returns for the configured multiple-account setting. Handle opens one
 * EWSClient per mailbox, reads that mailbox's inbox counts and adds them up.
 * SendStatisticResponseMessage then sends the result to the email hub queue, tied to the incoming
 * message. A response goes out in every case; when there are no mailboxes or any step throws, it
 * carries a null statistic.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Messages;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;


namespace Dorneno.Kcs.Email.EWS
{
    /// <summary>
    /// Handler class to fetch Entity Statistic
    /// </summary>
    [SchemaAttribute(ClassType.class_)]
    public class FetchEntityStatisticHandler : IHandleMessages<FetchEntityStatisticRequest>
    {
        #region GLOBAL VARIABLES
        private ILog _logger;
        private readonly IBus _bus;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Bus instance
        /// </summary>
        public IBus Bus { get { return _bus; } }
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bus">Bus instance</param>
        public FetchEntityStatisticHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchEntityStatisticHandler));
        }
        #endregion

        #region PUBLIC API
        /// <summary>
        /// Handle method
        /// </summary>
        /// <param name="request">The entity statistic request</param>
        /// <returns>The task of handling the request</returns>
        public async Task Handle(FetchEntityStatisticRequest request)
        {
            #region Calculating Statistics

            // Stays null unless at least one mailbox account exists, so a run with no mailbox
            // accounts sends null rather than zero totals.
            EntityStatisticDto entityStatistic = null;
            try
            {
                Helper helper = new Helper();
                List<MailboxAccount> allMailboxAccounts = helper.GetMailboxesAlongWithFolderNames(HandlerSettings.ConfigureMultipleEmailAccount);
                if (allMailboxAccounts != null && allMailboxAccounts.Any())
                {
                    entityStatistic = new EntityStatisticDto();
                    entityStatistic.Created = 0;
                    entityStatistic.Opened = 0;
                    allMailboxAccounts = allMailboxAccounts.OrderBy(m => m.Name).ToList();
                    // These are reused as out targets for every mailbox, and each call overwrites
                    // them before they are added. With mailboxes counting 3/1 and 2/0, the totals
                    // become Created 5 and Opened 1.
                    int createdCount = 0;
                    int openedCount = 0;
                    foreach (var mailBox in allMailboxAccounts)
                    {
                        // A fresh client is opened for each mailbox address and disposed after its
                        // counts are read, even when the call throws.
                        using (EWSClient ewsClient = new EWSClient(mailBox.EmailAddress))
                        {
                            ewsClient.FetEmailCount(mailBox.EmailAddress, mailBox.InboxFolder, out createdCount, out openedCount);
                            entityStatistic.Created += createdCount;
                            entityStatistic.Opened += openedCount;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Totals from mailboxes counted before the failure are discarded, so the reply
                // carries null instead of a partial sum.
                entityStatistic = null;
            }
            finally
            {
                // Runs in finally, so the requester gets an answer after success, failure or an
                // empty mailbox list alike. A failure of the send itself is not caught here.
                await SendStatisticResponseMessage(request, entityStatistic);
            }
            #endregion
        }
        #endregion

        #region  PRIVATE API
        /// <summary>
        /// This method sends a response for entity statistic request.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="emailStatisticDto"></param>
        private async Task SendStatisticResponseMessage(FetchEntityStatisticRequest message, EntityStatisticDto emailStatisticDto)
        {
            FetchEmailStatisticResponse response = new FetchEmailStatisticResponse();
            response.Handler = this.GetType().FullName;
            // The correlation id of the message being handled becomes the response's MessageId,
            // which ties the reply to its request.
            response.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            response.SessionId = message.SessionId;
            response.EmailStatisticDto = emailStatisticDto;
            response.UniqueId = message.UniqueId;

            _logger.Debug("Sending response...");
            await AldevikBus.Send(Bus, HubQueueName.EMAIL, response);
        } 
        #endregion
    }
}
