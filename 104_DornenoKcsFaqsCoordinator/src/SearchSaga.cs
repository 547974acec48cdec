/*
 * Coordinates an FAQ search as a Rebus saga. A structured or full-text request starts a new saga
 * instance. The instance gets a fresh id and records the requester's return address, then
 * republishes the request. A full-text query is first turned into one Contains criterion.
 * SearchStarted and SearchCompleted events are matched to the instance by UniqueId and passed to
 * SearchEventTracker with the saga's SearchStatus map. The tracker may call FinishSearch, which
 * sends a status update to the requester and, when told the search is complete, ends the saga.
 * Each SearchFaqResponse is forwarded to the recorded return address.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Faqs.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Sagas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Faqs.Coordinator
{
    public class SearchSaga : Saga<SearchSagaData>,

        IAmInitiatedBy<SearchFaqRequest>,
        IHandleMessages<SearchFaqRequest>,

        IAmInitiatedBy<FullTextSearchFaqRequest>,
        IHandleMessages<FullTextSearchFaqRequest>,

        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>,

        IHandleMessages<SearchFaqResponse>
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }

        public SearchSaga(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Copies the full-text request's fields into a SearchFaqRequest and runs the same handler,
        /// so both entry points share id assignment and publishing. UniqueId is not copied because
        /// that handler overwrites it.
        /// </summary>
        public async Task Handle(FullTextSearchFaqRequest message)
        {
            var searchMessage = new SearchFaqRequest
            {
                SearchDto = ParseFaqFullTextQuery(message.Query),
                SessionId = message.SessionId,
                LogOnName = message.LogOnName,
                UICulture = message.UICulture,
                IsAllSourceRequest = message.IsAllSourceRequest,
                Handler = message.Handler,
                AlternateSearchType = message.AlternateSearchType,
                UserId = message.UserId
            };

            await Handle(searchMessage);
        }

        /// <summary>
        /// Returns null for a null or empty query; otherwise one Contains criterion on the question
        /// field, e.g. "printer" gives a single criterion whose Value is "printer".
        /// </summary>
        private static SearchDto ParseFaqFullTextQuery(string fullTextQuery)
        {
            if (string.IsNullOrEmpty(fullTextQuery))
            {
                return null;
            }

            SearchDto searchDto = new SearchDto
            {
                StringCriteriaList = new List<StringCriteriaDto>()
            };

            StringCriteriaDto searchCriterium = new StringCriteriaDto
            {
                CompareType = StringCompareType.Contains,
                Name = "DORNENO.KCS.FAQS.DTOS.QUESTIONANSWERDTO.CHANNELQUESTIONANSWERS[0].QUESTION",
                Value = fullTextQuery
            };

            searchDto.StringCriteriaList.Add(searchCriterium);

            return searchDto;
        }

        public async Task Handle(SearchFaqRequest message)
        {
            // Each request gets a new Guid; the correlation config matches later messages'
            // UniqueId against Data.Id, so this string is what ties them to this instance.
            Data.Id = Guid.NewGuid();
            message.UniqueId = Data.Id.ToString();
            // Recorded so status updates and responses can be sent back to whoever sent the
            // request.
            Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];

            // Filter this searchDto for this domain
            Utility.FilterSearchDto(message.SearchDto);

            // Publish to faqs faq handler
            await Bus.Publish(message);
        }

        /// <summary>
        /// Identical to the SearchCompleted handler: the event sender's return address and the
        /// saga's status map go to the tracker, which decides whether to call FinishSearch.
        /// </summary>
        public async Task Handle(SearchStarted message)
        {
            await Task.Run(() =>
                {
                    SearchEventTracker.ProcessSearch(
                        Data.SearchStatus,
                        MessageContext.Current.Headers["rbs2-return-address"]);
                    SearchEventTracker.CompleteSearchIfPossible(
                        Data.SearchStatus, FinishSearch, 0);
                });
        }

        public async Task Handle(SearchCompleted message)
        {
            await Task.Run(() =>
                {
                    SearchEventTracker.ProcessSearch(
                        Data.SearchStatus,
                        MessageContext.Current.Headers["rbs2-return-address"]);
                    SearchEventTracker.CompleteSearchIfPossible(
                        Data.SearchStatus, FinishSearch, 0);
                });
        }

        /// <summary>
        /// ActiveHandlers lists the keys whose value is null, e.g. {"a": null, "b": "x"} reports
        /// ["a"].
        /// </summary>
        private async Task UpdateSearchStatus()
        {
            await AldevikBus.Send(Bus, (string)Data.ReturnAddress, new SearchStatusUpdated
            {
                SearchStatus = new SearchStatusDto
                {
                    ActiveHandlers = Data.SearchStatus.Keys.Where(x => null == Data.SearchStatus[x]).ToList()
                }
            });
        }

        /// <summary>
        /// Called with the completion flag from SearchEventTracker; always sends a final status
        /// before the saga may be marked complete. The status send is waited on, so it has finished
        /// before MarkAsComplete runs.
        /// </summary>
        private void FinishSearch(bool completed)
        {
            //return last status
            UpdateSearchStatus().GetAwaiter().GetResult();
            if (completed)
            {
                MarkAsComplete();
            }
        }

        /// <summary>
        /// Every message type correlates on its UniqueId against the saga Id set when the request
        /// was handled.
        /// </summary>
        protected override void CorrelateMessages(ICorrelationConfig<SearchSagaData> config)
        {
            config.Correlate<SearchStarted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchCompleted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchFaqResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchFaqRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<FullTextSearchFaqRequest>(m => m.UniqueId, d => d.Id);
        }

        /// <summary>
        /// Responses are passed on unchanged to the requester's address.
        /// </summary>
        public async Task Handle(SearchFaqResponse message)
        {
            await AldevikBus.Send(Bus, (string)Data.ReturnAddress, message);
        }

    }

    /// <summary>
    /// Persisted per saga instance; Id and Revision are the members ISagaData requires.
    /// </summary>
    public class SearchSagaData : ISagaData
    {
        public Guid Id { get; set; }
        public string ReturnAddress { get; set; }
        public int Revision { get; set; }
        public string Rev { get; set; }

        /// <summary>
        /// Starts empty for each instance; entries with a null value are reported as active
        /// handlers in status updates.
        /// </summary>
        public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
    }
}
