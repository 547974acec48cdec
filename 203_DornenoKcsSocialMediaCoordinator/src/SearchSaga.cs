/*
 * Coordinates one social media search as a Rebus saga. A full-text request is first parsed into
 * criteria and turned into a structured search request. A new saga then takes a fresh Guid as its
 * Id, stamps it on the request as UniqueId, stores the caller's return address and publishes the
 * request. Results, SearchStarted and SearchCompleted messages correlate back through that
 * UniqueId. Results are forwarded to the stored return address, while start and completion events
 * update the SearchStatus dictionary, send the caller the list of still-active handlers, and may
 * end the saga.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SocialMedia.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using Rebus.Sagas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.SocialMedia.Coordinator
{
    /// <summary>
    /// Saga state that is kept between messages. Id is the correlation key for every message type
    /// listed in CorrelateMessages.
    /// </summary>
    public class SearchSagaData : ISagaData
    {
        public Guid Id { get; set; }
        public string ReturnAddress { get; set; }

        public int Revision { get; set; }

        public string Rev { get; set; }

        /// <summary>
        /// The start and completion handlers pass the sender's return address into this dictionary.
        /// UpdateSearchStatus counts a key whose value is null as an active handler.
        /// </summary>
        public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
    }

    public class SearchSaga : Saga<SearchSagaData>,
        IAmInitiatedBy<FullTextSearchSocialMediaRequest>,
        IAmInitiatedBy<SearchSocialMediaRequest>,
        IHandleMessages<SearchSocialMediaResponse>,
        IHandleMessages<SearchStarted>,
        IHandleMessages<SearchCompleted>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return this._bus; }
        }

        public SearchSaga(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(SearchSaga));
        }

        public async Task Handle(FullTextSearchSocialMediaRequest message)
        {
            SearchSocialMediaRequest searchContactRequest = new SearchSocialMediaRequest
            {
                SearchDto = ParseSocialFullTextQuery(message.Query),
                SessionId = message.SessionId,
                LogOnName = message.LogOnName,
                UICulture = message.UICulture,
                UserId = message.UserId,
                Type = message.Type,
                SearchType = SocialMedia.Dtos.SocialMediaSearchType.All
            };

            // This is called directly on the same saga instance, so the IsNew check below applies
            // to the saga created for the full-text message.
            await this.Handle(searchContactRequest);
        }

        public async Task Handle(SearchSocialMediaRequest message)
        {
            _logger.Debug(string.Format("CorrelationId [{0}]", MessageContext.Current.Headers[Headers.CorrelationId]));

            // A request whose UniqueId matches an existing saga is ignored, so a search is
            // published only once per saga.
            if (!this.IsNew)
                return;

            // The new Guid replaces the saga Id and is copied into UniqueId, so replies that carry
            // that UniqueId find this saga.
            this.Data.Id = Guid.NewGuid();
            message.UniqueId = this.Data.Id.ToString();

            // The requester's address is kept in saga data because later messages arrive from
            // search handlers, not from the requester.
            this.Data.ReturnAddress = MessageContext.Current.Headers[Headers.ReturnAddress];
            await this.Bus.Publish(message);
        }

        public async Task Handle(SearchSocialMediaResponse message)
        {
            await AldevikBus.Send(this.Bus, this.Data.ReturnAddress, message);
        }

        public async Task Handle(SearchStarted message)
        {
            // The sender's return address header is passed in as the reporter. FinishSearch is the
            // callback that sends the status update and may close the saga.
            SearchEventTracker.ProcessSearch(this.Data.SearchStatus, MessageContext.Current.Headers[Headers.ReturnAddress]);
            SearchEventTracker.CompleteSearchIfPossible(this.Data.SearchStatus, FinishSearch);
        }

        public async Task Handle(SearchCompleted message)
        {
            SearchEventTracker.ProcessSearch(this.Data.SearchStatus, MessageContext.Current.Headers[Headers.ReturnAddress]);
            SearchEventTracker.CompleteSearchIfPossible(this.Data.SearchStatus, FinishSearch);
        }

        private async Task UpdateSearchStatus()
        {
            // Only keys with a null value are listed. For example, {"a": null, "b": "x"} yields
            // ActiveHandlers ["a"].
            await AldevikBus.Send(this.Bus, this.Data.ReturnAddress, new SearchStatusUpdated
            {
                SearchStatus = new SearchStatusDto
                {
                    ActiveHandlers = this.Data.SearchStatus.Keys.Where(x => this.Data.SearchStatus[x] == null).ToList()
                }
            });
        }

        private void FinishSearch(bool completed)
        {
            // The callback is synchronous, so it blocks here until the status send finishes,
            // before the saga may be marked complete.
            this.UpdateSearchStatus().GetAwaiter().GetResult();
            // MarkAsComplete ends the saga, after which further correlated messages no longer find
            // it.
            if (completed) MarkAsComplete();
        }

        protected override void CorrelateMessages(ICorrelationConfig<SearchSagaData> config)
        {
            config.Correlate<SearchStarted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchCompleted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchSocialMediaResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<FullTextSearchSocialMediaRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchSocialMediaRequest>(m => m.UniqueId, d => d.Id);
        }

        private SearchDto ParseSocialFullTextQuery(String query)
        {
            // A null or empty query returns null, which leaves SearchDto unset on the generated
            // request.
            SearchDto parseSearchDto = null;
            if (!string.IsNullOrEmpty(query))
            {
                parseSearchDto = new SearchDto();
                string parsedValue;
                DateTime dateTime;
                // The checks run in priority order and only the first match adds criteria. A date
                // gives one Equal date criterion; an email address or a number gives one Equal
                // criterion on the extracted value.
                if (SearchParser.ContainsDate(query, out dateTime, out parsedValue))
                {
                    DateCriteriaDto dateCriteria = new DateCriteriaDto
                    {
                        CompareType = DateCompareType.Equal,
                        Name = "DORNENO.KCS.SOCIALMEDIA.DTOS.SOCIALMEDIA.MESSAGE.DATETIME.",
                        Value = dateTime
                    };
                    parseSearchDto.DateCriteriaList.Add(dateCriteria);
                }
                else if (SearchParser.ContainsEmailAddress(query, out parsedValue))
                {
                    StringCriteriaDto stringCriteria = new StringCriteriaDto
                    {
                        CompareType = StringCompareType.Equal,
                        Name = "DORNENO.KCS.SOCIALMEDIA.DTOS.SOCIALMEDIA.USER.EMAILADDRESS",
                        Value = parsedValue
                    };
                    parseSearchDto.StringCriteriaList.Add(stringCriteria);
                }
                else if (SearchParser.ContainsNumber(query, out parsedValue))
                {
                    StringCriteriaDto stringCriteria = new StringCriteriaDto
                    {
                        CompareType = StringCompareType.Equal,
                        Name = "DORNENO.KCS.SOCIALMEDIA.DTOS.SOCIALMEDIA.USER.MOBILENUMBER",
                        Value = parsedValue
                    };
                    parseSearchDto.StringCriteriaList.Add(stringCriteria);
                }
                else
                {
                    // When no check matches, the whole query is matched with Like against both
                    // message text and user name, which produces two criteria.
                    StringCriteriaDto stringCriteria = new StringCriteriaDto
                    {
                        CompareType = StringCompareType.Like,
                        Name = "DORNENO.KCS.SOCIALMEDIA.DTOS.SOCIALMEDIA.MESSAGE.MESSAGE",
                        Value = query
                    };
                    parseSearchDto.StringCriteriaList.Add(stringCriteria);

                    stringCriteria = new StringCriteriaDto
                    {
                        CompareType = StringCompareType.Like,
                        Name = "DORNENO.KCS.SOCIALMEDIA.DTOS.SOCIALMEDIA.USER.NAME",
                        Value = query
                    };
                    parseSearchDto.StringCriteriaList.Add(stringCriteria);
                }
            }

            return parseSearchDto;
        }
    }
}
