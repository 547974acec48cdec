/*
 * Sets the NeverDelete flag of the listed contact history records to the request's DeleteState and
 * replies with the outcome on the contact history hub queue. Records are loaded and saved in
 * batches of ten through the CDR persistence manager. The result stays Failed when the list is
 * null or empty or when any step throws; the exception is logged rather than rethrown, and the
 * response is still sent.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.ContactHistory.Messages;
using log4net;
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using NHibernate;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Repository;
using Rebus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Interfaces.Repository;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    public class MarkDeleteStateContactHistoryHandler : IHandleMessages<MarkDeleteStateContactHistoryRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        public MarkDeleteStateContactHistoryHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(MarkDeleteStateContactHistoryHandler));
        }

        /// <summary>
        /// Unlike the delete handler, this reads only ContactHistoryIdList. The single
        /// ContactHistoryId field is ignored, and blank entries are not filtered.
        /// </summary>
        public async Task Handle(MarkDeleteStateContactHistoryRequest message)
        {
            ActionResult result = ActionResult.Failed;
            try
            {
                if (message.ContactHistoryIdList != null && message.ContactHistoryIdList.Any())
                {
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                        {
                            // The query is built once and rebound per batch. For example, 23 IDs
                            // give batches of 10, 10 and 3.
                            IQuery query = cdrPersistenceManager.Session.CreateQuery("select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm WHERE cm.Id IN (:IdList)");
                            for (int i = 0; i < message.ContactHistoryIdList.Count; i += 10)
                            {
                                query.SetParameterList("IdList", message.ContactHistoryIdList.Skip(i).Take(10).ToList());
                                query.SetTimeout(-1);
                                IList<ContactMoment> result1 = query.List<ContactMoment>();

                                if (result1 != null)
                                {
                                    foreach (var contact in result1)
                                    {
                                        // Each loaded entity gets the request's flag value, and
                                        // then the whole batch is saved in one call.
                                        contact.NeverDelete = message.DeleteState;
                                    }
                                    cdrPersistenceManager.Save(result1);
                                }
                            }

                            // Success is set only after every batch has been saved without an
                            // exception.
                            result = ActionResult.Success;
                        }
                    }
                }
            }
            catch (System.Exception exp)
            {
                _logger.Error(exp);
            }

            await MarkDeleteStateContactHistoryResponse(result, message);
        }
        /// <summary>
        /// The response carries no EntityId, only the result and identity fields copied from the
        /// request.
        /// </summary>
        private async Task MarkDeleteStateContactHistoryResponse(ActionResult result, MarkDeleteStateContactHistoryRequest message)
        {
            var messageResponse = new MarkDeleteStateContactHistoryResponse { Result = result, UserId = message.UserId, MessageId = message.MessageId, UICulture = message.UICulture, LogOnName = message.LogOnName, Handler = GetType().FullName };

            await AldevikBus.Send(Bus, HubQueueName.CONTACTHISTORY, messageResponse);
        }
    }
}
