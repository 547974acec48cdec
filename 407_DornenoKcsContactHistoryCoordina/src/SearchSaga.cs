/*
 * Rebus saga that coordinates one contact history search from request to completion. A search
 * request, or a full-text request converted into one, starts a new instance. That instance takes a
 * fresh Guid as its Id, stamps it on the request as UniqueId, stores the sender's return address
 * and publishes the request. Later SearchStarted, SearchCompleted and response messages are
 * matched to that Id by their UniqueId. Started and completed events go to SearchEventTracker with
 * FinishSearch as the callback, and responses are forwarded to the stored return address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.ContactHistory.Coordinator;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Sagas;

namespace Dorneno.Kcs.ContactHistory.Coordinator
{
    public class SearchSaga : Saga<SearchSagaData>, IAmInitiatedBy<SearchContactHistoryRequest>, IAmInitiatedBy<FullTextSearchContactHistoryRequest>, IHandleMessages<SearchStarted>, IHandleMessages<SearchCompleted>, IHandleMessages<SearchContactHistoryResponse>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        public SearchSaga(IBus bus)
        {
            _bus = bus;
        }

        // Handles full text search requests, simply convert the request and reroute.
        public async Task Handle(FullTextSearchContactHistoryRequest message)
        {
            // The converted request is handled by this same saga instance, so IsNew and Data still
            // refer to the full-text message's saga, and a UniqueId is assigned further down.
            var searchRequest = new SearchContactHistoryRequest
            {
                Query = message.Query,
                SessionId = message.SessionId,
                UserId = message.UserId,
                LogOnName = message.LogOnName,
                UICulture = message.UICulture,
            };

            await Handle(searchRequest);
        }

        public async Task Handle(SearchContactHistoryRequest message)
        {
            // IsNew is true only when Rebus created this saga data for the current message, so a
            // request that correlates to a running search is dropped instead of published again.
            if (!IsNew)
            {
                // Is an existing search, so ignore the request
                return;
            }

            // Create unique ID for search
            Data.Id                = Guid.NewGuid();
            // Setting UniqueId before publishing lets the SearchStarted, SearchCompleted and
            // response messages carry it back for the correlations in CorrelateMessages.
            message.UniqueId       = Data.Id.ToString();

            // Set the return address for future use
            Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];

            // Publish search to the rest of the system
            await Bus.Publish(message);
        }

        public async Task Handle(SearchStarted message)
        {
            await Task.Run(() =>
            {
                SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
                SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch, 0);
            });
        }

        public async Task Handle(SearchCompleted message)
        {
            await Task.Run(() =>
            {
                SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
                SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch, 0);
            });
        }

        async Task UpdateSearchStatus()
        {
            // Keys whose value is still null are reported as active, e.g. {A: null, B: "x"} gives
            // ActiveHandlers = [A].
            var status = new SearchStatusDto { ActiveHandlers = Data.SearchStatus.Keys.Where(x => Data.SearchStatus[x] == null).ToList() };
            await AldevikBus.Send(Bus, Data.ReturnAddress, new SearchStatusUpdated { SearchStatus = status });
        }

        void FinishSearch(bool completed)
        {
            // The tracker takes a synchronous callback, so the async send is blocked on here.
            UpdateSearchStatus().GetAwaiter().GetResult();
            if (completed)
            {
                // MarkAsComplete ends the saga, so later messages with this UniqueId find no saga
                // data.
                MarkAsComplete();
            }
        }

        protected override void CorrelateMessages(ICorrelationConfig<SearchSagaData> config)
        {
            config.Correlate<SearchStarted>(r => r.UniqueId, d => d.Id);
            config.Correlate<SearchCompleted>(r => r.UniqueId, d => d.Id);
            config.Correlate<SearchContactHistoryResponse>(r => r.UniqueId, d => d.Id);
            config.Correlate<SearchContactHistoryRequest>(r => r.UniqueId, d => d.Id);
            config.Correlate<FullTextSearchContactHistoryRequest>(r => r.UniqueId, d => d.Id);
        }

        public async Task Handle(SearchContactHistoryResponse message)
        {
            // Responses are passed on unchanged and leave the saga running.
            await AldevikBus.Send(Bus, Data.ReturnAddress, message);
        }
    }

    public class SearchSagaData : ISagaData
    {
        public Guid Id { get; set; }
        // Store return address for replies
        public string ReturnAddress { get; set; }
        /// <summary>
        /// Maps each key to a value, and a null value counts as still active in UpdateSearchStatus.
        /// </summary>
        public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
        /// <summary>
        /// Rebus uses Revision on saga data for optimistic concurrency between concurrent updates.
        /// </summary>
        public int Revision { get; set; }
        public string Rev { get; set; }
    }
}
