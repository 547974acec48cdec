using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Employees.Entities;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Chat.Cdr
{
    /// <summary>
    /// Answers the visitor's page whether an employee takes chats: CheckAvailabilityResponse when
    /// one does, the offline message (CHATOFFLINEMESSAGE) to the asking page when none does.
    /// </summary>
    public class CheckAvailabilityHandler : IHandleMessages<CheckAvailabilityRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public CheckAvailabilityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CheckAvailabilityHandler));
        }

        public async Task Handle(CheckAvailabilityRequest requestMessage)
        {
            var correlationId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
            try
            {
                IList<EmployeeStatus> employees;
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cachePersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        // The employees of the chat channel, as the queue allocation reads them.
                        employees = new QueueAllocationHandler(_bus).GetAllEmployeesOfChatChannel(cachePersistenceManager);
                    }
                }

                // Any employee online, or one the queue allocation would offer a chat to.
                if (employees.Any(e => requestMessage.CheckForOnline || e.CurrentStatus == FreeBusyStatus.Free))
                {
                    await AldevikBus.Send(Bus, HubQueueName.CHAT, new CheckAvailabilityResponse
                    {
                        Handler = GetType().FullName,
                        MessageId = correlationId,
                        SessionId = requestMessage.SessionId,
                        UniqueId = requestMessage.UniqueId
                    });
                }
                else
                {
                    var offline = new SendNotificationMessageRequest
                    {
                        ChatDto = new ChatDto { State = ChatState.Idle, ObjectSource = GetType().Namespace, UserConnectionId = correlationId }
                    };
                    offline.ChatDto.ChatHistoryList.Add(new ChatHistoryDto
                    {
                        Message = HandlerSettings.OfflineMessage,
                        MessageDateTime = DateTime.Now,
                        ReplyBy = ChatReplyBy.System,
                        UserName = HandlerSettings.SystemMessageAccountName,
                        MessageType = ChatMessageType.Offline
                    });
                    await AldevikBus.Send(Bus, HubQueueName.CHAT, offline);
                }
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
