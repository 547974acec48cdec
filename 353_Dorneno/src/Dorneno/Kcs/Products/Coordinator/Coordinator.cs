/*
 * Coordinates a product search as a Rebus saga: a full-text or structured search request starts an
 * instance, which gets a fresh Id, remembers the caller's return address and publishes the request
 * with that Id as its UniqueId. SearchStarted, SearchCompleted and SearchProductResponse messages
 * carrying the same UniqueId are routed back to this instance. Start and completion events update
 * the per-handler SearchStatus map through SearchEventTracker. Once the tracker calls
 * FinishSearch, the caller is sent the list of still-active handlers, and the saga ends if the
 * search is complete. Product responses are relayed to the stored return address as they arrive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using Rebus.Bus;
using Rebus.Sagas;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Products.Messages;
using Rebus.Handlers;

using Rebus.Pipeline;

namespace Dorneno.Kcs.Products.Coordinator
{
    public class SearchSaga : Saga<SearchSagaData>, IAmInitiatedBy<FullTextSearchProductRequest>
                                , IAmInitiatedBy<SearchProductRequest>
                                , IHandleMessages<SearchStarted>
                                , IHandleMessages<SearchCompleted>
                                , IHandleMessages<SearchProductResponse>
    {
        private readonly IBus _bus;

        private ILog _logger;

        public IBus Bus { get { return _bus; } }

        public SearchSaga(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchSaga));
        }

        #region Initiated By

        public async Task Handle(FullTextSearchProductRequest message)
        {
            // Calls the structured handler directly instead of sending through the bus, so the
            // same saga instance and message context are used. The incoming UniqueId is not
            // copied; a new one is assigned there.
            await Handle(new SearchProductRequest()
            {
                SearchDto = ParseProductFullTextQuery(message.Query),
                SessionId = message.SessionId,
                LogOnName = message.LogOnName,
                UICulture = message.UICulture,
                IsAllSourceRequest = message.IsAllSourceRequest,
                Handler = message.Handler,
                AlternateSearchType = message.AlternateSearchType,
                SourceLocation = message.SourceLocation,
                UserId = message.UserId
            });
        }

        public async Task Handle(SearchProductRequest message)
        {
            // The new Id becomes the published request's UniqueId, which is the key every later
            // SearchStarted, SearchCompleted and SearchProductResponse is correlated on.
            Data.Id = Guid.NewGuid();
            message.UniqueId = Data.Id.ToString();
            // Kept so that results and status updates can be sent to the original requester, not
            // to whichever service sends later events.
            Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            _logger.Debug(string.Format("CorrelationId [{0}]", MessageContext.Current.Headers["rbs2-corr-id"]));
            await Bus.Publish(message);
        }

        #endregion

        #region Sent Messages
        public async Task Handle(SearchStarted message)
        {
            // Here the return address is that of the service reporting the event, not the original
            // caller's. This handler and the SearchCompleted one run the same two steps.
            SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
            SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch);
        }

        public async Task Handle(SearchCompleted message)
        {
            SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
            SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch);
        }

        private async Task UpdateSearchStatus()
        {
            await AldevikBus.Send(Bus, Data.ReturnAddress, new SearchStatusUpdated()
            {
                SearchStatus = new SearchStatusDto()
                {
                    ActiveHandlers = Data.SearchStatus.Keys.Where(x => Data.SearchStatus[x] == null).ToList()
                }
            });
        }


        private void FinishSearch(bool completed)
        {
            // The status update is sent and waited for before MarkAsComplete runs.
            UpdateSearchStatus().GetAwaiter().GetResult();

            // When completed is false, only the status update goes out and the saga stays open for
            // further events.
            if (completed)
            {
                MarkAsComplete();
            }
        }
        #endregion
        
        protected override void CorrelateMessages(ICorrelationConfig<SearchSagaData> config)
        {
            // Any message whose UniqueId equals a stored saga Id is delivered to that saga
            // instance.
            config.Correlate<SearchStarted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchCompleted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchProductResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchProductRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<FullTextSearchProductRequest>(m => m.UniqueId, d => d.Id);
        }

        #region Bubble messages back to client
        public async Task Handle(SearchProductResponse message)
        {
            // Each response is forwarded unchanged, so the caller receives results incrementally.
            await AldevikBus.Send(Bus, Data.ReturnAddress, message);
        }
        #endregion

        private static SearchDto ParseProductFullTextQuery(string fullTextQuery)
        {
            // A null or empty query yields a null SearchDto rather than a search with no criteria.
            if (string.IsNullOrEmpty(fullTextQuery))
            {
                return null;
            }

            SearchDto queryValues = new SearchDto();
            queryValues.StringCriteriaList = new List<StringCriteriaDto>();
            // The whole text becomes one name criterion. For example, "bolt" matches names that
            // start with or contain "bolt".
            queryValues.StringCriteriaList.Add(new StringCriteriaDto()
            {
                CompareType = StringCompareType.StartsWithOrContains,
                Name = "DORNENO.KCS.PRODUCTS.DTOS.PRODUCTDTO.NAME",
                Value = fullTextQuery
            });

            return queryValues;
        }
    }

    public class SearchSagaData : ISagaData
    {

        public Guid Id { get; set; }

        public string ReturnAddress { get; set; }


        public int Revision { get; set; }

        public string Rev { get; set; }

        /// <summary>
        /// Maps a handler key to its status string; keys left with a null value are reported as
        /// active handlers.
        /// </summary>
        public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
    }
}
