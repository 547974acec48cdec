/*
 * Marks one session as handled when asked, then tells the requester how it went. The session is
 * found by the request's SessionIdentifier and its stored data is passed through a shared check.
 * Its status then becomes HANDLED and a history row is written. A response with SUCCESS or FALIURE
 * goes to the TASK hub queue. HANDLED sessions are the ones the pending-session queries in this
 * namespace leave out.
 */
using System;
using System.Threading.Tasks;
using Castle.Core.Internal;
using Castle.Windsor;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Entities;
using Dorneno.Kcs.Sessions.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Collections.Generic;

namespace Dorneno.Kcs.Sessions.Native
{
    public class HandleSessionHandler : IHandleMessages<HandleSessionRequest>
    {
        private readonly IBus _bus;
        public IBus Bus => _bus;
        private ILog _logger;
        public HandleSessionHandler(IBus bus) 
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HandleSessionHandler));
        }

        public async Task Handle(HandleSessionRequest requestMessage)
        {
            try
            {
                // An empty SessionIdentifier, or an id with no matching session, is not an error:
                // HandleSession returns FALIURE and a normal response is sent.
                ActionResult actionResult = HandleSession(requestMessage);

                await SendResponseMessage(actionResult, requestMessage);
            }
            catch (Exception ex)
            {

                _logger.Error(ex);
                // On any exception, including one from sending the success response, a business
                // exception message is sent first and a FALIURE response follows, so the requester
                // still gets a reply.
                if (Bus != null)
                {
                    BusinessExceptionMessage message = ExceptionTransmitter.GetMessageUsingException<SessionBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, HubQueueName.TASK, message);
                    await SendResponseMessage(ActionResult.FALIURE, requestMessage);
                }
            }
        }

        private ActionResult HandleSession(HandleSessionRequest requestMessage)
        {
            string sessionId = requestMessage.SessionIdentifier;
            ActionResult result = ActionResult.FALIURE;
            if (!string.IsNullOrEmpty(sessionId))
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (var persManager = persistenceManager.NativePersistenceManager())
                    {
                        IQuery query = persManager.Session.CreateQuery("select s from Dorneno.Kcs.Sessions.Entities.Session s where s.Id =:SessionId");
                        query.SetParameter<string>("SessionId", sessionId);
                        query.SetTimeout(-1);
                        IList<Session> sessionObjectList = query.List<Session>();
                        if (sessionObjectList != null && sessionObjectList.Count > 0)
                        {
                            // If several rows match, only the first one is updated.
                            Session session = sessionObjectList[0];
                            if (session.SessionObject != null)
                            {
                                // SessionData is replaced by whatever the shared check returns for
                                // this session and the Handle activity; a session without a
                                // SessionObject skips this step.
                                session.SessionObject.SessionData = Native.Global.CheckIfEmailInSession(session.SessionObject.SessionData, session.Id, SessionActivity.Handle);
                            }
                            session.CurrentStatus = SessionStatus.HANDLED;
                            persManager.Save(session);

                            // Each successful call adds one history row recording who handled the
                            // session and when, in server local time.
                            var sessionHistory = new SessionHistory
                            {
                                SessionId = sessionId,
                                CreatedBy = requestMessage.UserId,
                                CreatedDate = DateTime.Now,
                                CurrentStatus = SessionStatus.HANDLED
                            };

                            persManager.Save(sessionHistory);

                            result = ActionResult.SUCCESS;
                        }
                    }
                }
            }

            return result;
        }

        private async Task SendResponseMessage(ActionResult result, Message requestMessage)
        {

            // SessionId and UniqueId come from the request and MessageId from the Rebus
            // correlation id header, so the caller can match the response. The object returned by
            // InstantiateFrom is what gets sent.
            var responseMessage =
                MessageExtension.InstantiateFrom<Message, HandleSessionResponse>(new HandleSessionResponse
                {
                    ActionResult = result,
                    MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                    SessionId = requestMessage.SessionId,
                    Handler = GetType().FullName,
                    UniqueId = requestMessage.UniqueId
                }, requestMessage);
            await AldevikBus.Send(Bus, HubQueueName.TASK, responseMessage);
        }

    }
}
