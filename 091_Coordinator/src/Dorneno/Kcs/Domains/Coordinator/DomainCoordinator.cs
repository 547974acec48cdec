using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Domains.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;

using log4net;

using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Sagas;

namespace Dorneno.Kcs.Domains.Coordinator
{
    /// <summary>
    /// DomainHandler is responsible for handling all search domain related requests.
    /// </summary>
    public class DomainHandler :
        IHandleMessages<SearchRelatedDomainToNative>,
        IHandleMessages<SearchRelatedDomainToEntity>,
        IHandleMessages<CreateOrUpdateDomainRequest>,
        IHandleMessages<FetchDomainDetailRequest>
    {
        #region Constructor

        /// <summary>
        /// Constructor for handler
        /// </summary>
        /// <param name="bus">IBus instance</param>
        public DomainHandler(IBus bus)
        {
            _bus = bus;
        }

        #endregion

        #region Handle search messages

        /// <summary>
        /// Handler to process related search for native objects, requested by KcsNativeExecutor.SearchManager
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SearchRelatedDomainToNative message)
        {
            // Only related objects that pass parsing for the Domain FQDN are kept; when none
            // remain, nothing is published and the request ends silently.
            message.SearchRelatedObjectList = SearchValidator.ParseRelatedNativeObjects(EntityFqdn.Domain, message.MainItem, message.SearchRelatedObjectList);

            if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
            {
                // Each forwarded request gets a new unique id, and the original sender's return
                // address travels in the message so the handlers that process it can reply to it
                // directly.
                message.UniqueId = Guid.NewGuid().ToString();
                message.ReturnAddress = MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress];
                await _bus.Publish(message, null);
            }
        }

        /// <summary>
        /// Handler to process related search for entities, requested by KcsNativeExecutor.SearchManager
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(SearchRelatedDomainToEntity message)
        {
            message.UniqueId = Guid.NewGuid().ToString();
            message.ReturnAddress = MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress];
            await this.Bus.Publish(message, null);
        }
        #endregion    
    
        #region Handle CRUD messages

        /// <summary>
        /// Handler to process create/update Domain request from UIModels
        /// </summary>
        /// <param name="message">CreateOrUpdateDomainRequest instance</param>
        /// <returns></returns>
        public async Task Handle(CreateOrUpdateDomainRequest message)
        {
            message.UniqueId = Guid.NewGuid().ToString();
            message.ReturnAddress = MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress];
            await _bus.Publish(message, null);
        }

        /// <summary>
        /// Handler for loading domain detail
        /// </summary>
        /// <param name="message">FetchDomainDetailRequest instance</param>
        /// <returns></returns>
        public async Task Handle(FetchDomainDetailRequest message)
        {
            message.UniqueId = Guid.NewGuid().ToString();
            message.ReturnAddress = MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress];
            await _bus.Publish(message, null);
        }

        #endregion

        #region local fields

        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        #endregion
    }

    #region DomainSagaHandler
    /// <summary>
    /// DomainSagaHandler is responsible for handling messages for domain search/CRUD.
    /// </summary>
    public class DomainSagaHandler :
        Rebus.Sagas.Saga<SearchDomainSagaData>,
        IAmInitiatedBy<SearchDomainRequest>,
        IAmInitiatedBy<FullTextSearchDomainRequest>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>
    {
        #region Constructor

        /// <summary>
        /// Constructor for handler
        /// </summary>
        /// <param name="bus">IBus instance</param>
        public DomainSagaHandler(IBus bus)
        {
            _bus = bus;
        }

        #endregion

        #region Handle search messages
        /// <summary>
        /// Handler to process full text search, convert full text search request to specified search request, then process it
        /// </summary>
        /// <param name="message">FullTextSearchDomainRequest instance</param>
        /// <returns></returns>   
        public async Task Handle(FullTextSearchDomainRequest message)
        {
            var searchRequestMessage = new SearchDomainRequest()
            {
                SearchDto = ParseDomainFullTextQuery(message.Query),
                SessionId = message.SessionId,
                LogOnName = message.LogOnName,
                UICulture = message.UICulture,
                IsAllSourceRequest = message.IsAllSourceRequest,
                Handler = message.Handler,
                AlternateSearchType = message.AlternateSearchType,
                UserId = message.UserId,
            };
            // The converted request is handled inside this same saga instance, so it shares its
            // Data and IsNew state.
            await Handle(searchRequestMessage);
        }

        /// <summary>
        /// Handler to process specified search
        /// </summary>
        /// <param name="message">SearchDomainRequest</param>
        /// <returns></returns>   

        public async Task Handle(SearchDomainRequest message)
        {
            // A request that correlates to an existing saga is ignored; only a new saga publishes
            // the search.
            if (!IsNew)
            {
                return;
            }

            // The saga id doubles as the message UniqueId; SearchStarted and SearchCompleted
            // correlate back to this saga through it.
            Data.Id = Guid.NewGuid();
            message.UniqueId = Data.Id.ToString();
            Data.ReturnAddress = MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress];

            await Bus.Publish(message, null);
        }


        /// <summary>
        /// Handle to process search started event
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>   
        public async Task Handle(SearchStarted message)
        {
            await Task.Run(() =>
            {
                // The return address here is the address of the search handler that sent the
                // event; the tracker uses it as the key into SearchStatus.
                SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress]);
                // Passing FinishSearch lets the tracker decide when to report status and when to
                // close the saga.
                SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch, 0);
            });
        }

        /// <summary>
        /// Handle to process search completed event
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>   
        public async Task Handle(SearchCompleted message)
        {
            await Task.Run(() =>
            {
                SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers[Rebus.Messages.Headers.ReturnAddress]);
                SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch, 0);
            });
        }

        #endregion

        #region Private function

        private void FinishSearch(bool completed)
        {
            // The status update is sent and waited for before MarkAsComplete runs.
            UpdateSearchStatus().GetAwaiter().GetResult();

            if (completed)
            {
                MarkAsComplete();
            }
        }

        private async Task UpdateSearchStatus()
        {
            //Update search status
            await AldevikBus.Send(this.Bus, Data.ReturnAddress, new SearchStatusUpdated()
            {
                SearchStatus = new SearchStatusDto
                {
                    ActiveHandlers = Data.SearchStatus.Keys.Where(x => Data.SearchStatus[x] == null).ToList(),
                }
            });
        }

        /// <summary>
        /// All four message types correlate on UniqueId against the saga Id.
        /// </summary>
        protected override void CorrelateMessages(ICorrelationConfig<SearchDomainSagaData> config)
        {
            config.Correlate<SearchStarted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchCompleted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchDomainRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<FullTextSearchDomainRequest>(m => m.UniqueId, d => d.Id);
        }

        /// <summary>
        /// Split full text search terms into specified search criteria. For full text search of domain, is only focus on Date and Number.
        /// If <fullTextQuery> is a date, return a DateCriteriaDto with this date.
        /// If <fullTextQuery> is a number, return a StringCriteriaDto with this number.
        /// If <fullTextQuery> is neither, return a default StringCriteriaDto with <fullTextQuery>.
        /// </summary>
        /// <param name="fullTextQuery">full text search keyword</param>
        /// <returns></returns>
        private static SearchDto ParseDomainFullTextQuery(string fullTextQuery)
        {
            // Null or empty text yields a null SearchDto rather than an empty criteria set.
            if (string.IsNullOrEmpty(fullTextQuery))
            {
                return null;
            }

            SearchDto searchDto = new SearchDto();
            DateTime queryDate;
            // A date becomes an Equal date criterion; both the number case and any other text
            // become a StartsWith string criterion. For example, "123" matches values that start
            // with "123".
            if (StringFunctions.IsDate(fullTextQuery, out queryDate))
            {
                if (searchDto.DateCriteriaList == null)
                {
                    searchDto.DateCriteriaList = new List<DateCriteriaDto>();
                }
                DateCriteriaDto dateCriteria = new DateCriteriaDto()
                {
                    CompareType = DateCompareType.Equal,
                    Value = queryDate
                };
                searchDto.DateCriteriaList.Add(dateCriteria);
            }
            else if (StringFunctions.IsNumber(fullTextQuery))
            {
                if (searchDto.StringCriteriaList == null)
                {
                    searchDto.StringCriteriaList = new List<StringCriteriaDto>();
                }
                StringCriteriaDto stringCriteria = new StringCriteriaDto()
                {
                    Value = fullTextQuery,
                    CompareType = StringCompareType.StartsWith
                };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }
            else
            {
                if (searchDto.StringCriteriaList == null)
                {
                    searchDto.StringCriteriaList = new List<StringCriteriaDto>();
                }
                StringCriteriaDto stringCriteria = new StringCriteriaDto()
                {
                    Value = fullTextQuery,
                    CompareType = StringCompareType.StartsWith
                };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }

            return searchDto;
        }
        
        #endregion

        #region local fields

        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }

        #endregion
    }

    public class SearchDomainSagaData : ISagaData
    {
        public Guid Id { get; set; }

        public string ReturnAddress { get; set; }

        public int Revision { get; set; }

        public string Rev { get; set; }

        /// <summary>
        /// Dictionary to track the search status of each SearchHandler
        /// Key is the name of SearchHandler, while value is the uniqueId of each SearchRequest that the SearchHandler has already processed
        /// </summary>
        public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
    }
    #endregion
}
