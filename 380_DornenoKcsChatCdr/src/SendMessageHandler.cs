/*
 * Handles a chat send-message request from the bus. It saves the first entry of the chat's history
 * list as a new history row stamped with the current time and writes the new id back into the DTO.
 * For a message written by the user, it tries to resolve the customer from an email address, or
 * else a mobile number, found in the text. It then sends a response carrying the updated chat DTO
 * to the chat hub queue, and when the chat state is Ended it saves the chat as handled with an end
 * date. Any exception on this path is logged and turned into a business exception message sent to
 * the same queue.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Chat.Entities;
using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Phone.Entities;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SupportClasses.Phone;

namespace Dorneno.Kcs.Chat.Cdr
{
    /// <summary>
    /// This is the Handler class for handling the send message requests.     
    /// </summary>
    /// <threadsafety static="true" instance="true"/>
    public class SendMessageHandler : IHandleMessages<SendMessageRequest>
    {      
        #region Class Variables

        private readonly IBus _bus;
        private ILog _logger;

        #endregion

        #region Properties

        public IBus Bus => _bus;

        #endregion

        #region Constructors

        /// <summary>
        /// This is the constructor of <see cref="SendMessageHandler" /> class. 
        /// </summary>        
        public SendMessageHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SendMessageHandler));
        } 

        #endregion

        #region Public Methods

        /// <summary>
        /// This function is a Handle Message function of <see cref="SendMessageHandler" /> class. 
        /// </summary>
        /// <param name="requestMessage">requestMessage is the SendMessage Request message</param>        
        public async Task Handle(SendMessageRequest requestMessage)
        {          
            try
            {
                // A null ChatDto is only logged at debug level, and neither a response nor an
                // error message is sent.
                if(requestMessage.ChatDto != null)
                {
                    _logger.Debug("SendMessageRequest started");
                    _logger.Debug("SendMessageRequest: State: " + requestMessage.ChatDto.State + " FromHandler: " + requestMessage.FromHandler);
                    
                    using(PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        // The history row and, for an ended chat, the chat itself are both saved
                        // through this one CDR persistence manager, and both managers are disposed
                        // when the blocks exit.
                        using(IPersistenceManager perManager = persistenceManager.CdrPersistenceManager())
                        {
                            // Only index 0 of ChatHistoryList is used, so the list must hold at
                            // least one entry; an empty list throws here and is reported through
                            // the catch below. The timestamp set on the next line replaces
                            // whatever the DTO carried.
                            ChatHistory newChatHistory = ChatHistory.FromDto(requestMessage.ChatDto.ChatHistoryList[0]);
                            newChatHistory.MessageDateTime = DateTime.Now;
                            perManager.Save(newChatHistory);
                            // The entity's Id, read after Save, is copied back into the DTO so the
                            // response sent below carries it.
                            requestMessage.ChatDto.ChatHistoryList[0].Id = newChatHistory.Id;
                            requestMessage.ChatDto.ObjectSource = this.GetType().Namespace;

                            // Customer lookup runs only for user-written messages and before the
                            // response is built, so any ResolvedCustomer and CustomerFound message
                            // type set there travel in the response.
                            if (requestMessage.ChatDto.ChatHistoryList[0].ReplyBy == ChatReplyBy.User)
                            {
                                VerifyCustomerDetail(requestMessage);
                            }
                                                            
                            await SendMessageResponse(requestMessage);

                            // The chat is closed only after the response has been sent, so a
                            // failure from here on sends a business exception after the response
                            // has already gone out.
                            if (requestMessage.ChatDto.State == ChatState.Ended)
                            {
                                Dorneno.Kcs.Chat.Entities.Chat chat = Dorneno.Kcs.Chat.Entities.Chat.FromDto(requestMessage.ChatDto);
                                chat.CurrentStatus = ChatStatus.Handled;
                                chat.EndDate = DateTime.Now;
                                // The history list is emptied before this save, so it carries no
                                // history entries; the message itself was already saved above.
                                chat.ChatHistoryList = new System.Collections.Generic.List<ChatHistory>();
                                perManager.Save(chat);
                            }
                        }             
                    }  
                } 
                else
                {
                    _logger.Debug("Chat dto is null under request message");
                } 
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // The error message is sent only when a bus was supplied; otherwise the exception
                // is just logged and swallowed.
                if (Bus != null)
                {
                    BusinessExceptionMessage busEx = ExceptionTransmitter.GetMessageUsingException<ChatBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, HubQueueName.CHAT, busEx);
                }
            }
        }

        /// <summary>
        /// Builds the response from the incoming request and takes the correlation id header from
        /// the current Rebus message context as MessageId, so it must run while a message is being
        /// handled.
        /// </summary>
        private async Task SendMessageResponse(SendMessageRequest requestMessage)
        {
            SendMessageResponse response = new SendMessageResponse()
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId,
                ChatDto = requestMessage.ChatDto
            };

            await AldevikBus.Send(Bus, HubQueueName.CHAT, response);
        }

        /// <summary>
        /// Searches the first history message for an email address first, and checks for a mobile
        /// number only when no address is found. Exceptions are logged and swallowed, so a failed
        /// lookup does not stop the response from being sent.
        /// </summary>
        private void VerifyCustomerDetail(SendMessageRequest requestMessage)
        {
            try
            {
                string contactValue = string.Empty;
                bool contactFound = false;

                if(SearchParser.ContainsEmailAddress(requestMessage.ChatDto.ChatHistoryList[0].Message, out contactValue))
                {
                    // A found address that matches no customer sets ResolvedCustomer to null,
                    // which replaces any value that came in.
                    requestMessage.ChatDto.ResolvedCustomer = FindCustomer(contactValue,string.Empty);
                    contactFound = true;
                    
                }
                else if (SearchParser.ContainsMobileNumber(requestMessage.ChatDto.ChatHistoryList[0].Message, out contactValue))
                {
                    requestMessage.ChatDto.ResolvedCustomer = FindCustomer(string.Empty, contactValue);
                    contactFound = true;
                }

                // ResolvedCustomer stays as it came in when neither value is found; the message
                // is marked only when a customer is found from a value in this message.
                if(contactFound && requestMessage.ChatDto.ResolvedCustomer != null)
                {
                    requestMessage.ChatDto.ChatHistoryList[0].MessageType = ChatMessageType.CustomerFound;
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
            }
        }
        /// <summary>
        /// Looks up the email link when an email address is given, and otherwise the caller id for
        /// the mobile number, then maps the target's id, type and source into an ObjectIdDto. It
        /// returns null when both values are empty, when nothing matches, or when the lookup
        /// throws, which is logged.
        /// </summary>
        private ObjectIdDto FindCustomer(string emailAddress, string mobileNumber)
        {
            ObjectIdDto customer = null;

            try
            {
                if(!string.IsNullOrEmpty(emailAddress))
                {
                    LinkEmailDto linkEmail = LinkEmailManager.GetEntity(emailAddress);
                    if(linkEmail != null)
                    {
                        customer = new ObjectIdDto();
                        customer.Id = linkEmail.TargetId;
                        customer.Type = linkEmail.TargetType.ToEntityFqdn();
                        customer.Source = linkEmail.TargetSource;
                    }
                }
                else if(!string.IsNullOrEmpty(mobileNumber))
                {
                    CallerId callerId = CallerIdHelper.GetEntity(mobileNumber);
                    if(callerId != null)
                    {
                        customer = new ObjectIdDto();
                        customer.Id = callerId.ObjectId;
                        customer.Type = callerId.ObjectType.ToEntityFqdn();
                        customer.Source = callerId.ObjectSource;
                    }
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
            }

            return customer;
        }

        #endregion
    }
}
