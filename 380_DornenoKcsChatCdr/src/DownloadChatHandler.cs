/*
 * Turns a stored chat into a downloadable PDF on request. Handle loads the chat's history rows
 * from the CDR database, shifts their timestamps by the requester's time zone offset, renders them
 * through the configured HTML template and converts that HTML to PDF, which yields a download
 * ticket. The ticket id goes back to the CHAT queue as a DownloadChatResponse that echoes the
 * request's session, unique and user ids. Every path to SendResponseMessage must run inside a
 * Rebus message context, because the response's MessageId is taken from the current message's
 * correlation header.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Chat.Dtos;
using Dorneno.Kcs.Chat.Entities;
using Dorneno.Kcs.Chat.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.Aspose;
using NHibernate;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Chat.Cdr
{
    public class DownloadChatHandler : IHandleMessages<DownloadChatRequest>
    {
        #region Private Variables

        private readonly IBus _bus;
        private log4net.ILog _logger;

        #endregion

        #region Public Variables

        public IBus Bus { get { return _bus; } }

        #endregion

        #region Constructor

        public DownloadChatHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(DownloadChatHandler));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Any exception on the way to the ticket is logged and answered with a null ticket: the
        /// response then carries no TicketId.
        /// </summary>
        public async Task Handle(DownloadChatRequest requestMessage)
        {
            try
            {
                // A request without a ChatDto is dropped silently: nothing is converted and no
                // response of any kind is sent.
                if (requestMessage.ChatDto != null)
                {
                    // Get chat history from database
                    List<ChatHistoryDto> chatHistoryList = GetChatHistoryList(requestMessage.ChatDto.Id);

                    // Convert user time zone
                    SetTimeZoneOffset(chatHistoryList, requestMessage.TimeZoneOffset);

                    // Fill template string
                    var strHtmlFileContent = TemplateHelper.RenderChatHistory(chatHistoryList);
                    var convertObj = new ConvertDocumentInfo
                    {
                        SessionId = requestMessage.SessionId,
                        InputString = strHtmlFileContent,
                        InputFormat = DocumentFormat.Html,
                        OutputFormat = DocumentFormat.Pdf,
                        ChangePageSize = false,
                        NewPageSize = "A4"
                    };

                    IConvertDocument convert = new ConvertDocument();
                    // Only the ticket's TicketId is used from the conversion result, and it is the
                    // one thing the response carries back about the PDF.
                    var downloadTicket = convert.ConvertToDownloadTicket(convertObj);

                    await SendResponseMessage(downloadTicket, requestMessage);
                }
            }
            catch (Exception ex)
            {
                // If sending this failure response throws as well, that exception leaves Handle,
                // so Rebus treats the message as failed.
                _logger.Error(ex);

                // Failing case
                await SendResponseMessage(null, requestMessage);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Get chat history from database
        /// </summary>
        /// <param name="chatId"></param>
        /// <returns></returns>
        private List<ChatHistoryDto> GetChatHistoryList(string chatId)
        {
            // Starts as an empty list, so a chat with no stored history gives an empty list rather
            // than null, and the template renders with no rows.
            System.Collections.Generic.List<Dorneno.Kcs.Chat.Dtos.ChatHistoryDto> chatHistoryDtoList = new System.Collections.Generic.List<Dorneno.Kcs.Chat.Dtos.ChatHistoryDto>();

            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                // Both managers are disposed when these blocks end, so the rows are mapped to DTOs
                // while the session is still open.
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    string queryString = "select c from Dorneno.Kcs.Chat.Entities.ChatHistory c where c.ChatId =:chatId";
                    IQuery query = cdrPersistenceManager.Session.CreateQuery(queryString);
                    query.SetTimeout(-1);
                    // The chat id is bound as a named HQL parameter rather than spliced into the
                    // query text.
                    query.SetParameter("chatId", chatId);
                    System.Collections.Generic.IList<ChatHistory> chatHistoryList = query.List<ChatHistory>();
                    if (chatHistoryList != null && chatHistoryList.Any())
                    {
                        chatHistoryDtoList = ChatHistory.ToDto(chatHistoryList);
                    }
                }
            }

            return chatHistoryDtoList;
        }

        /// <summary>
        /// Send Chat Download ticket response to CHAT queue
        /// </summary>
        /// <param name="downloadTicket"></param>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        private async Task SendResponseMessage(DownloadTicket downloadTicket, DownloadChatRequest requestMessage)
        {
            // MessageContext.Current is only set while Rebus is handling a message; the
            // rbs2-corr-id header of that incoming message becomes the response's MessageId, and a
            // null ticket leaves TicketId null.
            var responseMessage = new DownloadChatResponse
            {
                TicketId = downloadTicket?.TicketId,
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId,
                UserId = requestMessage.UserId
            };

            await AldevikBus.Send(Bus, HubQueueName.CHAT, responseMessage);
        }

        /// <summary>
        /// Set time zone offset
        /// </summary>
        /// <param name="chatHistoryList"></param>
        /// <param name="timeZoneOffset"></param>
        private void SetTimeZoneOffset(List<ChatHistoryDto> chatHistoryList, int timeZoneOffset)
        {
            try
            {
                if (chatHistoryList != null && chatHistoryList.Any())
                {
                    // The sign of the requester's offset is dropped, and the result is compared
                    // with this server's current UTC offset in minutes; each message time then
                    // moves by the difference. Example: -120 becomes 120; on a server at UTC+1 (60
                    // minutes) the difference is 60, so 10:00 becomes 11:00. Equal offsets leave
                    // the times untouched.
                    timeZoneOffset = Math.Abs(timeZoneOffset);
                    var localUtcOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow);
                    double localTimeZoneOffset = localUtcOffset.TotalMinutes;
                    double differenceOfTimeZoneOffset = timeZoneOffset - localTimeZoneOffset;
                    _logger.DebugFormat("Time zone offset:{0}, Local time zone offset:{1}, Difference time zone offset:{2}", timeZoneOffset, localTimeZoneOffset, differenceOfTimeZoneOffset);
                    if (differenceOfTimeZoneOffset != 0)
                    {
                        foreach (var chatHistory in chatHistoryList)
                        {
                            chatHistory.MessageDateTime = chatHistory.MessageDateTime.AddMinutes(differenceOfTimeZoneOffset);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so Handle still renders and converts the history,
                // with the times left wholly or partly unshifted.
                _logger.Error(ex);
            }
        }

        #endregion
    }
}
