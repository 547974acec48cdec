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
    /// Puts the visitor in the chat queue of the cache, where the queue allocation offers the chat
    /// to an employee, and confirms the registration to the chat hub.
    /// </summary>
    public class RegisterUserHandler : IHandleMessages<RegisterUserRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public RegisterUserHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(RegisterUserHandler));
        }

        public async Task Handle(RegisterUserRequest requestMessage)
        {
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cachePersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        cachePersistenceManager.Save(new ChatMessageQueue
                        {
                            OnDateTime = DateTime.Now,
                            UserConnectionId = requestMessage.ChatDto.UserConnectionId,
                            UserName = requestMessage.ChatDto.UserName,
                            UserContactNumber = requestMessage.ChatDto.UserMobileNumber,
                            UserEmailAddress = requestMessage.ChatDto.UserEmailAddress,
                            QueueStatus = QueueStatus.Idle
                        });
                    }
                }

                await AldevikBus.Send(Bus, HubQueueName.CHAT, new RegisterUserResponse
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
