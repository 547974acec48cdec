/*
 * Receives WhatsApp webhook callbacks over HTTP, answers at once and stores the payload on a
 * background task. The background path deserializes the JSON and maps it to a WhatsAppMessage
 * entity through WhatsAppApiHelper. If a row with the same Id is already stored, it stops there;
 * otherwise it saves the entity and sends at most one automatic reply. The reply is chosen by
 * checking holidays, then weekends or out-of-hours times, then whether this is the first message
 * of the chat.
 */
using Dorneno.Kcs.SocialMedia.Entities;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate.Linq;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.WhatsApp
{
    public class MessageController : ApiController
    {
        static readonly ILog _logger = LogManager.GetLogger(typeof(MessageController));

        /// <summary>
        /// The body arrives as an untyped object and is serialized back to a JSON string, which is
        /// the only thing handed to the background task.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage CallbackEvent(Object message)
        {
            _logger.Debug("Received CallbackEvent");
            string jsonData = JsonConvert.SerializeObject(message);
            if (string.IsNullOrEmpty(jsonData))
            {
                // An empty serialization returns 204 and nothing is stored or replied to.
                return Request.CreateResponse(HttpStatusCode.NoContent);
            }
            if (!string.IsNullOrEmpty(jsonData))
            {
                // The task is not awaited, so the caller gets 200 before the message is saved or
                // any reply is sent. Errors raised inside StoreInDB's try block are only logged.
                Task.Run(() => { StoreInDB(jsonData); });
            }
            else
            {
                _logger.Debug("JsonObject is null");
            }

            return Request.CreateResponse(HttpStatusCode.OK);
        }

        /// <summary>
        /// Static, and it opens its own persistence managers, so it uses nothing from the request
        /// and can run after the response has been sent.
        /// </summary>
        public static void StoreInDB(string jsonData)
        {
            JObject jsonObject = JsonConvert.DeserializeObject<JObject>(jsonData);
            if (jsonObject != null)
            {
                try
                {
                    // A null entity ends processing without saving or replying.
                    WhatsAppMessage whatsAppMessageEntity = WhatsAppApiHelper.ToWhatsAppMessage(jsonObject);           
                    if (whatsAppMessageEntity != null)
                    {
                        _logger.DebugFormat("Receive message from: {0}", whatsAppMessageEntity.SenderName);

                        using (var persistenceManager = new PersistenceManager())
                        {
                            using (var cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                            {
                                // Duplicate check on the entity Id: a payload whose Id is already
                                // stored is only logged, so it is neither saved again nor answered
                                // a second time.
                                WhatsAppMessage whatsappMessage = cdrPersistenceManager.Session.QueryOver<WhatsAppMessage>().Where(x => x.Id == whatsAppMessageEntity.Id).SingleOrDefault();
                               
                                if (whatsappMessage == null)
                                {
                                    cdrPersistenceManager.Save(whatsAppMessageEntity);
                                                                        
                                    // Wait for 1 seconds before reply so that record is able to insert in Database
                                    Thread.Sleep(1000);       
                                    // The same cdrPersistenceManager is passed on, so the
                                    // welcome-message count in SendAutoReplyMessage runs in the
                                    // session that has just saved this message.
                                    SendAutoReplyMessage(whatsAppMessageEntity, cdrPersistenceManager);                                 
                                }
                                else
                                {
                                    _logger.Warn("Duplicate record found"); 
                                }                              
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                    // The raw JSON is logged together with the exception. This covers failures in
                    // mapping, in the duplicate query, in saving and in sending the reply.
                    _logger.ErrorFormat("Incorrect json data: {0}", jsonData);
                    return;
                }
            }
        }

        /// <summary>
        /// Settings are looked up by the entity's SourceId used as a mobile number, and without a
        /// match no reply is sent. The three branches are exclusive and checked in order: holiday,
        /// then Saturday, Sunday or outside StartWorkingHour to EndWorkingHour, then the welcome
        /// case. An empty text for the chosen branch sends nothing and does not fall through to the
        /// next branch. For example, a holiday with no OnHolidayMessage gets no after-hours message
        /// either.
        /// </summary>
        private static void SendAutoReplyMessage(WhatsAppMessage whatsAppMessageEntity, IPersistenceManager cdrPersistenceManager)
        {
            _logger.DebugFormat("Sending auto reply message - SourceId: {0}, ChatId: {1}", whatsAppMessageEntity.SourceId, whatsAppMessageEntity.ChatId);
            WhatsAppSetting whatsAppSetting = HandlerSettings.WhatsAppSettings.GetSettingByMobileNumber(whatsAppMessageEntity.SourceId);
            if (whatsAppSetting == null)
            {
                _logger.DebugFormat("Setting not found for - SourceId : {0}", whatsAppMessageEntity.SourceId);
                return;
            }
            using (var whatsAppApiHelper = new WhatsAppApiHelper(whatsAppSetting))
            {
                if (IsTodayHoliday())
                {
                    if (!string.IsNullOrEmpty(whatsAppSetting.OnHolidayMessage))
                    {
                        _logger.DebugFormat("Sending holiday message: {0}", whatsAppSetting.OnHolidayMessage);
                        whatsAppApiHelper.SendAutoReply(whatsAppMessageEntity, whatsAppSetting.OnHolidayMessage);
                    }
                }
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday || (DateTime.Now > HandlerSettings.EndWorkingHour || DateTime.Now < HandlerSettings.StartWorkingHour))
                {
                    if (!string.IsNullOrEmpty(whatsAppSetting.AfterWorkingHourMessage))
                    {
                        _logger.DebugFormat("Sending out of working hour message: {0}", whatsAppSetting.AfterWorkingHourMessage);
                        whatsAppApiHelper.SendAutoReply(whatsAppMessageEntity, whatsAppSetting.AfterWorkingHourMessage);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(whatsAppSetting.ChatStartMessage))
                    {
                        // Counts stored messages with this ChatId and SourceId, including the one
                        // just saved. A count of exactly 1 means this is the first message of the
                        // chat, so the welcome is sent. A chat with two earlier messages gives 3
                        // and gets nothing.
                        int messageCount = cdrPersistenceManager.Session.QueryOver<WhatsAppMessage>().Where(x => x.ChatId == whatsAppMessageEntity.ChatId && x.SourceId == whatsAppMessageEntity.SourceId).RowCount();
                        if (messageCount == 1)
                        {
                            _logger.DebugFormat("Sending welcome message: {0}", whatsAppSetting.ChatStartMessage);
                            whatsAppApiHelper.SendAutoReply(whatsAppMessageEntity, whatsAppSetting.ChatStartMessage);
                        }
                        else
                        {
                            _logger.DebugFormat("Not Sending welcome message because we found no of message: {0}", messageCount);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when today's date is in the holiday list. After EndWorkingHour it also
        /// returns true when tomorrow is a holiday, or when today is Friday, Saturday or Sunday and
        /// the coming Monday is. For example, on a Friday evening after hours with next Monday
        /// listed, today plus 3 days matches. A null or empty list gives false, and the loop stops
        /// at the first matching entry.
        /// </summary>
        private static bool IsTodayHoliday()
        {
            bool isToday = false;
            var holidayList = ApplicationSettings.GetHolidayList();
            if (holidayList != null && holidayList.Any())
            {
                foreach (var date in holidayList)
                {
                    if (DateTime.Now.Date == date.Date)
                    {
                        _logger.Debug("Today is holiday");
                        isToday = true;
                        break;
                    }

                    // Every check below this applies only after EndWorkingHour; during or before
                    // working hours only an exact match on today's date counts.
                    if (DateTime.Now > HandlerSettings.EndWorkingHour)
                    {
                        _logger.Debug("Received message after working hour");
                        // The tomorrow check runs first for every day of the week; the
                        // day-specific branches run only when tomorrow does not match this entry.
                        if (DateTime.Now.Date.AddDays(1).Date == date.Date)
                        { 
                            _logger.Debug("Tommorow is holiday");
                            isToday = true;
                            break;
                        }
                        else if (DateTime.Now.DayOfWeek == DayOfWeek.Friday)
                        {
                            if (DateTime.Now.AddDays(3).Date == date.Date)
                            {
                                _logger.Debug("Today is friday and monday is holiday");
                                isToday = true;
                                break;
                            }
                        }
                        else if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday)
                        {
                            if (DateTime.Now.AddDays(2).Date == date.Date)
                            {
                                _logger.Debug("Today is saturday and monday is holiday");
                                isToday = true;
                                break;
                            }
                        }
                        else if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                        {
                            if(DateTime.Now.AddDays(1).Date == date.Date)
                            {
                                _logger.Debug("Today is sunday and monday is holiday");
                                isToday = true;
                                break;
                            }
                        }
                    }
                }
            }

            return isToday;
        }
    }
}
