using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Issues.Dtos;
using Dorneno.Kcs.Issues.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Issues.Fixi
{
    /// <summary>
    /// Answers the issues hub's search with the Fixi issues that match its criteria (number, date,
    /// e-mail, or the text of a full-text query), as the area's other sources answer theirs:
    /// search started, the results in chunks, search completed.
    /// </summary>
    public class SearchIssueHandler : IHandleMessages<SearchIssueRequest>
    {
        private readonly ILog _logger = LogManager.GetLogger(typeof(SearchIssueHandler));
        private readonly IBus _bus;

        public SearchIssueHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(SearchIssueRequest message)
        {
            try
            {
                bool isSearched = true;
                if (message.IsAllSourceRequest)
                {
                    using (var appSettings = new ApplicationSettings())
                    {
                        isSearched = appSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                if (isSearched)
                {
                    await UpdateSearchStatus(new List<string> { GetType().Namespace });
                    var issues = new FixiClient(HandlerSettings.FixiUrl, HandlerSettings.ApiKey).GetIssues()
                        .Where(issue => Matches(issue, message.SearchDto)).ToList();
                    issues.ForEach(issue => { issue.ObjectSource = GetType().Namespace; issue.Partial = true; });
                    _logger.Debug("Total " + issues.Count + " issues found");
                    foreach (var list in issues.Count > 0 ? issues.Split(HandlerSettings.ResultPerResponse) : new List<List<IssueDto>> { issues })
                    {
                        await SendSearchIssueResponse(list, message);
                    }
                    await UpdateSearchStatus(new List<string>());
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // The caller still gets the error, an empty result and the end of the search.
                await AldevikBus.Send(_bus, HubQueueName.ISSUE, ExceptionTransmitter.GetMessageUsingException<IssueBusinessExceptionMessage>(message, exception));
                await SendSearchIssueResponse(new List<IssueDto>(), message);
                await UpdateSearchStatus(new List<string>());
            }
        }

        /// <summary>
        /// An issue matches when every criterion the search names matches it, or any of them when
        /// the search's operation is OR (the hub's full-text search); no search matches all.
        /// </summary>
        internal static bool Matches(IssueDto issue, SearchDto search)
        {
            if (search == null)
            {
                return true;
            }
            var results = new List<bool>();
            foreach (var criteria in search.StringCriteriaList ?? new List<StringCriteriaDto>())
            {
                switch ((criteria.Name ?? string.Empty).ToUpperInvariant())
                {
                    case IssueSearchField.QUERY:
                        results.Add(Compare(issue.Description, criteria) || Compare(issue.Address, criteria) || Compare(issue.StringRepresentation, criteria));
                        break;
                    case IssueSearchField.EMAIL:
                        results.Add(Compare(issue.Email, criteria));
                        break;
                }
            }
            foreach (var criteria in search.NumericCriteriaList ?? new List<NumericCriteriaDto>())
            {
                if (string.Equals(criteria.Name, IssueSearchField.NUMBER, StringComparison.OrdinalIgnoreCase))
                {
                    results.Add(issue.Number == criteria.Value);
                }
            }
            foreach (var criteria in search.DateCriteriaList ?? new List<DateCriteriaDto>())
            {
                if (string.Equals(criteria.Name, IssueSearchField.DATE, StringComparison.OrdinalIgnoreCase))
                {
                    results.Add(issue.Date.HasValue && criteria.Value.HasValue && issue.Date.Value.Date == criteria.Value.Value.Date);
                }
            }
            return string.Equals(search.Operation, "OR", StringComparison.OrdinalIgnoreCase) ? results.Any(r => r) : results.All(r => r);
        }

        private static bool Compare(string value, StringCriteriaDto criteria)
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(criteria.Value))
            {
                return false;
            }
            switch (criteria.CompareType)
            {
                case StringCompareType.Equal:
                case StringCompareType.EqualsTo:
                    return string.Equals(value, criteria.Value, StringComparison.OrdinalIgnoreCase);
                case StringCompareType.StartsWith:
                    return value.StartsWith(criteria.Value, StringComparison.OrdinalIgnoreCase);
                default:
                    return value.IndexOf(criteria.Value, StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        private async Task SendSearchIssueResponse(List<IssueDto> issues, Message message)
        {
            var response = new SearchIssueResponse
            {
                Handler = GetType().FullName,
                IssueDtoList = issues,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = message.SessionId,
                UserId = message.UserId
            }.InstantiateFrom<Message, SearchIssueResponse>(message);
            await AldevikBus.Send(_bus, HubQueueName.ISSUE, response);
        }

        private async Task UpdateSearchStatus(List<string> activeHandlers)
        {
            await AldevikBus.Send(_bus, HubQueueName.ISSUE, new SearchStatusUpdated
            {
                SearchStatus = new SearchStatusDto { ActiveHandlers = activeHandlers },
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId]
            });
        }
    }
}
