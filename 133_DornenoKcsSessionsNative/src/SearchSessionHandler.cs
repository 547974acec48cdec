/*
 * Answers a session search request from the bus. It sends a started notification and then a status
 * update that lists this handler as active. If the user may read sessions, it loads the matching
 * sessions through NHibernate and sends them back in chunked responses. Last, it sends a status
 * update with no active handlers and a completed notification. Every outgoing message copies the
 * `rbs2-corr-id` header of the current Rebus message context, so these methods only work while a
 * message is being handled. Any exception is logged, turned into a business exception message and
 * followed by a completed notification.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Sessions.Dtos;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Authorization;
using NHibernate;
using Dorneno.Kcs.Sessions.Entities;
using System.Linq;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;

namespace Dorneno.Kcs.Sessions.Native
{
    public class SearchSessionHandler : IHandleMessages<SearchSessionRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Set at the start of `Handle` and read later by `SendSearchSessionResponseMessage` for
        /// `SessionId` and `UniqueId`, so it must be assigned before any response is built.
        /// </summary>
        private SearchSessionRequest requestMessage;

        public IBus Bus { get { return _bus; } }

        public SearchSessionHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchSessionHandler));
        }

		/// <summary>
		/// The order of steps is started, status active, search, status cleared, completed. Without
		/// read rights no response message is sent, but the status update and the completed
		/// notification still go out.
		/// </summary>
		public async Task Handle(SearchSessionRequest message)
        {
            try
            {
                requestMessage = message;

                await SendSearchStartedNotification(requestMessage);

                // Passing `search: false` puts this handler's full type name into
                // `ActiveHandlers`, which marks the search as running.
                await UpdateSearchStatus(search: false);

                if (AuthorizationManager.HasRights(EntityFqdn.Session, requestMessage.UserId, null, OperationType.Read))
                {
                    var sessionDtoList = GetSessions(requestMessage);
                    // An empty or null result still sends one response with an empty list, so the
                    // requester gets a reply either way.
                    if (sessionDtoList != null && sessionDtoList.Count > 0)
                    {
                        SendResponseInChunks(sessionDtoList);
                    }
                    else
                    {
                        await SendSearchSessionResponseMessage(new List<SessionEntityDto>());
                    }
                }

                // Passing `search: true` sends an empty `ActiveHandlers` list, which clears the
                // running mark set earlier.
                await UpdateSearchStatus(search: true);

                await SendSearchCompletedNotification(requestMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // When `Bus` is null the error is only logged and no completed notification is
                // sent.
                if (Bus != null)
                {
                    // The exception message is built from the request and the exception, then sent
                    // to the TASK queue ahead of the completed notification.
                    var businessExceptionMessage = ExceptionTransmitter.GetMessageUsingException<SessionBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, HubQueueName.TASK, businessExceptionMessage);
                    await SendSearchCompletedNotification(requestMessage);
                }
            }
        }

        private void SendResponseInChunks(List<SessionEntityDto> sessionDtoList)
        {
            if (sessionDtoList != null)
            {
                // Each chunk that `Split` yields from `HandlerSettings.ResultPerResponse` becomes
                // its own response message.
                var sessionDtoLists = (sessionDtoList).Split(HandlerSettings.ResultPerResponse);
                foreach (var sessionDto in sessionDtoLists)
                {
                    // Blocking on each send makes the chunks go out one after another, and all of
                    // them finish before `Handle` moves on to the status update.
                    SendSearchSessionResponseMessage(sessionDto).GetAwaiter().GetResult();
                }
            }
        }

        /// <summary>
        /// Copies `count` items starting at `index`, so index 2 with count 3 gives items 2, 3 and
        /// 4. A null or empty list gives an empty result, but the caller must keep `index + count`
        /// within the list, or the indexer throws.
        /// </summary>
        private List<SessionEntityDto> GetPartialList(int index, int count, List<SessionEntityDto> sessionDtoList)
        {
            var partialList = new List<SessionEntityDto>();
            if (sessionDtoList != null)
            {
                if (sessionDtoList.Any())
                {
                    for (var i = index; i < (index + count); i++)
                    {
                        partialList.Add(sessionDtoList[i]);
                    }
                }
            }
            return partialList;
        }

        //# Logic Methods

        //## Status Methods

        private async Task UpdateSearchStatus(bool search)
        {
            var activehandlers = new List<string>() { };
            if (!search) activehandlers.Add(GetType().FullName);
            // `MessageId` copies the correlation id of the message being handled, so the status
            // update can be matched to the search.
            await AldevikBus.Send(_bus, HubQueueName.TASK, new SearchStatusUpdated() { SearchStatus = new SearchStatusDto() { ActiveHandlers = activehandlers, ContentType = EntityFqdn.Session }, MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"] });
        }

		//## Send Response Methods
		
		private async Task SendSearchSessionResponseMessage(List<SessionEntityDto> sessionDtoList)
		{
			// The handler name, correlation id and the request's `SessionId` and `UniqueId` let
			// the receiver tie each chunk to its search.
			var searchSessionResponse = new SearchSessionResponse
			{
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
				SessionDtoList = sessionDtoList,
				SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };

			await AldevikBus.Send(Bus, HubQueueName.TASK, searchSessionResponse);
		}

		//## Get Methods

		private List<SessionEntityDto> GetSessions(SearchSessionRequest requestMessage)
        {
            var searchDto = requestMessage.SearchDto;
            var sessionDtoList = new List<SessionEntityDto>();
            // Both persistence managers are disposed when the `using` blocks end, so the query
            // must be fully listed inside them.
            using (var pm = new PersistenceManager())
            using (var nativePm = pm.NativePersistenceManager())
            {
                var query = GetSearchQuery(searchDto, nativePm, requestMessage);
                // The query is null when the user is not an admin and `UserId` is empty, and the
                // method then returns an empty list.
                if (query != null)
                {
                    var resultList = query.List<Session>();
                    if (resultList != null && resultList.Count > 0)
                    {
                        var mailboxesOfMyTasks = new List<string>();
                        var employeeDtoList = new List<EmployeeDto>();
                        // Mailboxes and employees are fetched once, before the loop, and only when
                        // location-based filtering is on.
                        if (HandlerSettings.isLocationBasedSessions)
                        {
                            mailboxesOfMyTasks = Global.GetMailboxesForUser(requestMessage.UserId);
                            employeeDtoList = Global.GetAllEmployees();
                        }

                        foreach (Session searchResult in resultList)
                        {
                            var sessionDto = Session.ToDto(searchResult);
                            // `SessionData` is replaced by what `CheckIfEmailInSession` returns
                            // for this session id under the `Search` activity.
                            if(sessionDto.SessionObject != null) sessionDto.SessionObject.SessionData = Global.CheckIfEmailInSession(sessionDto.SessionObject.SessionData, sessionDto.Id, SessionActivity.Search);
                            sessionDto.ObjectSource = this.GetType().Namespace;
                            if (HandlerSettings.isLocationBasedSessions)
                            {
                                Global.SetLocation(ref sessionDto, employeeDtoList);
                                // A session is kept only if its location is set and appears as a
                                // substring of one of the user's mailboxes, so location `north`
                                // matches mailbox `north-desk`. With no mailboxes, every session
                                // is dropped.
                                if (mailboxesOfMyTasks != null && mailboxesOfMyTasks.Any() && !string.IsNullOrEmpty(sessionDto.Location) && mailboxesOfMyTasks.Exists(l => l.Contains(sessionDto.Location)))
                                {
                                    sessionDtoList.Add(sessionDto);
                                }
                            }
                            else
                            {
                                sessionDtoList.Add(sessionDto);
                            }
                        }
                    }
                }
            }
            return sessionDtoList;
        }

        /// <summary>
        /// Admins get every session, MyDepartment users get sessions whose current user is in their
        /// department, and other users with a `UserId` get only their own. All three queries leave
        /// out `Error` status and sessions locked by a user, and sort newest first.
        /// </summary>
        private static IQuery GetSearchQuery(SearchDto searchDto, IPersistenceManager persistenceManager, Message requestMessage)
        {
            IQuery query = null;
            if (Global.HasRight(requestMessage, OperationType.Admin))
            {
                query = persistenceManager.Session.CreateQuery("select s from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.LockedByUser =:LockedStatus order by s.SessionStartDateTime desc");
                query.SetTimeout(-1);
                query.SetParameter("CurrentStatus", SessionStatus.Error);
                query.SetParameter("LockedStatus", false);
            }
            else if (!string.IsNullOrEmpty(requestMessage.UserId))
            {
                //1. If has My Department, staff search for list
                if (Global.HasRight(requestMessage, OperationType.MyDepartment))
                {
                    // These ids fill the `IN` list of the department query.
                    var employeeIdList = Global.GetEmployeeIdsOfMyDepartment(requestMessage);
                    query = persistenceManager.Session.CreateQuery("select s from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.CurrentUserId IN (:CurrentUserIdList) and s.LockedByUser =:LockedStatus order by s.SessionStartDateTime desc");
                    query.SetTimeout(-1);
                    query.SetParameter("CurrentStatus", SessionStatus.Error);
                    query.SetParameterList("CurrentUserIdList", employeeIdList);
                    query.SetParameter("LockedStatus", false);
                }
                else
                {
                    query = persistenceManager.Session.CreateQuery("select s from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.CurrentUserId =:CurrentUserId and s.LockedByUser =:LockedStatus order by s.SessionStartDateTime desc");
                    query.SetTimeout(-1);
                    query.SetParameter("CurrentStatus", SessionStatus.Error);
                    query.SetParameter("CurrentUserId", requestMessage.UserId);
                    query.SetParameter("LockedStatus", false);
                }
            }

            return query;
        }

        private async Task SendSearchStartedNotification(Message requestMessage)
        {
            var searchStarted = new SearchStarted() { Handler = this.GetType().FullName, MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"] };
            searchStarted.ContentType = EntityFqdn.Session;
            // The sent notification is the one that `InstantiateFrom` derives from the request,
            // not the bare `searchStarted` object.
            var searchStartedNotification = searchStarted.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, HubQueueName.TASK, searchStartedNotification);
        }

        private async Task SendSearchCompletedNotification(Message requestMessage)
        {
            // Built the same way as the started notification and sent on success and after errors,
            // so the requester sees the search end.
            var searchCompleted = new SearchCompleted() { Handler = this.GetType().FullName, MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"] };
            searchCompleted.ContentType = EntityFqdn.Session;
            var searchCompletedNotification = searchCompleted.InstantiateFrom(requestMessage);
            await AldevikBus.Send(Bus, HubQueueName.TASK, searchCompletedNotification);
        }
    }
}
