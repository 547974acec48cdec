namespace Dorneno.Kcs.Cases.Coordinator;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Dorneno.Kcs.Cases.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

using log4net;

using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Rebus.Sagas;

using static Dorneno.Kcs.Core.Global.SearchEventTracker;

/// <summary>
/// SearchSaga
/// </summary>
public class SearchSaga : Saga<SearchSagaData>,
    IAmInitiatedBy<FullTextSearchCaseRequest>,
    IAmInitiatedBy<SearchCaseRequest>,
    IHandleMessages<SearchStarted>,
    IHandleMessages<SearchCompleted>,
    IHandleMessages<SearchCaseResponse>,
    IAmInitiatedBy<AddCaseAsEmailRequest>,
    IAmInitiatedBy<CreateCaseRequest>,
    IAmInitiatedBy<FullTextSearchCaseTypeRequest>,
    IAmInitiatedBy<SearchCaseTypeRequest>
{
    /// <summary>
    /// The log4net logger
    /// </summary>
    private ILog _logger;

    /// <summary>
    /// Gets the bus.
    /// </summary>
    /// <value>The bus.</value>
    public IBus Bus { get { return _bus; } }

    /// <summary>
    /// The bus
    /// </summary>
    private readonly IBus _bus;

    /// <summary>
    /// Initializes a new instance of the <see cref="SearchSaga"/> class.
    /// </summary>
    public SearchSaga(IBus bus)
    {
        _bus = bus;
        _logger = LogManager.GetLogger(typeof(SearchSaga));
    }

    /// <summary>
    /// Handle the FullTextSearchCaseRequest message
    /// </summary>
    /// <param name="message">FullTextSearchCaseRequest message</param>
    public async Task Handle(FullTextSearchCaseRequest message)
    {
        // first filter the fulltext query to remove the stopwords
        string query = StopWordsHelper.GetFilteredQuery(message.Query);

        // next create a case search dto with the parameters provided from the user query and go do a search case request
        var request = new SearchCaseRequest() { SearchDto = ParseCaseFullTextQuery(query) };
        request.SessionId = message.SessionId;
        request.LogOnName = message.LogOnName;
        request.UICulture = message.UICulture;
        request.IsAllSourceRequest = message.IsAllSourceRequest;
        request.AlternateSearchType = message.AlternateSearchType;
        request.UserId = message.UserId;

        // we are doing searches at the same locations
        var searchRequest = request.InstantiateFrom(message);
        // Set after InstantiateFrom, which fills an empty Handler with the request type's name.
        searchRequest.Handler = message.Handler;
        searchRequest.SourceLocation = message.SourceLocation;

        await PublishMessage(searchRequest);
    }

    /// <summary>
    /// Handle the SearchCaseRequest message
    /// </summary>
    /// <param name="message">SearchCaseRequest message</param>
    public async Task Handle(SearchCaseRequest message)
    {
        message.SearchDto = ParseSearchDto(message.SearchDto);
        await PublishMessage(message);
    }

    private async Task PublishMessage(SearchCaseRequest message)
    {
        // Only the message that creates the saga publishes. A redelivered or correlated request
        // that finds an existing saga returns here, so the search is never published twice under
        // the same id.
        if (!IsNew)
        {
            return;
        }

        // The saga id is taken from the Rebus correlation id header. The header must hold a valid
        // GUID, or the constructor throws and the message fails.
        Data.Id = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]);
        // UniqueId is how SearchStarted, SearchCompleted and SearchCaseResponse find this saga
        // again (see CorrelateMessages), so it has to be set before publishing.
        message.UniqueId = Data.Id.ToString();
        // The requester's return address is stored because later progress and result messages come
        // from the searchers, and their headers carry the searcher's address rather than the
        // requester's.
        Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
        await Bus.Publish(message);
        _logger.Debug($"CorrelationId [{MessageContext.Current.Headers["rbs2-corr-id"]}]");
    }

    private SearchDto ParseSearchDto(SearchDto searchDto)
    {
        if (searchDto != null
            && searchDto.StringCriteriaList != null
            && searchDto.StringCriteriaList.Count > 0)
        {
            var newStringCriteriaDtos = new List<StringCriteriaDto>();
            foreach (var stringCriteriaDto in searchDto.StringCriteriaList)
            {
                // Only the first LIKE criterion on the case description is considered; the loop
                // stops at it whether or not it was split, so any later description criterion is
                // left as it is.
                if (string.Compare(stringCriteriaDto.Name, "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION", StringComparison.OrdinalIgnoreCase) == 0
                    && stringCriteriaDto.CompareType == StringCompareType.Like)
                {
                    // perform multi-term search only on the description property
                    var terms = stringCriteriaDto.Value.Split(' ');

                    // only if more than 1 search term is available
                    if (terms.Length <= 1)
                    {
                        // A single term leaves nothing to split, so the loop ends with no new
                        // criteria and the original list is returned unchanged.
                        break;
                    }

                    // Each space-separated term becomes its own LIKE criterion. Consecutive spaces
                    // produce empty terms, and these are added as empty values too. Example:
                    // "water  damage" gives three criteria: "water", "" and "damage".
                    // The other criteria are kept around them, in their order.
                    newStringCriteriaDtos.AddRange(searchDto.StringCriteriaList.TakeWhile(c => !ReferenceEquals(c, stringCriteriaDto)));
                    newStringCriteriaDtos.AddRange(terms.Select(t => new StringCriteriaDto { CompareType = StringCompareType.Like, Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION", Value = t }));
                    newStringCriteriaDtos.AddRange(searchDto.StringCriteriaList.SkipWhile(c => !ReferenceEquals(c, stringCriteriaDto)).Skip(1));
                    break;
                }
            }

            if (newStringCriteriaDtos.Count <= 0)
            {
                return searchDto;
            }

            // This replaces the whole criteria list; criteria on other properties that came
            // with the request were copied into the new list in their order, so they are kept.
            searchDto.StringCriteriaList = newStringCriteriaDtos;
        }

        return searchDto;
    }

    /// <summary>
    /// Handles the specified message.
    /// </summary>
    /// <param name="message">SearchStarted message</param>
    public async Task Handle(SearchStarted message)
    {
        await Task.Run(() =>
        {
            // Here the return-address header belongs to the searcher that sent this event. It is
            // passed as that searcher's key in SearchStatus.
            SearchEventTracker.ProcessSearch(Data.SearchStatus,
                                             MessageContext.Current.Headers["rbs2-return-address"]);
            // FinishSearch is called back when the search can be reported or closed. Its argument
            // tells whether every searcher has finished.
            CompleteSearchIfPossible(Data.SearchStatus,
                                     FinishSearch);
        });
    }

    /// <summary>
    /// Handles the specified message.
    /// </summary>
    /// <param name="message">SearchCompleted message</param>
    public async Task Handle(SearchCompleted message)
    {
        await Task.Run(() =>
        {
            SearchEventTracker.ProcessSearch(Data.SearchStatus,
                                             MessageContext.Current.Headers["rbs2-return-address"]);
            CompleteSearchIfPossible(Data.SearchStatus,
                                     FinishSearch);
        });
    }

    /// <summary>
    /// Update the search status
    /// </summary>
    /// <returns></returns>
    private async Task UpdateSearchStatus()
    {
        var bus = Bus;
        var returnAddress = Data.ReturnAddress;
        var answer = new SearchStatusUpdated
        {
            SearchStatus = new SearchStatusDto
            {
                ActiveHandlers = Data.SearchStatus.Keys.Where(x => Data.SearchStatus[x] == null).ToList(),
                ContentType = EntityFqdn.Case
            },
            MessageId = MessageContext.Current.Headers["rbs2-corr-id"]
        };

        // The update is sent straight to the stored requester address, not published.
        await AldevikBus.Send(bus, returnAddress, answer);
    }

    private void FinishSearch(bool completed)
    {
        // The status update is waited for, so it is sent before the saga is marked complete
        // and saved.
        UpdateSearchStatus().GetAwaiter().GetResult();
        if (completed)
        {
            this.MarkAsComplete();
        }
    }

    /// <summary>
    /// Correlates the incoming messages to this saga.
    /// </summary>
    /// <param name="config">Holds configuration data for how to correlate incoming messages to this saga</param>
    protected override void CorrelateMessages(ICorrelationConfig<SearchSagaData> config)
    {
        // Every message type is matched on UniqueId against the saga id. Initiating messages that
        // carry a known id find the existing saga and are then ignored by the IsNew checks.
        config.Correlate<SearchStarted>(r => r.UniqueId, d => d.Id);
        config.Correlate<SearchCompleted>(r => r.UniqueId, d => d.Id);
        config.Correlate<SearchCaseResponse>(r => r.UniqueId, d => d.Id);
        config.Correlate<SearchCaseRequest>(r => r.UniqueId, d => d.Id);
        config.Correlate<FullTextSearchCaseRequest>(r => r.UniqueId, d => d.Id);
        config.Correlate<AddCaseAsEmailRequest>(r => r.UniqueId, d => d.Id);
        config.Correlate<SearchCaseTypeRequest>(r => r.UniqueId, d => d.Id);
        config.Correlate<FullTextSearchCaseTypeRequest>(r => r.UniqueId, d => d.Id);
        config.Correlate<CreateCaseRequest>(r => r.UniqueId, d => d.Id);
    }

    /// <summary>
    /// Handles the specified message.
    /// </summary>
    /// <param name="message">SearchCaseResponse message</param>
    public async Task Handle(SearchCaseResponse message)
    {
        // Each searcher's result is passed on to the requester as soon as it arrives. Results are
        // not gathered in the saga.
        await AldevikBus.Send(Bus, Data.ReturnAddress, message);
    }

    /// <summary>
    /// Parses the case fulltext query.
    /// </summary>
    /// <param name="fullTextQuery">The fulltext query.</param>
    /// <returns>SearchDto</returns>
    private static SearchDto ParseCaseFullTextQuery(string fullTextQuery)
    {
        // An empty query, including one that stopword filtering has emptied, gives a null
        // SearchDto instead of an empty one.
        if (string.IsNullOrEmpty(fullTextQuery))
        {
            return null;
        }

        SearchDto searchDto = new SearchDto() { StringCriteriaList = new List<StringCriteriaDto>() };
        string queryKeyString = string.Empty;

        // earlier ParseCaseFullTextQuery code used to check if the stopwords were only null so as to proceed with search.
        // Now as stopword are filtered as the first step, additional checks are added to pass the query along all other
        // values of supported case types
        if (!string.IsNullOrEmpty(fullTextQuery))
        {
            // the given string is first checked if it is a date
            DateTime result;
            // if the given string is date, add new date criteria for search
            if (StringFunctions.IsDate(fullTextQuery, out result))
            {
                // This is always null on a freshly created SearchDto, so the date list is created
                // here.
                if (searchDto.DateCriteriaList == null)
                {
                    searchDto.DateCriteriaList = new List<DateCriteriaDto>();
                }

                // A query that parses as a date only searches on the case start date, with no text
                // criteria.
                var newDateCriteriaDto = new DateCriteriaDto { CompareType = DateCompareType.EqualsTo, Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.STARTDATE", Value = result };
                searchDto.DateCriteriaList.Add(newDateCriteriaDto);
            }
            // else execute various word search queries
            else
            {
                // Splitting on single spaces leaves empty entries when spaces repeat. words.Length
                // is never 0 after Split, so the check below always passes.
                var words = fullTextQuery.Trim().Split(' ');


                if (words.Length != 0)
                {

                    string word;
                    if (words.Length == 1)
                    {
                        word = words[0].Trim();
                        // The character class also allows '|' and spaces. A word made only of
                        // letters counts as description text; anything containing a digit or other
                        // character is treated as a case id.
                        Regex rx = new Regex(@"^[a-z|A-Z ]+$");
                        if (rx.Match(word).Success)
                        {
                            searchDto.StringCriteriaList.Add(new StringCriteriaDto { CompareType = StringCompareType.Like, Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION", Value = word });
                        }
                        else
                        {
                            searchDto.StringCriteriaList.Add(new StringCriteriaDto { CompareType = StringCompareType.Like, Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID", Value = word });
                        }
                    }
                    else
                    {
                        foreach (var t in words)
                        {
                            word = t.Trim();
                            Regex rx = new Regex(@"^[a-z|A-Z ]+$");
                            // After the first id-like word is found, every following word goes to
                            // the description, even if it looks like an id. Example: "ab 12 34"
                            // gives DESCRIPTION "ab", ID "12", DESCRIPTION "34".
                            if (rx.Match(word).Success || !string.IsNullOrEmpty(queryKeyString))
                            {
                                searchDto.StringCriteriaList.Add(new StringCriteriaDto { CompareType = StringCompareType.Like, Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.DESCRIPTION", Value = word });
                            }
                            else
                            {
                                searchDto.StringCriteriaList.Add(new StringCriteriaDto { CompareType = StringCompareType.Like, Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.ID", Value = word });
                                queryKeyString = word;
                            }
                        }
                    }

                    // adding a search on primarysubjectname if the query is a single word
                    word = fullTextQuery.Trim();
                    // The whole trimmed query is tested, and because spaces are allowed, a
                    // multi-word query made only of letters also adds a subject-name criterion.
                    Regex rxLower = new Regex(@"^[a-z|A-Z ]+$");
                    if (rxLower.Match(word).Success)
                    {
                        searchDto.StringCriteriaList.Add(new StringCriteriaDto { CompareType = StringCompareType.Like, Name = "DORNENO.KCS.CASES.DTOS.CASEENTITYDTO.PRIMARYSUBJECTNAME", Value = word });
                    }
                }
            }
        }

        return searchDto;
    }

    public async Task Handle(AddCaseAsEmailRequest message)
    {
        // Same creation-only guard as for case searches, so a repeated request does not publish a
        // second e-mail request.
        if (!IsNew)
        {
            return;
        }

        Data.Id = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]);
        Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
        // Here the saga id goes into MessageId, whereas CorrelateMessages matches this message
        // type on UniqueId.
        message.MessageId = Data.Id.ToString();
        await Bus.Publish(message);
    }

    public async Task Handle(CreateCaseRequest message)
    {
        if (!IsNew)
        {
            return;
        }

        Data.Id = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]);
        Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
        message.MessageId = Data.Id.ToString();
        await Bus.Publish(message);
    }

    /// <summary>
    /// Handle the FullTextSearchCaseTypeRequest message
    /// </summary>
    /// <param name="message">FullTextSearchCaseTypeRequest message</param>
    public async Task Handle(FullTextSearchCaseTypeRequest message)
    {
        //first filter the fulltext query to remove the stopwords
        string query = StopWordsHelper.GetFilteredQuery(message.Query);

        //next create a case search dto with the parameters provided from the user query and go do a search case type request
        var request = new SearchCaseTypeRequest { SearchDto = ParseCaseTypeFullTextQuery(query) };
        request.SessionId = message.SessionId;
        request.LogOnName = message.LogOnName;
        request.UICulture = message.UICulture;
        request.IsAllSourceRequest = message.IsAllSourceRequest;
        request.AlternateSearchType = message.AlternateSearchType;

        //we are doing searches at the same locations
        var searchRequest = request.InstantiateFrom(message);
        // Set after InstantiateFrom, which fills an empty Handler with the request type's name.
        searchRequest.Handler = message.Handler;
        // This calls the handler directly instead of sending a message, so the IsNew check and the
        // header reads there still apply to the full-text message that is being handled.
        await Handle(searchRequest);
    }

    /// <summary>
    /// Handle the SearchCaseTypeRequest message
    /// </summary>
    /// <param name="message">SearchCaseTypeRequest message</param>
    public async Task Handle(SearchCaseTypeRequest message)
    {
        // The saga id and return address are set only once, when the saga is created.
        if (!IsNew)
        {
            return;
        }

        Data.Id = new Guid(MessageContext.Current.Headers["rbs2-corr-id"]);
        message.UniqueId = Data.Id.ToString();
        Data.ReturnAddress = MessageContext.Current.Headers["rbs2-return-address"];
        await Bus.Publish(message);
        _logger.Debug($"CorrelationId [{MessageContext.Current.Headers["rbs2-corr-id"]}]");
    }

    /// <summary>
    /// Parses the case type fulltext query.
    /// </summary>
    /// <param name="fullTextQuery">The fulltext query.</param>
    /// <returns>The search dto for the case type search</returns>
    private SearchDto ParseCaseTypeFullTextQuery(string fullTextQuery)
    {
        if (string.IsNullOrEmpty(fullTextQuery))
        {
            return null;
        }

        SearchDto searchDto = new SearchDto
        {
            StringCriteriaList = new List<StringCriteriaDto>()
        };

        // A case-type query is matched as a whole on the case type name with LIKE. It is not split
        // into words.
        StringCriteriaDto criteriaDto = new StringCriteriaDto();
        criteriaDto.Value = fullTextQuery;
        criteriaDto.Name = "DORNENO.KCS.CASETYPES.DTOS.CASETYPEDTO.NAME";
        criteriaDto.CompareType = StringCompareType.Like;
        searchDto.StringCriteriaList.Add(criteriaDto);
        return searchDto;
    }
}

/// <summary>
/// SearchSagaData
/// </summary>
public class SearchSagaData : ISagaData
{
    /// <summary>
    /// Gets or sets the saga's ID.
    /// </summary>
    public Guid Id { get; set; }

    /// <summary>
    /// Gets or sets the return address
    /// </summary>
    public string ReturnAddress { get; set; }

    /// <summary>
    /// Revision isn't used by Rebus but required by the interface - work arround for revision bug
    /// https://github.com/rebus-org/Rebus/blob/master/Rebus.NHibernate/Sagas/SagaDataSaver.cs
    /// </summary>
    public int Revision { get; set; }

    /// <summary>
    /// Revision isn't used by Rebus but required by the interface - work arround for revision bug
    /// https://github.com/rebus-org/Rebus/blob/master/Rebus.NHibernate/Sagas/SagaDataSaver.cs
    /// </summary>
    public string Rev { get; set; }

    /// <summary>
    /// the searchers to expect results from.
    /// </summary>
    public Dictionary<string, string> SearchStatus = new Dictionary<string, string>();
}
