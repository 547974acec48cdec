/*
 * Serves contact-history records as an RSS 2.0 document over a small HTTP listener started when
 * the Rebus bus starts. Start creates the logger and, if the handler is enabled, InitKcsHttpServer
 * opens the listener on its own thread and wires httpServer_OnDataReceived. Each request's query
 * string is parsed into four named values; the object id and type select contact histories, which
 * GetRssXml turns into feed items enriched with employee logon names, note descriptions and
 * callback attempts. The finished XML is handed to DownloadTicket under the request's ticket and
 * session ids. Each data lookup opens its own persistence context and disposes it before
 * returning.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Dorneno.Kcs.SupportClasses.HttpServer;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Core.Repository;
using Rebus.Bus;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    /// <summary>
    /// Runs once the bus has started and hosts the RSS HTTP endpoint; it keeps no per-request
    /// state, so every request rebuilds its data from the database and the employee service.
    /// </summary>
    public class RssContactHistorySerivces : RebusHandlerWithPipeline.IWantToRunAfterStartingTheBus
    {
        private log4net.ILog _logger;
        /// <summary>
        /// Static, so the listener outlives the instance that created it and any later Start
        /// replaces the reference.
        /// </summary>
        private static BaseHttpServer _httpServer;

        public static IBus StaticBus { get; set; }

        public void Start()
        {

            // The logger is assigned before the enabled check because InitKcsHttpServer and every
            // handler below log through it; Start must run before any request can arrive.
            _logger = log4net.LogManager.GetLogger(typeof(RssContactHistorySerivces));
            if (HandlerSettings.IsHandlerEnabled)
            {
                InitKcsHttpServer();
            }
        }


        public void Stop()
        {
        }

        private void InitKcsHttpServer()
        {
            try
            {
                _logger.Debug(string.Format("Initializing http server with port number {0}", HandlerSettings.RssServicePortNumber));
                // A port of zero or less leaves the endpoint unopened, and nothing else is logged
                // apart from the line above.
                if (HandlerSettings.RssServicePortNumber > 0)
                {
                    _httpServer = new KcsHttpServer(HandlerSettings.RssServicePortNumber);
                    // The handler is attached before Listen starts, so the first request already
                    // reaches httpServer_OnDataReceived.
                    _httpServer.OnDataReceived += httpServer_OnDataReceived;
                    // Listen runs on a dedicated thread so Start returns to the bus instead of
                    // blocking on the listener.
                    var thread = new Thread(_httpServer.Listen);
                    thread.Start();

                    _logger.Debug("Initialized http server successfully!!!");
                }
            }
            catch (Exception exception)
            {
                // Failures while creating or starting the listener are only logged; the service
                // keeps running without an endpoint.
                _logger.Error(exception);
            }
        }

        /// <summary>
        /// Handles one request: e.Data is treated as a query string such as
        /// "objectId=42&amp;objectType=Case&amp;sessionId=s&amp;ticketId=t".
        /// </summary>
        private void httpServer_OnDataReceived(object sender, KcsHttpServerEventArgs e)
        {
            _logger.Debug(string.Format("Received data of length {0}", e.Data == null ? 0 : e.Data.Length));
            try
            {
                if (!string.IsNullOrEmpty(e.Data))
                {
                    Dictionary<string, string> parameters = GetParameters(e.Data);
                    // All four recognised names must be present; with fewer the request is dropped
                    // silently, since GetParameters never returns more than four entries.
                    if (parameters.Count == 4)
                    {
                        var content = GetRssXml(parameters["OBJECTID"], parameters["OBJECTTYPE"]);
                        // The XML, or an exception message if GetRssXml failed, is stored as UTF-8
                        // bytes under the caller's ticket and session ids as the file Rss.xml.
                        DownloadTicket.CreateFromByteArray(Encoding.UTF8.GetBytes(content), parameters["TICKETID"], parameters["SESSIONID"], "Rss.xml", "");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Builds the whole feed in one StringBuilder: channel header, one item per contact history
        /// in the order GetContactHistoryList returns them (newest start date first), then the
        /// closing tags.
        /// </summary>
        private string GetRssXml(string objectId, string objectType)
        {

            string returnXml;
            StringBuilder builder = new StringBuilder();
            try
            {
                string applicationUrl = Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ApplicationUrl.TrimEnd('/');
                string uiBaseUrl = applicationUrl + @"/#/detail/contacthistory/";
                builder.Append(@"<?xml version=""1.0"" encoding=""UTF-8"" ?>");
                builder.Append(@"<rss version=""2.0"" xmlns:kcsItem=""http://kcs.example/kcsrss"">");
                builder.Append(@"<channel>");
                builder.Append(@"<title>RSS Feeds - KCS Contact History</title>");
                builder.Append(@"<description>RSS Feeds - KCS Contact History</description>");
                List<ContactHistoryDto> contactHistoryDtoList = GetContactHistoryList(objectId, objectType);
                if(contactHistoryDtoList != null && contactHistoryDtoList.Count > 0)
                {
                    // Employees and notes are fetched once per feed rather than once per item;
                    // both are dictionaries looked up by key inside the loop.
                    var allEmployees = GetAllEmployees();
                    var contactHistoryNotes = GetNoteList(contactHistoryDtoList);
                    foreach (ContactHistoryDto contactHistoryDto in contactHistoryDtoList)
                    {
                        string userName = string.Empty;
                        string userNameId = string.Empty;
                        // The handler's UserId is the key into the ID-to-LOGONUSERNAME map, so
                        // userNameId ends up as the logon name and stays empty when no employee
                        // matches.
                        if (contactHistoryDto.HandlerDto != null && !string.IsNullOrEmpty(contactHistoryDto.HandlerDto.UserId) &&
                            allEmployees != null && allEmployees.ContainsKey(contactHistoryDto.HandlerDto.UserId))
                        {
                            userNameId = allEmployees[contactHistoryDto.HandlerDto.UserId];
                        }
                        string duration = string.Empty;
                        // Duration is only computed when both dates exist; otherwise the duration
                        // element is written empty.
                        if (contactHistoryDto.EndDate != null && contactHistoryDto.StartDate != null)
                        {
                            var diff = contactHistoryDto.EndDate - contactHistoryDto.StartDate;
                            TimeSpan totalTime = diff.Value;
                            // Formatted as days:hours:minutes:seconds with two digits each, e.g. a
                            // span of 1 day 2 h 3 min 4 s gives "01:02:03:04"; more than 99 days
                            // widens the first field.
                            duration = totalTime.Days.ToString("00", CultureInfo.InvariantCulture)
                            + ":" + totalTime.Hours.ToString("00", CultureInfo.InvariantCulture)
                            + ":" + totalTime.Minutes.ToString("00", CultureInfo.InvariantCulture)
                            + ":" + totalTime.Seconds.ToString("00", CultureInfo.InvariantCulture);
                        }

                        string note = string.Empty;
                        // Items without a linked note, or whose note was not found, get an empty
                        // note element.
                        if(contactHistoryNotes.ContainsKey(contactHistoryDto.Id))
                        {
                            note =  contactHistoryNotes[contactHistoryDto.Id];
                        }

                        builder.Append(@"<item>");
                        builder.Append(@"<title>" + HtmlParser.ToHtmlEncodedText(contactHistoryDto.Subject) + "</title>");
                        builder.Append(@"<questionremark>" + HtmlParser.ToHtmlEncodedText(contactHistoryDto.SubjectFreeText) + "</questionremark>");
                        builder.Append(@"<link>" + HtmlParser.ToHtmlEncodedText(uiBaseUrl + contactHistoryDto.Id) + "</link>");
                        builder.Append(@"<description>" + HtmlParser.ToHtmlEncodedText(contactHistoryDto.Memo) + "</description>");
                        builder.Append(@"<answerremark>" + HtmlParser.ToHtmlEncodedText(contactHistoryDto.MemoFreeText) + "</answerremark>");
                        builder.Append(@"<kcsItem:note>" + HtmlParser.ToHtmlEncodedText(note) + "</kcsItem:note>");
                        // Enum values, the duration and the employee username are appended as-is,
                        // while the free-text fields go through HtmlParser.ToHtmlEncodedText.
                        builder.Append(@"<kcsItem:contactHistoryType>" + contactHistoryDto.ContactHistoryType.ToString() + "</kcsItem:contactHistoryType>");
                        builder.Append(@"<kcsItem:contactType>" + contactHistoryDto.ContactType.ToString() + "</kcsItem:contactType>");
                        builder.Append(@"<kcsItem:contactSource>" + contactHistoryDto.ContactSource.ToString() + "</kcsItem:contactSource>");
                        builder.Append(@"<kcsItem:contactStartDate>" + GetFormattedDate(contactHistoryDto.StartDate) + "</kcsItem:contactStartDate>");
                        builder.Append(@"<kcsItem:contactEndDate>" + GetFormattedDate(contactHistoryDto.EndDate) + "</kcsItem:contactEndDate>");
                        builder.Append(@"<kcsItem:duration>" + duration + "</kcsItem:duration>");
                        builder.Append(@"<kcsItem:contactPerson>" + HtmlParser.ToHtmlEncodedText(contactHistoryDto.ContactPerson) + "</kcsItem:contactPerson>");
                        builder.Append(@"<kcsItem:contactPhoneNumber>" + HtmlParser.ToHtmlEncodedText(contactHistoryDto.ContactPhoneNumber) +
                                       "</kcsItem:contactPhoneNumber>");
                        builder.Append(@"<kcsItem:employee>" + HtmlParser.ToHtmlEncodedText((userName == null) ? "" : userName) + "</kcsItem:employee>");

                        builder.Append(@"<kcsItem:employeeUsername>" + ((userNameId == null) ? "" : userNameId) + "</kcsItem:employeeUsername>");
                        // Callback attempts are only looked up for incoming calls; the element is
                        // omitted entirely when none are found.
                        if(contactHistoryDto.ContactSource == ContactSourceOption.IncomingCall)
                        {
                            IList<CallbackAttempt> callbackAttemptList = GetCallbackAttempts(contactHistoryDto);
                            if (callbackAttemptList != null && callbackAttemptList.Count > 0)
                            {
                                builder.Append(@"<kcsItem:CallbackAttempts>");
                                foreach (CallbackAttempt callbackAttempt in callbackAttemptList)
                                {
                                    // The created date uses the default current-culture ToString
                                    // rather than GetFormattedDate, so its format follows the
                                    // machine's culture.
                                    builder.Append(@"<kcsItem:createdDate>" + callbackAttempt.StartDate.ToString() + "</kcsItem:createdDate>");
                                    // The Memo is preferred as description; the Subject is the
                                    // fallback when the memo is null or empty.
                                    if (string.IsNullOrEmpty(callbackAttempt.Memo))
                                    {
                                        builder.Append(@"<kcsItem:description>" + HtmlParser.ToHtmlEncodedText(callbackAttempt.Subject) + "</kcsItem:description>");
                                    }
                                    else
                                    {
                                        builder.Append(@"<kcsItem:description>" + HtmlParser.ToHtmlEncodedText(callbackAttempt.Memo) + "</kcsItem:description>");
                                    }
                                }
                                builder.Append(@"</kcsItem:CallbackAttempts>");
                            }
                        }
                        builder.Append(@"</item>");
                    }
                }

                builder.Append(@"</channel>");
                builder.Append(@"</rss>");
                returnXml = builder.ToString();
            }
            catch (Exception ex)
            {
                // On any failure the exception message replaces the XML, so the caller still
                // stores a file, holding only that message.
                returnXml = ex.Message;
                _logger.Error(ex);
            }
            return returnXml;
        }

        /// <summary>
        /// Formats a nullable date with the configured RSS format, or the default ToString when
        /// none is configured.
        /// </summary>
        private string GetFormattedDate(DateTime? startDate)
        {
            string formattedDate = ""; 
            try
            {
                if(!string.IsNullOrEmpty(HandlerSettings.RSSDateTimeFormat))
                {
                    // A null date yields null through the null-conditional, which string
                    // concatenation in GetRssXml writes as an empty element.
                    formattedDate = startDate?.ToString(HandlerSettings.RSSDateTimeFormat);
                }
                else
                {
                    formattedDate = startDate?.ToString();
                }

            }
            catch(Exception ex)
            {
                // A format string that ToString rejects is logged and the empty initial value is
                // returned.
                _logger.Error(ex);
            }
            return formattedDate;
        }

        /// <summary>
        /// Returns callback attempts linked to the first Case object of an incoming-call contact
        /// history, newest start date first, or an empty list.
        /// </summary>
        private IList<CallbackAttempt> GetCallbackAttempts(ContactHistoryDto contactHistoryDto)
        {
            IList<CallbackAttempt> callbackAttemptList = new List<CallbackAttempt>();
            if(contactHistoryDto != null && contactHistoryDto.ContactSource ==  ContactSourceOption.IncomingCall
                && contactHistoryDto.ObjectDtos != null && contactHistoryDto.ObjectDtos.Count > 0)
            {
                foreach(ContactObjectDto objectDto in contactHistoryDto.ObjectDtos)
                {
                    // Only the first object with an id whose type maps to EntityFqdn.Case is
                    // queried; the break below ends the loop after that one query.
                    if(!string.IsNullOrEmpty(objectDto.ObjectId) && StringFunctions.ToEntityFqdn(objectDto.ObjectType) == EntityFqdn.Case)
                    {
                        using (PersistenceManager persistenceManager = new PersistenceManager())
                        {
                            using (var context = persistenceManager.CdrPersistenceManager())
                            {
                                // The left join on Objects filters attempts linked to that case
                                // id, ordered by StartDate descending.
                                var criteria = context.Session.CreateCriteria(typeof(CallbackAttempt), "CallbackAttempt").CreateAlias("CallbackAttempt.Objects", "co"
                                    , NHibernate.SqlCommand.JoinType.LeftOuterJoin).Add(NHibernate.Criterion.Restrictions.Eq("co.ObjectId", objectDto.ObjectId))
                                    .AddOrder(NHibernate.Criterion.Order.Desc(NHibernate.Criterion.Projections.Property("CallbackAttempt.StartDate")));
                                criteria.SetTimeout(-1);

                                // Distinct removes repeated entries the join can return for one
                                // attempt.
                                callbackAttemptList = criteria.List<CallbackAttempt>().Distinct().ToList();
                                break;
                            }
                        }
                    }
                }
            }
            return callbackAttemptList;
        }

        /// <summary>
        /// Maps each contact history Id to the description of its first linked note, in two passes:
        /// first the note ids are collected, then one query loads all those notes and the ids are
        /// swapped for descriptions.
        /// </summary>
        private Dictionary<string, string> GetNoteList(List<ContactHistoryDto> contactHistoryDtoList)
        {
            Dictionary<string, string> contactHistoryNotes = new Dictionary<string, string>();
            if(contactHistoryDtoList != null && contactHistoryDtoList.Count > 0)
            {
                foreach(ContactHistoryDto contactHistoryDto in contactHistoryDtoList)
                {
                    if(contactHistoryDto.ObjectDtos != null && contactHistoryDto.ObjectDtos.Count > 0)
                    {
                        foreach(ContactObjectDto objectDto in contactHistoryDto.ObjectDtos)
                        {
                            // Only the first note object per history is kept because of the break;
                            // later note links are ignored.
                            if (!string.IsNullOrEmpty(objectDto.ObjectId) && StringFunctions.ToEntityFqdn(objectDto.ObjectType) == EntityFqdn.Note)
                            {
                                // Add throws on a repeated contact history Id, and that exception
                                // reaches GetRssXml's catch.
                                contactHistoryNotes.Add(contactHistoryDto.Id, objectDto.ObjectId);
                                break;
                            }
                        }
                    }
                }

                if(contactHistoryNotes.Count > 0)
                {
                    // Several histories can share a note, so ids are deduplicated before being
                    // sent as the IN list.
                    List<string> noteIdList = contactHistoryNotes.Values.Distinct().ToList();
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (var context = persistenceManager.CdrPersistenceManager())
                        {
                            var query = context.Session.CreateQuery("select n from Dorneno.Kcs.Notes.Entities.NoteEntity n where n.Id in (:IdList)");
                            query.SetTimeout(-1);
                            query.SetParameterList("IdList", noteIdList);
                            IList<NoteEntity> noteEntityList = query.List<NoteEntity>();
                            if (noteEntityList != null && noteEntityList.Count > 0)
                            {
                                foreach(NoteEntity noteEntity in noteEntityList)
                                {
                                    // Every key holding this note's id is updated, because one
                                    // note can belong to several histories; keys are copied to a
                                    // list so values can change during the loop.
                                    foreach (string key in contactHistoryNotes.Keys.ToList())
                                    {
                                        // Ids are compared case-insensitively, so "ABC" in a
                                        // contact object matches note "abc".
                                        if(string.Compare(contactHistoryNotes[key], noteEntity.Id, StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            contactHistoryNotes[key] = noteEntity.Description;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //assign empty value to the key if the value has Note Id
                    foreach (string key in contactHistoryNotes.Keys.ToList())
                    {
                        // Any value still equal to a requested note id had no matching note row,
                        // so it is blanked instead of exposing the raw id as note text.
                        if (noteIdList.Contains(contactHistoryNotes[key]))
                        {
                            contactHistoryNotes[key] = string.Empty;
                        }
                    }
                }
            }
            return contactHistoryNotes;
        }

        /// <summary>
        /// Loads the contact histories linked to the given object, converted to DTOs; empty id or
        /// type returns an empty list without touching the database.
        /// </summary>
        private List<ContactHistoryDto> GetContactHistoryList(string objectId, string objectType)
        {
            List<ContactHistoryDto> contactHistoryDtoList = new List<ContactHistoryDto>();
            if (!string.IsNullOrEmpty(objectId) && !string.IsNullOrEmpty(objectType))
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (var context = persistenceManager.CdrPersistenceManager())
                    {
                        // A type without wildcards becomes a contains-match, e.g. "Case" becomes
                        // "%Case%"; a caller-supplied pattern with % is used as given.
                        if(!objectType.Contains("%"))
                        {
                            objectType = "%" + objectType + "%";
                        }
                        // Both id and type must match on the same linked object row, and results
                        // come back newest StartDate first, which sets the feed's item order.
                        var criteria = context.Session.CreateCriteria(typeof(Entities.ContactHistory), "ContactHistory").CreateAlias("ContactHistory.Objects", "co"
                        , NHibernate.SqlCommand.JoinType.LeftOuterJoin).Add(NHibernate.Criterion.Restrictions.And(NHibernate.Criterion.Restrictions.Eq("co.ObjectId", objectId)
                        , NHibernate.Criterion.Restrictions.Like("co.ObjectType", objectType)))
                            .AddOrder(NHibernate.Criterion.Order.Desc(NHibernate.Criterion.Projections.Property("ContactHistory.StartDate")));
                        criteria.SetTimeout(-1);

                        // Distinct drops repeats the join produces when one history has several
                        // matching objects.
                        List<Entities.ContactHistory> contactHistoryList = criteria.List<Entities.ContactHistory>().Distinct().ToList();

                        if(contactHistoryList != null && contactHistoryList.Count > 0)
                        {
                            // Each history is re-read by Id in a second context from the same
                            // persistence manager, and the DTOs are built from those re-read
                            // entities.
                            using (var innterContext = persistenceManager.CdrPersistenceManager())
                            {
                                foreach(Entities.ContactHistory contactHistory in contactHistoryList)
                                {
                                    var query = innterContext.Session.CreateQuery("select ch from Dorneno.Kcs.ContactHistory.Entities.ContactHistory ch where ch.Id =:ContactHistoryId");
                                    query.SetTimeout(-1);
                                    query.SetParameter("ContactHistoryId", contactHistory.Id);
                                    IList<Entities.ContactHistory> contactHistories = query.List<Entities.ContactHistory>();
                                    if(contactHistories != null && contactHistories.Count > 0)
                                    {
                                        foreach(Entities.ContactHistory contactHist in contactHistories)
                                        {
                                            ContactHistoryDto contactHistoryDto = Entities.ContactHistory.ToDto(contactHist);
                                            // ObjectSource is stamped with this class's namespace
                                            // on every DTO built here.
                                            contactHistoryDto.ObjectSource = GetType().Namespace;
                                            contactHistoryDtoList.Add(contactHistoryDto);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            return contactHistoryDtoList;
        }


        /// <summary>
        /// Splits the query string on '&amp;' and keeps only the four recognised names; names are
        /// matched case-insensitively but values are kept exactly as sent.
        /// </summary>
        private Dictionary<string, string> GetParameters(string queryString)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            try
            {
                if (!string.IsNullOrEmpty(queryString))
                {
                    string[] queryParameters = queryString.Split('&');
                    if (queryParameters.Length > 0)
                    {
                        foreach (string parameterArgs in queryParameters)
                        {
                            // Matching uses Contains on the uppercased pair, so any pair whose
                            // text includes "OBJECTTYPE=" is taken as the object type.
                            if (parameterArgs.ToUpperInvariant().Contains("OBJECTTYPE="))
                            {
                                // A repeated name makes Add throw; the catch below logs it and
                                // returns whatever was collected so far, which then fails the
                                // count check.
                                parameters.Add("OBJECTTYPE", GetValue(parameterArgs));
                            }
                            else if (parameterArgs.ToUpperInvariant().Contains("OBJECTID="))
                            {
                                parameters.Add("OBJECTID", GetValue(parameterArgs));
                            }
                            else if (parameterArgs.ToUpperInvariant().Contains("SESSIONID="))
                            {
                                parameters.Add("SESSIONID", GetValue(parameterArgs));
                            }
                            else if (parameterArgs.ToUpperInvariant().Contains("TICKETID="))
                            {
                                parameters.Add("TICKETID", GetValue(parameterArgs));
                            }
                        }
                    }
                }
            }
            catch(Exception exception)
            {
                _logger.Error(exception);
            }
            return parameters;
        }

        /// <summary>
        /// Returns the text between the first and second '=', e.g. "objectId=42" gives "42" and
        /// "a=b=c" gives "b".
        /// </summary>
        private string GetValue(string stringValue)
        {
            string value = string.Empty;
            string[] items = stringValue.Split('=');
            // Callers only pass pairs already known to contain '=', so index 1 exists whenever
            // this is reached from GetParameters.
            if(items.Length > 0)
            {
                value = items[1];
            }
            return value;
        }

        /// <summary>
        /// Downloads all employees from the OData service as an ID-to-LOGONUSERNAME map; network or
        /// JSON errors are not caught here and end in GetRssXml's catch.
        /// </summary>
        private Dictionary<string, string> GetAllEmployees()
        {
            Dictionary<string, string> allEmployees = new Dictionary<string, string>();
            using (var client = new KcsWebClient())
            {
                // callback=? asks for a JSONP-style response, which is why the wrapper characters
                // are trimmed before parsing.
                var url = Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=ID,LOGONUSERNAME&callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);
                var data = client.DownloadString(url);
                if (!string.IsNullOrEmpty(data))
                {
                    // Strips leading '?' and '(' and trailing ')' and ';', e.g. "?([{...}]);"
                    // becomes "[{...}]" before it is parsed as a JSON array.
                    JArray jsonServerResponse = JsonConvert.DeserializeObject<JArray>(data.TrimStart('?', '(').TrimEnd(')', ';'));
                    if (jsonServerResponse == null)
                    {
                        return allEmployees;
                    }

                    foreach (var item in jsonServerResponse)
                    {
                        JObject jsonObject = (JObject)item;
                        // Entries missing either property are skipped; a repeated ID makes Add
                        // throw.
                        if (jsonObject != null && jsonObject.Property("ID") != null && jsonObject.Property("LOGONUSERNAME") != null)
                        {
                            allEmployees.Add(jsonObject["ID"].ToString(), jsonObject["LOGONUSERNAME"].ToString());
                        }
                    }
                }
            }
            return allEmployees;
        }
    }
}
