/*
 * Answers a request for the callback attempts linked to an entity id by wrapping a database search
 * between SearchStarted and SearchCompleted notices sent to the contact history hub queue. Handle
 * runs the three steps in order. The search loads matching attempts through NHibernate in two
 * sessions: it first joins on linked objects, then re-reads the found ids. It converts the results
 * to DTOs and sends one response only when something was found. An instance field records that the
 * start notice went out, so a completed notice is sent at most once for each start notice, even
 * when the catch path also tries to send it.
 */
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.ContactHistory.Dtos;
using NHibernate;
using NHibernate.Criterion;
using Rebus.Bus;
using Rebus.Pipeline;
using Rebus.Handlers;
using log4net;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Messages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    /// <summary>
    ///  This class gets callback attempts based on the given parameter of entity.
    /// </summary>
    public class SearchRelatedCallbackAttemptToEntityHandler : IHandleMessages<SearchRelatedCallbackAttemptToEntityRequest>
    {
        private readonly IBus _bus;

        private ILog _logger;

        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Set just before the start notice is sent and cleared just before the completed notice is
        /// sent. It lives on the instance across calls, and it is what pairs each completed notice
        /// with one start notice.
        /// </summary>
        private bool isSearchStartedMessageSent;
        public SearchRelatedCallbackAttemptToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedCallbackAttemptToEntityHandler));
        }

        /// <summary>
        /// A failure in any step is logged. When a bus is present, the failure also becomes a
        /// business exception message plus a completed notice. The exception is not rethrown, so
        /// the handler ends normally.
        /// </summary>
        public async Task Handle(SearchRelatedCallbackAttemptToEntityRequest message)
        {
            try
            {
                await SendSearchStartedNotification(message);
                await SearchRelatedCallbackAttempt(message);
                await SendSearchCompletedNotification(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<ContactHistoryBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.CONTACTHISTORY, businessExceptionMessage);
                    // If the failure came after the completed notice had cleared the flag, this
                    // call sends nothing. If it came from the start send itself, the flag is
                    // already set, so a completed notice follows.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Gets callback attempts based on the given parameter of entity.
        /// </summary>
        /// <param name="requestMessage">SearchRelatedCallbackAttemptToEntityRequest type messge.</param>
        private async Task SearchRelatedCallbackAttempt(SearchRelatedCallbackAttemptToEntityRequest requestMessage)
        {
            // instantiate data transfer object list 
            List<Core.Dtos.BaseDto> contactHistoryDtoList = new List<Core.Dtos.BaseDto>();
            // A null request or an empty entity id skips both queries, which leaves the list empty
            // so no response is sent.
            if (requestMessage != null && !string.IsNullOrEmpty(requestMessage.EntityId))
            {
                IList<CallbackAttempt> callbackAttemptslist;
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager manager = persistenceManager.CdrPersistenceManager())
                    {
                        // criteria to get the distinct CallbackAttempt records based on entity Id.
                        var callbackAttemptsCriteria = manager.Session.CreateCriteria(typeof(CallbackAttempt), "CallbackAttempt")
                            .CreateAlias("CallbackAttempt.Objects", "co", NHibernate.SqlCommand.JoinType.InnerJoin)
                            .Add(NHibernate.Criterion.Restrictions.Eq("co.ObjectId", requestMessage.EntityId))
                            .AddOrder(Order.Desc(Projections.Property("CallbackAttempt.StartDate")));
                        callbackAttemptsCriteria.SetTimeout(-1);
                        // The inner join returns one row per matching linked object, so an attempt
                        // linked more than once can repeat. Within one session NHibernate returns
                        // the same instance for each id, which lets Distinct collapse the repeats.
                        callbackAttemptslist = callbackAttemptsCriteria.List<CallbackAttempt>().Distinct().ToList();
                    }
                }
                if (callbackAttemptslist != null && callbackAttemptslist.Count > 0)
                {
                    // gets the list of all ids
                    var callbackAttemptIdsList = callbackAttemptslist.Select(m => m.Id).ToList();
                    IList<CallbackAttempt> callbackAttemptList;
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (IPersistenceManager manager = persistenceManager.CdrPersistenceManager())
                        {
                            // HQL query get the CallbackAttempt record
                            var query = manager.Session.CreateQuery(@"select ch from Dorneno.Kcs.ContactHistory.Entities.CallbackAttempt ch where ch.Id IN (:ContactHistoryId) order by ch.StartDate desc");
                            query.SetTimeout(-1);
                            // The ids are expanded into the IN clause; for example, three found
                            // attempts give three bound values.
                            query.SetParameterList("ContactHistoryId", callbackAttemptIdsList);
                            // This IN query orders by StartDate descending, following the order
                            // of the first query; the responses are built in the
                            // order returned here.
                            callbackAttemptList = query.List<CallbackAttempt>();
                        }
                    }
                    if (callbackAttemptList != null && callbackAttemptList.Count > 0)
                    {
                        foreach (CallbackAttempt callbackAttempt in callbackAttemptList)
                        {
                            ContactMomentDto callbackAttemptDto = ContactMoment.ToDto(callbackAttempt);
                            // Tags each DTO with this handler's namespace string as its source.
                            callbackAttemptDto.ObjectSource = GetType().Namespace;
                            contactHistoryDtoList.Add(callbackAttemptDto);
                        }

                    }

                }
            }  
            // The list is never null here. The count check means an entity with no attempts gets
            // only the start and completed notices.
            if (contactHistoryDtoList != null && contactHistoryDtoList.Count > 0)
            {
                await SendResponseMessage(contactHistoryDtoList, requestMessage);
            }
        }

        /// <summary>
        /// Sends the response message with the found callback attempts
        /// </summary>
        /// <param name="contactHistoryDtoList">List of Data Transfer Objects</param>
        /// <param name="requestMessage">SearchRelatedCallbackAttemptToEntityRequest type message.</param>
        private async Task SendResponseMessage(List<Core.Dtos.BaseDto> contactHistoryDtoList, SearchRelatedCallbackAttemptToEntityRequest requestMessage)
        {
            // The response is built from the request, its session, user and culture fields are
            // then copied over explicitly, and DtoList carries the results in query order.
            var responseMessage = new SearchRelatedCallbackAttemptResponse().InstantiateFrom(requestMessage);
            responseMessage.Handler = this.GetType().FullName;
            // Reads the Rebus correlation id header of the message being handled, so this needs a
            // current message context. The start and completed notices read the same header, which
            // ties all messages of one search together.
            responseMessage.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
            responseMessage.SessionId = requestMessage.SessionId;
            responseMessage.UniqueId = requestMessage.UniqueId;
            responseMessage.DtoList = contactHistoryDtoList;
            responseMessage.UserId = requestMessage.UserId;
            responseMessage.UICulture = requestMessage.UICulture;
            responseMessage.ResponseEntityType = EntityFqdn.ContactHistory;
            await AldevikBus.Send(Bus, HubQueueName.CONTACTHISTORY, responseMessage);
        }



        /// <summary>
        /// This method sends SearchStarted notification
        /// </summary>        
        /// <param name="requestMessage">SearchRelatedCallbackAttemptToEntityRequest type message.</param> 
        private async Task SendSearchStartedNotification(SearchRelatedCallbackAttemptToEntityRequest requestMessage)
        {
            var searchStartedMessage = new SearchStarted() { Handler = this.GetType().FullName, ContentType = EntityFqdn.ContactHistory, MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId };
            // The object returned by InstantiateFrom replaces the initialized one and is the one
            // that gets sent.
            searchStartedMessage = searchStartedMessage.InstantiateFrom(requestMessage);
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, HubQueueName.CONTACTHISTORY, searchStartedMessage);
        }

        /// <summary>
        /// This method sends SearchCompleted notification
        /// </summary>
        /// <param name="requestMessage">SearchRelatedCallbackAttemptToEntityRequest type message.</param>
        private async Task SendSearchCompletedNotification(SearchRelatedCallbackAttemptToEntityRequest requestMessage)
        {
            // Does nothing unless a start notice has been marked sent since the last completed
            // notice.
            if(isSearchStartedMessageSent==true)
            {
                var searchCompletedMessage = new SearchCompleted() { Handler = this.GetType().FullName, ContentType = EntityFqdn.ContactHistory, MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId };
                searchCompletedMessage = searchCompletedMessage.InstantiateFrom(requestMessage);
                // Because the flag is cleared before the send, a failing send still leaves it
                // false, so the catch path in Handle does not send a second completed notice.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, HubQueueName.CONTACTHISTORY, searchCompletedMessage);
            }
        }

    }
}
