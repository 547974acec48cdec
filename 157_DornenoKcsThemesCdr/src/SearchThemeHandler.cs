/*
 * Answers a theme search request with the matching themes, wrapped in search-status updates. For
 * all-source requests, Handle first checks whether all-source search is enabled for this
 * namespace. It then sends a status update naming this handler as active, runs SearchTheme, and
 * sends an update with no active handlers. SearchTheme builds an HQL query from the request's
 * string criteria, or from its date criteria when no string criteria are given. It drops other
 * users' unpublished themes and themes the user may not access, then sends the rest in chunks as
 * SearchThemeResponse messages. On an exception, the error, an empty response and the final status
 * update are sent instead.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Themes.Dtos;
using Dorneno.Kcs.Themes.Entities;
using Dorneno.Kcs.Themes.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Threading.Tasks;
using NHibernate;
using System.Linq;
using System.Globalization;
using log4net;
using Dorneno.Kcs.Core.Exceptions;


namespace Dorneno.Kcs.Themes.Cdr
{
    public class SearchThemeHandler : IHandleMessages<SearchThemeRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public SearchThemeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchThemeHandler));
        }
        public async Task Handle(SearchThemeRequest message)
        {
            try
            {
                bool isSearched = true;
                // A request that is not for all sources is always searched; an all-source request
                // is searched only when the application settings enable it for this namespace.
                if (message.IsAllSourceRequest)
                {
                    using (var appSettings = new ApplicationSettings())
                    {
                        isSearched = appSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }
                if (isSearched)
                {
                    await SendSearchStartedNotification();
                    // SearchTheme is synchronous and blocks on sending its responses, so by the
                    // time it returns every response has been sent and the completed status can
                    // follow.
                    SearchTheme(message);
                    await SendSearchCompletedNotification();
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (_bus != null)
                {
                    var messageFromException = ExceptionTransmitter.GetMessageUsingException<ThemeBusinessExceptionMessage>(message, exception);
                    await AldevikBus.Send(_bus, HubQueueName.THEME, messageFromException);
                    // An empty response is sent here so the requester receives a
                    // SearchThemeResponse even when the search failed.
                    await SendSearchThemeResponseMessage(new List<ThemeDto>(), message);
                    await SendSearchCompletedNotification();
                }
            }
        }

        private void SearchTheme(SearchThemeRequest message)
        {
            // Stays empty when SearchDto is set but no recognised criterion was found, which leads
            // to a single empty response.
            List<Theme> themeList = new List<Theme>();
            const string queryString = @"select t from Dorneno.Kcs.Themes.Entities.Theme t";

            using (var persistanceManager = new PersistenceManager())
            {
                using (var cdrPersistanceManager = persistanceManager.CdrPersistenceManager())
                {
                    // A null SearchDto returns every theme, subject only to the publish and access
                    // filters below.
                    if (message.SearchDto == null)
                    {
                        _logger.Debug("Getting All theme list");
                        var query = cdrPersistanceManager.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);
                        themeList = query.List<Theme>().Distinct().ToList();
                    }
                    else
                    {
                        // The criteria text starts as " where", and each recognised string
                        // criterion appends a clause ending in " or ", so the clauses are
                        // alternatives.
                        var criteria = " where";
                        bool isParameterExist = false;
                        var idParameterValues = new Dictionary<string, List<string>>();

                        DateTime startCreatedDate = DateTime.MinValue;
                        DateTime endCreatedDate = DateTime.MinValue;

                        // String criteria take precedence: when any are present, the date criteria
                        // are not read at all.
                        if (message.SearchDto.StringCriteriaList != null && message.SearchDto.StringCriteriaList.Count > 0)
                        {
                            foreach (var item in message.SearchDto.StringCriteriaList)
                            {
                                switch (item.Name)
                                {
                                    case "DORNENO.KCS.THEMES.DTOS.THEMEDTO.TITLE":
                                        isParameterExist = true;
                                        // The value is upper-cased and split on spaces into words,
                                        // and each word is compared with upper(t.Title), which
                                        // makes the match case-insensitive.
                                        var searchTitles = item.Value.ToUpperInvariant().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                        criteria += " (";
                                        foreach (var title in searchTitles)
                                        {
                                            // Equal is replaced by Contains while any other
                                            // compare type is passed through, and the word has its
                                            // single quotes doubled before it is placed in the
                                            // query text.
                                            var operatorwithValue = HqlQueryFunctions.GetOperatorWithValue(item.CompareType == StringCompareType.Equal ? StringCompareType.Contains.ToString() : item.CompareType.ToString(), EscapeHqlStringLiteral(title)); //Default compare type: Contains
                                            criteria = criteria + "upper(t.Title) " + operatorwithValue + " and ";
                                        }
                                        // TrimEnd with a character array strips the trailing run
                                        // of spaces and 'a', 'n', 'd' characters, removing the
                                        // last " and"; the words are thus ANDed inside the
                                        // parentheses, so "red sky" needs both words in the title.
                                        criteria = criteria.TrimEnd().TrimEnd("and".ToArray()) + ") or ";
                                        break;
                                    // Keywords follow the same rules as Title, matched against
                                    // upper(t.Keywords).
                                    case "DORNENO.KCS.THEMES.DTOS.THEMEDTO.KEYWORDS":
                                        isParameterExist = true;
                                        var searchKeywords = item.Value.ToUpperInvariant().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                        criteria += " (";
                                        foreach (var keyword in searchKeywords)
                                        {
                                            var operatorwithValue = HqlQueryFunctions.GetOperatorWithValue(item.CompareType == StringCompareType.Equal ? StringCompareType.Contains.ToString() : item.CompareType.ToString(), EscapeHqlStringLiteral(keyword)); //Default compare type: Contains
                                            criteria = criteria + "upper(t.Keywords) " + operatorwithValue + " and ";
                                        }
                                        criteria = criteria.TrimEnd().TrimEnd("and".ToArray()) + ") or ";
                                        break;
                                    case "DORNENO.KCS.THEMES.DTOS.THEMEDTO.ID":
                                        isParameterExist = true;
                                        // Each Id criterion gets its own parameter name, numbered
                                        // by how many came before it (ThemeIds0, then ThemeIds1),
                                        // so several Id criteria can be bound in one query.
                                        var idParameterName = "ThemeIds" + idParameterValues.Count;
                                        // The value is split on commas, each piece is trimmed of
                                        // spaces and quote characters, and empty pieces are
                                        // dropped; for example, "'5', 7," gives the strings 5 and
                                        // 7, and a null value gives an empty list.
                                        idParameterValues[idParameterName] = (item.Value ?? string.Empty)
                                            .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                                            .Select(id => id.Trim().Trim('\'', '"'))
                                            .Where(id => id.Length > 0)
                                            .ToList();
                                        criteria += string.Format(" t.Id IN (:{0}) or ", idParameterName);
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Removes the final " or" the same way, so the clauses join as " where
                            // (...) or t.Id IN (:ThemeIds0)".
                            criteria = criteria.TrimEnd().TrimEnd("or".ToArray());
                        }
                        else
                        {
                            if (message.SearchDto.DateCriteriaList != null && message.SearchDto.DateCriteriaList.Count > 0)
                            {
                                foreach (var item in message.SearchDto.DateCriteriaList)
                                {
                                    switch (item.Name)
                                    {
                                        case "DORNENO.KCS.THEMES.DTOS.THEMEDTO.CREATEDDATE":
                                            {
                                                isParameterExist = true;
                                                // For a value on some day, the start becomes
                                                // midnight of that day and the end becomes 23:59:59
                                                // of the same day, covering the whole day; when the
                                                // value is null, both stay at DateTime.MinValue.
                                                var endTime = new TimeSpan(0, 0, 0);
                                                if (item.Value != null && item.Value.HasValue)
                                                {
                                                    startCreatedDate = item.Value.Value.Date;
                                                    startCreatedDate = startCreatedDate.Date + endTime;
                                                    endTime = new TimeSpan(23, 59, 59);
                                                    endCreatedDate = item.Value.Value.Date;
                                                }
                                                endCreatedDate = endCreatedDate.Date + endTime;

                                                var _operator = HqlQueryFunctions.GetOperator(item.CompareType.ToString());
                                                var valueInCriteria = ":StartCreatedDate and :EndCreatedDate";
                                                // " or" is prefixed only when a clause already
                                                // exists. Every CREATEDDATE item uses the same two
                                                // parameter names, so the dates of the last item are
                                                // the ones bound.
                                                criteria += string.Format(CultureInfo.InvariantCulture, (criteria == " where" ? string.Empty : " or") + " t.CreatedDate " + _operator + " {0}", valueInCriteria);
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }

                        // When no criterion was recognised, the query is not run and themeList
                        // stays empty.
                        if (isParameterExist)
                        {
                            var newQueryString = queryString + criteria;
                            var query = cdrPersistanceManager.Session.CreateQuery(newQueryString);
                            foreach (var idParameter in idParameterValues)
                            {
                                query.SetParameterList(idParameter.Key, idParameter.Value);
                            }
                            // The date parameters are bound only when their placeholder text is in
                            // the query; the StartCreatedDate check also gates EndCreatedDate,
                            // because the two placeholders are always added together.
                            if (newQueryString.Contains(":StartCreatedDate", StringComparison.OrdinalIgnoreCase))
                            {
                                query.SetParameter("StartCreatedDate", startCreatedDate);
                            }
                            if (newQueryString.Contains(":StartCreatedDate", StringComparison.OrdinalIgnoreCase))
                            {
                                query.SetParameter("EndCreatedDate", endCreatedDate);
                            }
                            query.SetTimeout(-1);
                            // Distinct removes repeated entities from the result list.
                            themeList = query.List<Theme>().Distinct().ToList();
                        }
                    }
                }
            }
            // Unpublished themes are kept only for their creator.
            if (themeList != null)
            {
                // Keeps published themes and the requesting user's own unpublished ones.
                themeList.RemoveAll(t => !t.IsPublished && t.CreatedBy != message.UserId);
            }
            var searchResultDtoList = Theme.ToDto(themeList);
            // for security access related search
            List<ThemeDto> notAllowedList = new List<ThemeDto>();
            foreach (var themeDto in searchResultDtoList)
            {
                // A DTO is kept when it has no ManageLocalGroupPrivilege, when the user created
                // it, or when the authorization manager reports block access rights for the user.
                // Kept DTOs are marked partial, take their title as the string representation and
                // get an empty description. They are collected in notAllowedList, which is what
                // gets sent.
                if (string.IsNullOrEmpty(themeDto.ManageLocalGroupPrivilege) ||
                    message.UserId == themeDto.CreatedBy || Users.Authorization.AuthorizationManager.HasAnyBlockAccessRights(themeDto.ManageLocalGroupPrivilege, message.UserId, themeDto.CreatedBy))// Themes created by thesaurus does not have access rights 
                {
                    themeDto.ObjectSource = GetType().Namespace;
                    themeDto.StringRepresentation = themeDto.Title;
                    themeDto.Partial = true;
                    themeDto.Description = string.Empty;

                    notAllowedList.Add(themeDto);
                }
            }

            // Blocks on the async send; GetResult rethrows a send failure unwrapped, so Handle's
            // catch receives it.
            SendResponseInChunks(notAllowedList, message).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Doubling single quotes keeps a word inside its HQL string literal, so O'Neil becomes
        /// O''Neil.
        /// </summary>
        private static string EscapeHqlStringLiteral(string value)
        {
            return value.Replace("'", "''");
        }

        private async Task SendResponseInChunks(List<ThemeDto> themeDtoList, Message message)
        {
            // A null or empty list still produces one empty response, so every call sends at least
            // one message.
            if (themeDtoList != null && themeDtoList.Count > 0)
            {
                List<List<ThemeDto>> splitedList = themeDtoList.Split(HandlerSettings.ResultPerResponse).ToList();
                foreach (var list in splitedList)
                {
                    await SendSearchThemeResponseMessage(list, message);
                }
            }
            else
            {
                await SendSearchThemeResponseMessage(new List<ThemeDto>(), message);
            }
        }

        private async Task SendSearchThemeResponseMessage(List<ThemeDto> themeDtoList, Message message)
        {
            _logger.Debug("Sending SearchThemeResponse");
            // MessageId is the correlation id of the handled message from Rebus's current message
            // context, and InstantiateFrom is applied with the request after the initializer has
            // set the fields.
            var responseMessage = new SearchThemeResponse
            { Handler = GetType().FullName, ThemeDtoList = themeDtoList, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId], SessionId = message.SessionId, UserId = message.UserId }
            .InstantiateFrom<Message, SearchThemeResponse>(message);

            await AldevikBus.Send(_bus, HubQueueName.THEME, responseMessage);
        }

        private async Task SendSearchStartedNotification()
        {
            // The started update lists this handler's namespace as active, while the completed
            // update sends an empty list.
            var searchStatusDto = new SearchStatusDto() { ActiveHandlers = new List<string> { GetType().Namespace } };
            await UpdateSearchStatus(searchStatusDto);
        }

        private async Task SendSearchCompletedNotification()
        {
            var searchStatusDto = new SearchStatusDto() { ActiveHandlers = new List<string>() };
            await UpdateSearchStatus(searchStatusDto);
        }

        private async Task UpdateSearchStatus(SearchStatusDto searchStatusDto)
        {
            await AldevikBus.Send(_bus, HubQueueName.THEME, new SearchStatusUpdated() { SearchStatus = searchStatusDto, MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId] });
        }
    }
}
