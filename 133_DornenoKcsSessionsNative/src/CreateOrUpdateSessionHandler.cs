/*
 * Handles a create-or-update session request by saving the session record, then its session
 * object, then each history entry. It replies on the task hub queue with the outcome and the
 * session's reference number. CreateOrUpdateSession saves the session first so that its id can be
 * stamped onto the child records before they are saved. A new session's reference number is the
 * highest stored number plus one, and an existing session object for the same session id is reused
 * by taking over its id. Any exception is logged, sent on as a business exception message, and
 * answered with an InternalError response.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Sessions.Entities;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Messages;


namespace Dorneno.Kcs.Sessions.Native
{
    /// <summary>
    /// Holds only the bus and the logger. The response path reads the correlation id from the
    /// current Rebus message context, so responses can only be built while a message is being
    /// handled.
    /// </summary>
    [Schema(ClassType.MessageHandler)]
    public sealed class CreateOrUpdateSessionHandler : IHandleMessages<CreateOrUpdateSessionRequest>
    {
        #region Construction
        /// <summary>
        /// Used for both the normal response and the exception messages, but Handle checks it for
        /// null only on the failure path.
        /// </summary>
        readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        ILog _logger;
        public CreateOrUpdateSessionHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateOrUpdateSessionHandler));
        }
        #endregion Construction

        #region Implementation of IHandleMessages<CreateOrUpdateSessionRequest>
        public async Task Handle(CreateOrUpdateSessionRequest requestMessage)
        {
            try
            {
                string referenceNumber;
                // The reference number comes back through the out parameter, so the response can
                // carry it; it stays an empty string when the request has no session DTO.
                ActionResult result = CreateOrUpdateSession(requestMessage, out referenceNumber);
                await CreateOrUpdateSessionResponseMethod(result, referenceNumber, requestMessage);
            }
            catch(Exception ex)          
            {
                _logger.Error(ex);
                // When Bus is null the exception is only logged and not rethrown, so no response
                // of any kind is sent.
                if (Bus != null)
                {
                    BusinessExceptionMessage sessionBusinessExceptionMessage =
                        ExceptionTransmitter.GetMessageUsingException<SessionBusinessExceptionMessage>(requestMessage, ex);
                    // The exception message goes out first, then an InternalError response with an
                    // empty reference number, so the requester still gets a reply to its request.
                    await AldevikBus.Send(Bus, HubQueueName.TASK, sessionBusinessExceptionMessage);
                    await CreateOrUpdateSessionResponseMethod(ActionResult.InternalError, string.Empty, requestMessage);   
                }
            }
        }

	    #endregion Implementation of IHandleMessages<CreateOrUpdateSessionRequest>

        #region Private Method
        /// <summary>
        ///  Purpose: sends the create or update session response to the task queue
        /// </summary>
        /// <param name="result"></param>
        /// <param name="referenceNumber"></param>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        async Task CreateOrUpdateSessionResponseMethod(ActionResult result, string referenceNumber, Message requestMessage)
        {
            // MessageId is the correlation id header of the message being handled, which ties this
            // response to its request; SessionId and UniqueId are copied straight from the
            // request.
            CreateOrUpdateSessionResponse createOrUpdateSessionResponse = new CreateOrUpdateSessionResponse()
            {
                Result = result,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = requestMessage.SessionId,
                Handler = GetType().FullName,
                ReferenceNumber = referenceNumber,
                UniqueId = requestMessage.UniqueId
                
            };

            // The message actually sent is the value InstantiateFrom returns from this populated
            // response and the request, not the object built above.
            CreateOrUpdateSessionResponse response =
            createOrUpdateSessionResponse.InstantiateFrom<Message, CreateOrUpdateSessionResponse>(requestMessage);

            await AldevikBus.Send(Bus, HubQueueName.TASK, response);

        }

        /// <summary>
        /// The result starts as InternalError, so a request whose SessionDto is null reports
        /// InternalError with an empty reference number. Otherwise the result becomes Successful
        /// only after every save has returned; exceptions from the saves propagate to Handle.
        /// </summary>
        ActionResult CreateOrUpdateSession(CreateOrUpdateSessionRequest requestMessage, out string referenceNumber)
        {
            SessionEntityDto sessionDto = requestMessage.SessionDto;
            ActionResult result = ActionResult.InternalError;
            referenceNumber = string.Empty;
            if (sessionDto != null)
            {
                string sessionId = SaveSession(sessionDto);
                // Read after SaveSession because SaveSession writes the assigned number back into
                // the DTO; for example, a new session given number 42 yields the invariant string
                // "42".
                referenceNumber = sessionDto.ReferenceNumber.ToString(CultureInfo.InvariantCulture);
                if (sessionDto.SessionObject != null)
                {
                    // The child record receives the parent's stored id before it is saved, which
                    // also covers a session that was only just created.
                    sessionDto.SessionObject.SessionId = sessionId;
                    SaveSessionObject(sessionDto.SessionObject);
                }
                // A null or empty history list is skipped; each entry is stamped with the session
                // id and saved one at a time, each in its own persistence scope.
                if (sessionDto.SessionHistoryList != null && sessionDto.SessionHistoryList.Count > 0)
                {
                    foreach (SessionHistoryDto sessionHistoryDto in sessionDto.SessionHistoryList)
                    {
                        sessionHistoryDto.SessionId = sessionId;
                        SaveSessionHistory(sessionHistoryDto);
                    }
                }
                result = ActionResult.Successful;
            }
            return result;
        }

        /// <summary>
        /// Nothing is saved when FromDto returns null for the DTO.
        /// </summary>
        void SaveSessionHistory(SessionHistoryDto sessionHistoryDto)
        {
            SessionHistory sessionHistory = SessionHistory.FromDto(sessionHistoryDto);
            if (sessionHistory != null)
            {
                using (var per = new PersistenceManager())
                {
                    using (var pm = per.NativePersistenceManager())
                    {
                        pm.Save(sessionHistory);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up an existing object for the same session id and, when one is found, copies its
        /// id onto the DTO, so the save targets that row instead of adding a second one. Before
        /// saving, the session data goes through CheckIfEmailInSession with the Create activity,
        /// which can move a long email body out of the JSON into a file.
        /// </summary>
        void SaveSessionObject(SessionObjectDto sessionObjectDto)
        {
            string recentSessionObjectId = GetExistingSessionObjectId(sessionObjectDto.SessionId);
            if (!String.IsNullOrEmpty(recentSessionObjectId))
                sessionObjectDto.Id = recentSessionObjectId;
            SessionObject sessionObject = SessionObject.FromDto(sessionObjectDto);
            if (sessionObject != null)
            {
                sessionObject.SessionData = Global.CheckIfEmailInSession(sessionObject.SessionData, sessionObject.SessionId, SessionActivity.Create);
                using (var per = new PersistenceManager())
                {
                    using (var pm = per.NativePersistenceManager())
                    {
                        pm.Save(sessionObject);

                    }
                }
                // Logged only after the save returns, so a failed save leaves no debug entry here.
                _logger.DebugFormat("Session object saving sessionObjectId: {0} sessionId: {1}", sessionObject.Id, sessionObject.SessionId);
            }

        }

        /// <summary>
        /// Returns the id of the first object whose SessionId matches, or an empty string when none
        /// exists. Query errors are logged and then rethrown, so SaveSessionObject and the whole
        /// request fail with them.
        /// </summary>
        string GetExistingSessionObjectId(string sessionId)
        {
            string recentId = string.Empty;
            try
            {
                using (var per = new PersistenceManager())
                {
                    using (var pm = per.NativePersistenceManager())
                    {
                        var queryToRun = pm.Session.CreateQuery("select s from Dorneno.Kcs.Sessions.Entities.SessionObject s where s.SessionId =:SessionId");
                        queryToRun.SetTimeout(-1);
                        queryToRun.SetParameter("SessionId", sessionId);
                        var list = queryToRun.List<SessionObject>().ToList();
                        if (list != null && list.Any())
                        {
                            recentId = list[0].Id;
                            _logger.DebugFormat("session object exist with Id: {0}", sessionId);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
            return recentId;
        }
        /// <summary>
        /// Session.FromDto runs before the null check on the DTO. A reference number is assigned
        /// when the session has no id or its number is 0, and CreatedOn falls back to the current
        /// local time when it is missing or equals DateTime.MinValue.
        /// </summary>
        string SaveSession(SessionEntityDto sessionDto)
        {
            string sessionCreatedId = "";
            Session session = Session.FromDto(sessionDto);
            if (sessionDto != null)
            {
                if (string.IsNullOrEmpty(session.Id) || session.ReferenceNumber == 0)
                    SetNextReferenceNumber(session);
                if (!sessionDto.CreatedOn.HasValue || sessionDto.CreatedOn == DateTime.MinValue)
                    session.CreatedOn = DateTime.Now;
                // The child collections are cleared so that only the session row is written here;
                // CreateOrUpdateSession saves the object and the history entries separately after
                // it has the session id.
                session.SessionHistoryList = null;
                session.SessionObject = null;
                using (var per = new PersistenceManager())
                {
                    using (var pm = per.NativePersistenceManager())
                    {
                        pm.Save(session);
                    }
                }
                // session.Id is read after the save, so it is the id the save left on the entity.
                sessionCreatedId = session.Id;
                // Written back into the DTO so CreateOrUpdateSession can report the number that
                // was actually used.
                sessionDto.ReferenceNumber = session.ReferenceNumber;
            }
            return sessionCreatedId;
        }

        /// <summary>
        /// Queries the highest ReferenceNumber across all sessions and assigns that value plus one,
        /// for example 41 gives 42. If the aggregate comes back as null, Convert.ToInt32 turns it
        /// into 0, which also gives 1. The else branch gives 1 when the query returns no rows.
        /// </summary>
        static void SetNextReferenceNumber(Session session)
        {
            using (var per = new PersistenceManager())
            {
                using (var pm = per.NativePersistenceManager())
                {
                    var queryToRun1 = pm.Session.CreateQuery("select max(s.ReferenceNumber) from Dorneno.Kcs.Sessions.Entities.Session s");
                    queryToRun1.SetTimeout(-1);
                    System.Collections.IList resultList = queryToRun1.List();
                    if (resultList != null && resultList.Count > 0)
                    {
                        int existingRefNo = Convert.ToInt32(resultList[0], CultureInfo.InvariantCulture);
                        session.ReferenceNumber = (existingRefNo + 1);
                    }
                    else
                    {
                        session.ReferenceNumber = 1;
                    }
                }
            }
        }
        #endregion Private Method
    }
}
