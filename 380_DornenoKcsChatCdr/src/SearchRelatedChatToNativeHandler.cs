using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Core.Dtos;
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
    /// Answers the chat hub's related search for a main item (a person, an organization): search
    /// started, the kept chats whose visitor gave the item's e-mail address (its EmailLink, by
    /// which SendMessageHandler finds a chat's customer), and search completed.
    /// </summary>
    public class SearchRelatedChatToNativeHandler : IHandleMessages<SearchRelatedChatToNative>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus => _bus;

        public SearchRelatedChatToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedChatToNativeHandler));
        }

        public async Task Handle(SearchRelatedChatToNative requestMessage)
        {
            if (requestMessage.MainItem == null)
            {
                return;
            }
            await AldevikBus.Send(Bus, HubQueueName.CHAT, new SearchStarted { Handler = GetType().FullName, ContentType = EntityFqdn.Chat }.InstantiateFrom(requestMessage));
            try
            {
                List<BaseDto> chatDtoList;
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        chatDtoList = cdrPersistenceManager.Session.CreateQuery("select c from Dorneno.Kcs.Chat.Entities.Chat c where lower(c.UserEmailAddress) in "
                                + "(select lower(e.SourceId) from Dorneno.Kcs.Email.Entities.LinkEmail e where e.TargetId = :ObjectId) order by c.StartDate desc")
                            .SetParameter("ObjectId", requestMessage.MainItem.ObjectId)
                            .SetTimeout(-1)
                            .List<Entities.Chat>()
                            .Select(chat =>
                            {
                                var chatDto = Entities.Chat.ToDto(chat);
                                chatDto.ObjectSource = GetType().Namespace;
                                chatDto.Partial = true;
                                return (BaseDto)chatDto;
                            }).ToList();
                    }
                }
                if (chatDtoList.Any())
                {
                    var response = new SearchRelatedResponse { Handler = GetType().FullName, DtoList = chatDtoList, ResponseEntityType = EntityFqdn.Chat }.InstantiateFrom(requestMessage);
                    await AldevikBus.Send(Bus, HubQueueName.CHAT, response);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                BusinessExceptionMessage busEx = ExceptionTransmitter.GetMessageUsingException<ChatBusinessExceptionMessage>(requestMessage, ex);
                await AldevikBus.Send(Bus, HubQueueName.CHAT, busEx);
            }
            await AldevikBus.Send(Bus, HubQueueName.CHAT, new SearchCompleted { Handler = GetType().FullName, ContentType = EntityFqdn.Chat }.InstantiateFrom(requestMessage));
        }
    }
}
