/*
 * Counts the documents received today in each configured letter box and case collection, and logs
 * each count to the report log. Handle runs the count unless the request comes from startup.
 * Whenever a schedule time is configured, it then defers a new CacheLetterCountRequest to itself,
 * so each request schedules the next one. The count opens a service connection, builds one filter,
 * queries each box separately and closes the connection at the end. GetScheduleLetterCountTime
 * turns the configured HH:mm:ss time into the wait until that time next comes round.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.SupportClasses.VelviVia;
using VelviViaService = Dorneno.Kcs.SupportClasses.VelviVia.VelviViaService;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Documents.Messages;

namespace Dorneno.Kcs.Documents.VelviVia
{
    /// <summary>
    /// CacheLetterCountHandler handles the CacheLetterCountRequest message to store the count of letterbox present
    /// </summary>
    /// <seealso cref="Rebus.Handlers.IHandleMessages&lt;Dorneno.Kcs.Documents.Messages.CacheLetterCountRequest&gt;" />
    [Schema(ClassType.Handler)]
    public class CacheLetterCountHandler : IHandleMessages<CacheLetterCountRequest>
    {
        #region Declaration
        private ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// Helper supplies the filter condition and the collection and document lookups that the
        /// count uses.
        /// </summary>
        public Helper Helper;
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheLetterCountHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public CacheLetterCountHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheLetterCountHandler));
            Helper = new Helper();
        }

        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }
        #endregion

        #region IHandleMessages methods

        /// <summary>
        /// Handles the cache letter count request.
        /// </summary>
        /// <param name="message">The cache letter count request message.</param>
        /// <returns></returns>
        public async Task Handle(CacheLetterCountRequest message)
        {
            try
            {
                // A startup request skips the count but still sets up the schedule below.
                if (!message.CalledFromStartup)
                    CacheLetterCount();
            }
            catch (Exception ex)
            {
                // Errors in the count are only logged, so a failed cycle still reschedules the
                // next one.
                _logger.Error($"Error processing CheckEmailCountRequest: {ex}");
            }

            // And reschedule call for a next cycle
            var timeout = CacheLetterCountHandler.GetScheduleLetterCountTime();
            // A null timeout, which happens when no schedule time is configured, ends the cycle
            // because no further request is deferred.
            if (timeout != null && timeout.HasValue && timeout.Value != null)
            {
                // Each handled request defers one new request to this endpoint's own queue,
                // without setting CalledFromStartup on it.
                await Bus.DeferLocal(timeout.Value, new CacheLetterCountRequest());
            }
        }
        #endregion
        #region Other methods
        /// <summary>
        /// To Cacche letter count in DCS
        /// </summary>
        private void CacheLetterCount()
        {
            SearchDto searchDto = null;
            // The Resources culture is set to nl-NL before any lookup runs.
            Core.Resources.Resources.CultureLanguageId = "nl-NL";
            // The connection logs in as Administrator, using the password, system code and URLs
            // from the handler settings.
            ConnectServiceConnection connection = new ConnectServiceConnection("Administrator", HandlerSettings.ConnectPassword, HandlerSettings.ConnectSystemCode, HandlerSettings.ConnectUrl, HandlerSettings.EnableHttpsOffloading, HandlerSettings.ConnectViaUrl);
            connection.InitConnection();
            try
            {
            if (connection.VelviViaClient != null)
            {
                VelviViaService.Filter filter = GetFilter(searchDto);
                // GetFilter always adds one condition, so this check holds whenever the filter is
                // built.
                if (filter.FilterConditions != null && filter.FilterConditions.Count > 0)
                {
                    List<Documents.Dtos.DocumentDto> documentDtos = new List<Documents.Dtos.DocumentDto>();
                    // The configured dashboard collections are split into letter box identifiers.
                    // The helper returns the case document collections, and through the out
                    // parameter it gives the box identifiers to count.
                    List<string> letterBoxIdentifiers = ConnectCollections.SplitCollections(HandlerSettings.DashboardCollectionIdentifiers);
                    List<string> caseBoxIdentifiers;
                    List<string> caseDocumentCollections = Helper.GetCaseDocumentBasedCollection(out caseBoxIdentifiers, letterBoxIdentifiers, connection.VelviViaClient);
                    if (caseBoxIdentifiers != null && caseBoxIdentifiers.Count > 0)
                    {
                        foreach (string letterBoxIdentifier in caseBoxIdentifiers)
                        {
                            // Each box is queried on its own, so its count and oldest date stay
                            // separate from the other boxes.
                            documentDtos = this.Helper.GetDocuments(connection.VelviViaClient, new List<string> { letterBoxIdentifier }, filter);
                            if (documentDtos.Any())
                            {
                                // Only documents whose received date falls on today's local date
                                // are counted; a box with none today writes no report entry.
                                documentDtos = documentDtos.Where(x => x.ReceivedDate.Date == DateTime.Now.Date).ToList();
                                if (documentDtos.Any())
                                {
                                    // The entry holds the count and the earliest received time
                                    // today; for example, documents at 08:12 and 10:40 give a
                                    // count of 2 and an oldest letter of 08:12.
                                    LetterCountDto LetterCount = new LetterCountDto
                                    {
                                        LetterBox = letterBoxIdentifier,
                                        TotalCount = documentDtos.Count,
                                        OldestLetter = documentDtos.OrderBy(x => x.ReceivedDate).Select(x => x.ReceivedDate).FirstOrDefault(),
                                        OnDateTime = DateTime.Now
                                    };
                                    _logger.Debug(string.Format("Total mail found: {0}", LetterCount.TotalCount));

                                    // Save the total letters in report log
                                    LogReportHandler logReportHandler = new LogReportHandler(Bus);
                                    // Each box gets its own report entry, logged with the
                                    // EmailCounts action.
                                    logReportHandler.LogDocumentCount(LetterCount, LogReportAction.EmailCounts);
                                }
                            }
                        }
                    }
                    // Case collections are counted in the same way, but only when a document
                    // method is configured.
                    if(HandlerSettings.DocumentMethod != DocumentMethod.None && caseDocumentCollections != null && caseDocumentCollections.Count > 0)
                    {
                        foreach (string caseCollection in caseDocumentCollections)
                        {
                            documentDtos = this.Helper.GetCaseDocuments(connection.VelviViaClient, new List<string> { caseCollection}, filter);
                            if (documentDtos.Any())
                            {
                                documentDtos = documentDtos.Where(x => x.ReceivedDate.Date == DateTime.Now.Date).ToList();
                                if (documentDtos.Any())
                                {
                                    LetterCountDto LetterBoxCount = new LetterCountDto
                                    {
                                        LetterBox = caseCollection,
                                        TotalCount = documentDtos.Count,
                                        OldestLetter = documentDtos.OrderBy(x => x.ReceivedDate).Select(x => x.ReceivedDate).FirstOrDefault(),
                                        OnDateTime = DateTime.Now
                                    };
                                    _logger.Debug(string.Format("Total mail found: {0}", LetterBoxCount.TotalCount)); 

                                    // Save the total letters in report log
                                    LogReportHandler logReportHandler = new LogReportHandler(Bus);
                                    logReportHandler.LogDocumentCount(LetterBoxCount, LogReportAction.EmailCounts);
                                }
                            }
                        }
                    }     
                }
            }
            else
            {
                _logger.Error("Failed to initialize VelviVia Connection!!!");
            }
            }
            finally
            {
            // Runs even when the client failed to start, so the connection is always closed,
            // also when an exception is thrown earlier.
            connection.CloseConnection();
            connection = null;
            }
        }

        /// <summary>
        /// Gets the filter.
        /// </summary>
        /// <returns></returns>
        private VelviViaService.Filter GetFilter(SearchDto searchDto)
        {
            VelviViaService.Filter filter = new VelviViaService.Filter();
            // An ApplySearchRecordLimit of -1 leaves the record range unset; any other value
            // limits the results to records 0 through that limit.
            if (HandlerSettings.ApplySearchRecordLimit != -1)
            {
                filter.StartRecord = 0;
                filter.EndRecord = HandlerSettings.ApplySearchRecordLimit;
            }
            List<VelviViaService.FilterCondition> filterConditions = new List<VelviViaService.FilterCondition>();
            filterConditions.Add(Helper.GetIsProcessedFilterCondition());

            filter.FilterConditions = filterConditions.ToList<object>();
            return filter;
        }

        /// <summary>
        /// To get setting for letter count scheduler
        /// </summary>
        /// <returns></returns>
        public static TimeSpan? GetScheduleLetterCountTime()
        {
            // Stays null when no schedule time is configured. If parsing throws, the exception is
            // swallowed and the 24-hour default set just before it is returned.
            TimeSpan? timeSpan = null;
            try
            {
                var conditionSetting = HandlerSettings.ScheduleLetterCountTime;
                if (!string.IsNullOrEmpty(conditionSetting))
                {
                    string scheduleStartTime = conditionSetting;
                    if (!String.IsNullOrEmpty(scheduleStartTime))
                    {
                        timeSpan = DateTime.Now.AddHours(24) - DateTime.Now; // Default setting to call CacheLetterCountHandler in next 24 hours
                        // ParseExact with only a time gives that time on today's date.
                        DateTime StartTime = DateTime.ParseExact(scheduleStartTime, "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                        timeSpan = StartTime - DateTime.Now;
                        // A start time that has already passed today rolls over to tomorrow. At
                        // 14:30, a setting of 06:00:00 gives minus 8:30, so the wait becomes
                        // 15:30; at 05:00 it gives 1:00 and stays. A start under a minute away has
                        // zero hours and zero minutes, so it also rolls over to the next day.
                        if (timeSpan.Value.Hours <= 0 && timeSpan.Value.Minutes <= 0)
                        {
                            timeSpan = StartTime.AddHours(24) - DateTime.Now;
                        }
                    }
                }
            }
            catch { }
            return timeSpan;
        }
        #endregion
    }
}
