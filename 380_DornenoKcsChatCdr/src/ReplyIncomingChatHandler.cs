using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Chat.Entities;
using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Chat.Cdr
{
    /// <summary>
    /// The employee's reply to an incoming chat: an accepted chat leaves the queue of the cache,
    /// any other reply puts it back for the queue allocation to offer to the next employee.
    /// </summary>
    public class ReplyIncomingChatHandler : IHandleMessages<ReplyIncomingChatRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public ReplyIncomingChatHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ReplyIncomingChatHandler));
        }

        public async Task Handle(ReplyIncomingChatRequest requestMessage)
        {
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cachePersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        var queued = cachePersistenceManager.Session.CreateQuery("select t from Dorneno.Kcs.Chat.Entities.ChatMessageQueue t where t.UserConnectionId = :UserConnectionId")
                            .SetParameter("UserConnectionId", requestMessage.ChatDto.UserConnectionId)
                            .List<ChatMessageQueue>();
                        if (requestMessage.ChatDto.State == ChatState.Accepted)
                        {
                            cachePersistenceManager.Delete(queued);
                        }
                        else
                        {
                            foreach (var chatMessageQueue in queued)
                            {
                                chatMessageQueue.QueueStatus = QueueStatus.Idle;
                            }
                            cachePersistenceManager.Save(queued);
                        }
                    }
                }

                await AldevikBus.Send(Bus, HubQueueName.CHAT, new ReplyIncomingChatResponse
                {
                    Handler = GetType().FullName,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                    SessionId = requestMessage.SessionId,
                    UniqueId = requestMessage.UniqueId
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                BusinessExceptionMessage busEx = ExceptionTransmitter.GetMessageUsingException<ChatBusinessExceptionMessage>(requestMessage, ex);
                await AldevikBus.Send(Bus, HubQueueName.CHAT, busEx);
            }
        }
    }
}
