/*
 * Coordinates one task search as a Rebus saga whose state is SearchSagaData. A structured request,
 * or a free-text request first turned into one, gets a fresh saga id, which is written into the
 * published request's UniqueId. The SearchStarted, SearchCompleted and SearchTaskResponse messages
 * that come back carry that id and are matched to the saga by it. Started and completed events go
 * through SearchEventTracker, which is given FinishSearch to send the active-handler list and end
 * the saga. Result responses go straight to the requester's stored return address.
 */
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using log4net;
using Rebus.Bus;
using Rebus.Sagas;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tasks.Coordinator
{
    public class SearchSaga : Saga<SearchSagaData>,
        IAmInitiatedBy<FullTextSearchTaskRequest>,
        IHandleMessages<FullTextSearchTaskRequest>,
        IAmInitiatedBy<SearchTaskRequest>,
        IHandleMessages<SearchTaskRequest>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,
        IHandleMessages<SearchTaskResponse>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public SearchSaga(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchSaga));
        }

        public async Task Handle(FullTextSearchTaskRequest message)
        {
            // Stop words are removed first. If the filtered text is null or empty, the published
            // request carries a null SearchDto.
            var filteredQuery = StopWordsHelper.GetFilteredQuery(message.Query);

            var searchRequest = new SearchTaskRequest
            {
                SearchDto = ParseTaskFullTextQuery(filteredQuery),
                UserId = message.UserId,
                SessionId = message.SessionId,
                LogOnName = message.LogOnName,
                UICulture = message.UICulture
            };

            // Called directly rather than through the bus, so the structured request runs in this
            // same saga instance and gets its UniqueId there.
            await Handle(searchRequest);
        }


        public async Task Handle(SearchTaskRequest message)
        {
            // The saga id is replaced with a new GUID and copied into UniqueId. CorrelateMessages
            // matches every follow-up message on this id, so the published request and this saga
            // share one key.
            Data.Id = Guid.NewGuid();

            message.UniqueId = Data.Id.ToString();
            // The requester's reply queue is kept in saga state because later messages arrive with
            // the search handlers' headers, not the requester's.
            Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            _logger.Debug(string.Format("CorrelationId [{0}]", MessageContext.Current.Headers["rbs2-corr-id"]));

            await _bus.Publish(message);
        }

        public async Task Handle(SearchStarted message)
        {
            // The sender's return address is passed to the tracker along with the status map, and
            // FinishSearch is handed over as the callback.
            SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
            SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch);
        }

        public async Task Handle(SearchCompleted message)
        {
            // These are the same two calls as for SearchStarted; the message itself is not passed
            // to the tracker.
            SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
            SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch);
        }

        /// <summary>
        /// Reports as active every handler key whose value in SearchStatus is still null. Example:
        /// {'a': null, 'b': 'x'} sends ActiveHandlers ['a']. MessageId is the correlation id of the
        /// message being handled.
        /// </summary>
        private async Task UpdateSearchStatus()
        {
            await AldevikBus.Send(_bus, Data.ReturnAddress, new SearchStatusUpdated
            {
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SearchStatus = new SearchStatusDto
                {
                    ActiveHandlers = Data.SearchStatus.Keys.Where(x => Data.SearchStatus[x] == null).ToList()
                }
            });
        }

        private void FinishSearch(bool completed)
        {
            // The status update is sent and waited for before MarkAsComplete runs.
            UpdateSearchStatus().GetAwaiter().GetResult();
            // With false, the status update is still sent and the saga stays open for further
            // events. With true, MarkAsComplete ends the saga and removes its stored data.
            if (completed)
            {
                MarkAsComplete();
            }
        }
        /// <summary>
        /// All five message types are matched on their UniqueId against the saga Id. An initiating
        /// request that matches no saga starts a new one. The other types find no saga to run in
        /// when nothing matches.
        /// </summary>
        protected override void CorrelateMessages(ICorrelationConfig<SearchSagaData> config)
        {
            config.Correlate<SearchStarted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchCompleted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchTaskResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<FullTextSearchTaskRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchTaskRequest>(m => m.UniqueId, d => d.Id);
        }

        /// <summary>
        /// Each response is forwarded unchanged to the requester; responses never end the saga.
        /// </summary>
        public async Task Handle(SearchTaskResponse message)
        {
            await AldevikBus.Send(_bus, Data.ReturnAddress, message);
        }

        /// <summary>
        /// Null or empty text gives null. Text that parses as a day-first date becomes one
        /// EQUAL_INCLUDE criterion on the required callback date. Any other text becomes two
        /// CONTAINS_AND criteria, one on contact person and one on customer question, each with the
        /// whole text.
        /// </summary>
        private static SearchDto ParseTaskFullTextQuery(string fullTextQuery)
        {
            if (string.IsNullOrEmpty(fullTextQuery))
                return null;

            var searchDto = new SearchDto();

            DateTime value;
            if (CheckIsDate(fullTextQuery, out value))
            {
                searchDto.DateCriteriaList = new List<DateCriteriaDto>();
                var dateCriteria = new DateCriteriaDto
                {
                    CompareType = DateCompareType.EQUAL_INCLUDE,
                    Name = "DORNENO.KCS.TASKS.DTOS.TASKDTO.REQUIREDCALLBACKDATE",
                    Value = value
                };
                searchDto.DateCriteriaList.Add(dateCriteria);
            }
            else
            {
                searchDto.StringCriteriaList = new List<StringCriteriaDto>();
                var contactCriteria = new StringCriteriaDto
                {
                    CompareType = StringCompareType.CONTAINS_AND,
                    Name = "DORNENO.KCS.TASKS.DTOS.TASKDTO.CONTACTPERSON",
                    Value = fullTextQuery
                };
                searchDto.StringCriteriaList.Add(contactCriteria);

                var descriptionCriteria = new StringCriteriaDto
                {
                    CompareType = StringCompareType.CONTAINS_AND,
                    Name = "DORNENO.KCS.TASKS.DTOS.TASKDTO.CUSTOMERQUESTION",
                    Value = fullTextQuery
                };
                searchDto.StringCriteriaList.Add(descriptionCriteria);
            }
            return searchDto;
        }

        /// <summary>
        /// Matches only the listed day-first patterns, with slash or dash separators, under the
        /// invariant culture. With DateTimeStyles.None, leading or trailing spaces make the parse
        /// fail, and so does a month above 12.
        /// </summary>
        private static bool CheckIsDate(string value, out DateTime dt)
        {
            string[] formats = new[] { "dd/MM/yyyy", "d/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-MM-yyyy", "d-M-yyyy" };
            return DateTime.TryParseExact(value, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
        }
    }

    /// <summary>
    /// Holds the state stored per search between messages. Id is the correlation key set in
    /// Handle(SearchTaskRequest), and Rebus uses Revision for its concurrency check when saving.
    /// </summary>
    public class SearchSagaData : ISagaData
    {
        public Guid Id { get; set; }
        public string ReturnAddress { get; set; }
        public int Revision { get; set; }
        public string Rev { get; set; }

        /// <summary>
        /// Maps each key recorded by SearchEventTracker to a status value. A null value counts that
        /// handler as still active in UpdateSearchStatus.
        /// </summary>
        public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
    }
}
