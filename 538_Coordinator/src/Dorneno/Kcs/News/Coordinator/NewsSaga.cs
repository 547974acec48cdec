/*
 * Coordinates one news search as a Rebus saga whose data id doubles as the search's UniqueId. A
 * full-text or structured search request starts it; the request is republished with that id, and
 * the sender's return address is kept in saga data. Results and the started and completed events
 * come back carrying the same UniqueId, so they correlate to this saga. Results are forwarded to
 * the saved address, while the events update the shared SearchStatus map and may trigger
 * FinishSearch, which reports still-active handlers and can end the saga.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Sagas;
using Dorneno.Kcs.News.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Dtos;
using System.Collections.Generic;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.News.Coordinator
{
    public class NewsSaga : Saga<NewsSagaData>,
        IAmInitiatedBy<FullTextSearchNewsRequest>, IHandleMessages<FullTextSearchNewsRequest>,
        IAmInitiatedBy<SearchNewsRequest>, IHandleMessages<SearchNewsRequest>,
        IHandleMessages<SearchNewsResponse>,        
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>        
    {
        private readonly IBus _bus;

        public IBus Bus
        {
            get { return _bus; }
        }

        public NewsSaga(IBus bus)
        {
            _bus = bus;
        }


        /// <summary>
        /// Turns a plain query into a structured request and handles it in this same saga instance,
        /// so the IsNew check below decides whether anything is published.
        /// </summary>
        public async Task Handle(FullTextSearchNewsRequest message)
        {
            var searchNewsRequest = new SearchNewsRequest
            {
                SearchDto = ParseFullTextQuery(message.Query),
                SessionId = message.SessionId,
                LogOnName = message.LogOnName,
                UICulture = message.UICulture,
                UserId = message.UserId,
                IsAllSourceRequest = message.IsAllSourceRequest,
                Handler = message.Handler,
                AlternateSearchType = message.AlternateSearchType                
            };
            await Handle(searchNewsRequest);            
        }

        public async Task Handle(SearchNewsRequest message)
        {
            // Only a freshly created saga publishes; a request whose UniqueId matches an existing
            // saga is dropped, which keeps a repeat from starting a second search.
            if (!IsNew)
            {
                return;
            }
            Data.Id = Guid.NewGuid();
            // The new id is copied into the outgoing UniqueId, which every correlation rule below
            // maps back to Data.Id.
            message.UniqueId = Data.Id.ToString();
            Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
            await Bus.Publish(message);
        }        

        public async Task Handle(SearchNewsResponse message)
        {
            await AldevikBus.Send(Bus, Data.ReturnAddress, message);
        }


        public async Task Handle(SearchStarted message)
        {
            // Passes the shared status map and the event sender's return address to the tracker,
            // then hands it FinishSearch as the callback that ends the search.
            SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
            SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch, 0);
        }

        public async Task Handle(SearchCompleted message)
        {
            SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
            SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch, 0);
        }

        private async Task UpdateSearchStatus()
        {
            // Active handlers are the status keys whose value is still null, so {A: null, B:
            // "done"} reports only A. The update reuses the current message's correlation id as
            // its MessageId.
            await AldevikBus.Send(
                Bus,
                Data.ReturnAddress,
                new SearchStatusUpdated
                {
                    SearchStatus = new SearchStatusDto
                    {
                        ActiveHandlers = Data.SearchStatus.Keys.Where(x => Data.SearchStatus[x] == null).ToList(),
                        ContentType = EntityFqdn.News
                    },
                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId]
                });
        }        

        private void FinishSearch(bool completed)
        {
            // The status update is sent and waited for before MarkAsComplete runs.
            UpdateSearchStatus().GetAwaiter().GetResult();
            if (completed)
            {
                MarkAsComplete();
            }
        }
        
        private static SearchDto ParseFullTextQuery(string fullTextQuery)
        {
            // A null or empty query yields a null SearchDto; otherwise one Like criterion on the
            // item title field holds the whole query, e.g. "budget" becomes Title Like "budget".
            if (string.IsNullOrEmpty(fullTextQuery)) return null;

            SearchDto searchDto = new SearchDto();
            var stringCriteriaDto = new StringCriteriaDto
            {
                CompareType = StringCompareType.Like,
                Name = "Dorneno.Kcs.News.Dtos.ItemDto.Title",                
                Value = fullTextQuery
            };
            searchDto.StringCriteriaList.Add(stringCriteriaDto);

            return searchDto;
        }        

        protected override void CorrelateMessages(ICorrelationConfig<NewsSagaData> config)
        {
            config.Correlate<SearchStarted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchCompleted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchNewsResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<FullTextSearchNewsRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchNewsRequest>(m => m.UniqueId, d => d.Id);
        }
    }

    public class NewsSagaData : ISagaData
    {
        public Guid Id { get; set; }
        public string ReturnAddress { get; set; }

        public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
        public int Revision { get; set; }
        public string Rev { get; set; }
    }
}
