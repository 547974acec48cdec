/*
 * Coordinates an organization search as a Rebus saga: a structured or full-text request starts a
 * saga instance, gets the saga's new Id as its UniqueId and is published to the search handlers.
 * SearchStarted and SearchCompleted events sharing that UniqueId update the per-handler status in
 * the saga data and may end the saga, and each status change and each SearchOrganizationResponse
 * is sent to the return address captured from the first request. Full-text queries are first
 * reduced by stop-word filtering and turned into a single string criterion by matching the text
 * against branch numbers, identifiers, phone numbers, email, zip code, house number or, failing
 * all of these, the organization name.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Organizations.Messages;
using Dorneno.Kcs.SupportClasses.Phone;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Sagas;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CoreMessages = Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Organizations.Coordinator
{
    public class SearchSaga : Saga<SearchSagaData>, IAmInitiatedBy<FullTextSearchOrganizationRequest>, IHandleMessages<FullTextSearchOrganizationRequest>, IAmInitiatedBy<SearchOrganizationRequest>, IHandleMessages<SearchOrganizationRequest>, IHandleMessages<CoreMessages.SearchStarted>, IHandleMessages<CoreMessages.SearchCompleted>, IHandleMessages<SearchOrganizationResponse>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public SearchSaga(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchSaga));
        }

        public async Task Handle(FullTextSearchOrganizationRequest message)
        {
            var filteredQuery = StopWordsHelper.GetFilteredQuery(message.Query);
            var searchMessage = new SearchOrganizationRequest()
            {
                SearchDto = ParseOrganizationFullTextQuery(filteredQuery),
                LogOnName = message.LogOnName,
                SessionId = message.SessionId,
                UICulture = message.UICulture,
                IsAllSourceRequest = message.IsAllSourceRequest,
                Handler = message.Handler,
                AlternateSearchType =  message.AlternateSearchType,
                SourceLocation = message.SourceLocation,
                UserId = message.UserId
            };

            // The converted request goes through the structured handler within the same saga
            // instance, so the IsNew check there sees the saga created for the full-text message.
            await Handle(searchMessage);
        }

        
        public async Task Handle(SearchOrganizationRequest message)
        {
            // Only a message that created this saga instance goes on, so a request correlated to
            // an existing saga is dropped without publishing.
            if (!IsNew) return;

            // The fresh Id becomes the message's UniqueId, and every later message is matched to
            // this saga by that value in CorrelateMessages.
            Data.Id = Guid.NewGuid();

            message.UniqueId = Data.Id.ToString();
            // The requester's return address is kept in saga data because status updates and
            // responses are sent there later, when the current headers belong to other messages.
            Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];

            this._logger.Debug(string.Format("CorrelationId [{0}]", MessageContext.Current.Headers["rbs2-corr-id"]));
                        
            await _bus.Publish(message);
        }

        public async Task Handle(CoreMessages.SearchStarted message)
        {
            await Task.Run(() =>
            {
                // Both event types are handled identically: the tracker records the event's return
                // address in Data.SearchStatus, then may invoke FinishSearch with the completion
                // flag.
                SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
                SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch, 0);
            });
        }

        public async Task Handle(CoreMessages.SearchCompleted message)
        {
            await Task.Run(() =>
            {
                SearchEventTracker.ProcessSearch(Data.SearchStatus, MessageContext.Current.Headers["rbs2-return-address"]);
                SearchEventTracker.CompleteSearchIfPossible(Data.SearchStatus, FinishSearch, 0);
            });
        }


        /// <summary>
        /// A handler counts as active while its SearchStatus entry is null, so the update lists the
        /// handlers that have not yet reported a value.
        /// </summary>
        async Task UpdateSearchStatus()
        {
            await AldevikBus.Send(_bus,Data.ReturnAddress, new SearchStatusUpdated
            {
                SearchStatus = new SearchStatusDto() { ActiveHandlers = Data.SearchStatus.Keys.Where(x => Data.SearchStatus[x] == null).ToList() }
            });
        }

        /// <summary>
        /// The tracker callback is synchronous, so the async status send is blocked on;
        /// MarkAsComplete runs only when the flag is true, and Rebus then removes the saga data.
        /// </summary>
        void FinishSearch(bool completed)
        {
            UpdateSearchStatus().GetAwaiter().GetResult();

            if (completed)
            {
                MarkAsComplete();
            }
        }

        /// <summary>
        /// Every handled message type is matched by its UniqueId against the saga's Id.
        /// </summary>
        protected override void CorrelateMessages(ICorrelationConfig<SearchSagaData> config)
        {
            config.Correlate<CoreMessages.SearchStarted>(m => m.UniqueId, d => d.Id);
            config.Correlate<CoreMessages.SearchCompleted>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchOrganizationResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<FullTextSearchOrganizationRequest>(m => m.UniqueId, d => d.Id);
            config.Correlate<SearchOrganizationRequest>(m => m.UniqueId, d => d.Id);
        }
        /// <summary>
        /// Responses are relayed as they arrive and do not end the saga; only the completion
        /// callback does.
        /// </summary>
        public async Task Handle(SearchOrganizationResponse message)
        {
            await AldevikBus.Send(_bus, Data.ReturnAddress, message);
        }

        private static SearchDto ParseOrganizationFullTextQuery(string fullTextQuery)
        {
            // A query that is null or empty after stop-word filtering produces a null SearchDto on
            // the published request.
            if (string.IsNullOrEmpty(fullTextQuery)) return null;

            var searchDto = new SearchDto { StringCriteriaList = new List<StringCriteriaDto>() };

            string foundText;
            int foundHouseNumber;
            // TrimStart removes every leading k or K, not just one: "Kk12345678" becomes
            // "12345678", and a name such as "Kiosk" becomes "iosk" for the numeric checks.
            var textWithoutLetterK = fullTextQuery.TrimStart('k', 'K');
            // Both patterns only anchor the start, so the numeric branches also depend on the
            // whole trimmed text parsing as a number: "12345678" matches the identifier rule,
            // while "12345678AB" matches the pattern but fails the parse.
            var genbisRegEx = new Regex(@"^[0-9]{8}");
            var branchRegEx = new Regex(@"^[0-9]{12}");
            var genbisMatch = genbisRegEx.Match(textWithoutLetterK);
            var branchMatch = branchRegEx.Match(textWithoutLetterK);
            int tempIntId;
            long tempLongId;

            // The 12-digit check runs first because a 12-digit string also matches the 8-digit
            // pattern; for "K123456789012" the value is "123456789012", zero-padded to 12 digits
            // by the format.
            if (branchMatch.Success && long.TryParse(textWithoutLetterK, out tempLongId))
            {
                var stringCriteria = new StringCriteriaDto { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.BRANCHNUMBER", Value = tempLongId.ToString("000000000000") };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }
            else if (genbisMatch.Success && int.TryParse(textWithoutLetterK, out tempIntId))
            {
                var stringCriteria = new StringCriteriaDto { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ADMINISTEREDORGANIZATIONDTO.IDENTIFICATION", Value = tempIntId.ToString("00000000") };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }
            else if (SearchParser.ContainsMobileNumber(fullTextQuery, out foundText))
            {
                var stringCriteria = new StringCriteriaDto
                {
                    CompareType = StringCompareType.StartsWith,
                    Name = "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.MOBILENUMBER",
                    Value = PhoneNumberParser.ParseNumber(foundText)
                };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }
            else if (SearchParser.ContainsPhoneNumber(fullTextQuery, out foundText))
            {
                var stringCriteria = new StringCriteriaDto
                                        {
                                            CompareType = StringCompareType.StartsWith,
                                            Name = "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.PHONENUMBER",
                                            Value = PhoneNumberParser.ParseNumber(foundText)
                                        };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }
            else if (genbisMatch.Success && int.TryParse(textWithoutLetterK, out tempIntId))
            {
                var stringCriteria = new StringCriteriaDto { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.ADMINISTEREDORGANIZATIONDTO.IDENTIFICATION", Value = tempIntId.ToString("00000000") };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }
            else if (branchMatch.Success && long.TryParse(textWithoutLetterK, out tempLongId))
            {
                var stringCriteria = new StringCriteriaDto { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.BRANCHNUMBER", Value = tempLongId.ToString("000000000000") };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }
            else if (SearchParser.ContainsEmailAddress(fullTextQuery, out foundText))
            {
                var stringCriteria = new StringCriteriaDto { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.EMAILADDRESS", Value = foundText };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }
            else if (SearchParser.ContainsZipCode(fullTextQuery, out foundText))
            {
                var stringCriteria = new StringCriteriaDto { CompareType = StringCompareType.Contains, Name = "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.ZIPCODE", Value = textWithoutLetterK };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }
            else if (SearchParser.ContainsHouseNumber(fullTextQuery, out foundHouseNumber, out foundText))
            {
                var stringCriteria = new StringCriteriaDto { CompareType = StringCompareType.StartsWith, Name = "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.REGISTRATIONADDRESS.ADDRESS.STREETNAME", Value = fullTextQuery };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }
            else
            {
                var stringCriteria = new StringCriteriaDto { CompareType = StringCompareType.StartsWith, Name = "DORNENO.KCS.ORGANIZATIONS.DTOS.ORGANIZATIONDTO.NAME", Value = fullTextQuery };
                searchDto.StringCriteriaList.Add(stringCriteria);
            }

            return searchDto;
        }
    }
}
