/*
 * Answers ticket search requests from the message bus by querying the ticket database and sending
 * the matches back in batches. Handle first checks configuration to decide whether an all-sources
 * request may run here, then places the search between a "started" and a "completed" status
 * message. SearchTicket picks a query path from the request's ObjectSource. SearchTicketBySeachDto
 * builds an HQL query from the criteria lists and limits it to ticket types the user may view.
 * SearchMyTicket finds tickets assigned to the user's own handler IDs, and to department handler
 * IDs for ticket types with department rights. Every response and status message carries the
 * correlation ID of the message being handled, so the receiver can group them by request.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using NHibernate;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Users.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Tickets.Core;

namespace Dorneno.Kcs.Tickets.Cdr
{
    /// <summary>
    /// Keeps no search state in fields between calls. Per-request data travels through method
    /// parameters, although the handling of the ticket type criterion writes SourceLocation back
    /// onto the incoming message.
    /// </summary>
    public class SearchTicketHandler : IHandleMessages<SearchTicketRequest>
    {
        /// <summary>
        /// Named after this type; used for debug traces and for the exceptions caught in Handle.
        /// </summary>
        private ILog _logger;
        /// <summary>
        /// Carries every outgoing message. Only the catch block in Handle checks it for null before
        /// sending.
        /// </summary>
        private readonly IBus _bus;

        public SearchTicketHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(SearchTicketHandler));
        }

        /// <summary>
        /// Runs the whole request. The order is: read configuration if needed, send the started
        /// status, send the result batches, then send the completed status. Any exception along the
        /// way is turned into an error message plus an empty response.
        /// </summary>
        public async Task Handle(SearchTicketRequest message)
        {
            try
            {
                // Starts as true, so only all-source requests consult configuration. A request
                // aimed at this source always runs.
                var searchFlag = true;

                if (message.IsAllSourceRequest)
                {
                    using (var appSettings = new ApplicationSettings())
                    {
                        // The setting is looked up by this class's namespace. When it returns
                        // false, nothing is sent at all: no status messages and no response.
                        searchFlag = appSettings.IsAllSourcesSearchEnabled(GetType().Namespace);
                    }
                }

                if (searchFlag)
                {
                    // Started goes out before the first result batch and completed after the last
                    // one. A listener can therefore treat completed as the end of this handler's
                    // results.
                    await SendSearchStartedNotification();
                    await SearchTicket(message);
                    await SendSearchCompletedNotification();
                }
            }
            catch (Exception e)
            {
                // Catches failures from the settings read, the queries and the sends. One example
                // is the ArgumentException from GetOperationName for an unsupported Operation
                // value. Batches already sent stay sent. An empty response and a completed status
                // follow, so a failed search still ends with both.
                _logger.Error(e);
                if (_bus != null)
                {
                    // Wraps the exception in a TicketBusinessExceptionMessage built from the
                    // original request and sends it to the ticket hub queue ahead of the empty
                    // response.
                    var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<TicketBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(_bus, HubQueueName.TICKET, exceptionMessage);
                    await SendSearchTicketResponseMessage(new List<TicketDto>(), message);
                    await SendSearchCompletedNotification();
                }
            }
        }

        /// <summary>
        /// Chooses the query path, then enriches, trims and batches the resulting DTOs into
        /// response messages. If SearchDto is null, nothing is sent from here, though Handle still
        /// sends both status messages.
        /// </summary>
        private async Task SearchTicket(SearchTicketRequest message)
        {
            if (message.SearchDto != null)
            {
                // Stays empty when ObjectSource is neither empty nor "MY" (compared
                // case-insensitively). Such requests get no response message, only the status
                // messages.
                List<TicketDto> ticketDtoList = new List<TicketDto>();
                //Get all List of Ticket type id's based on View rights.
                var ticketTypeWithViewRight = Common.GetTicketTypeIdListWithViewRight(HandlerSettings.TicketsConfigurationDto, message.UserId, message.UICulture);
                // Logs the allowed ticket type IDs joined by "|", so the restriction behind an
                // unexpected empty result can be checked.
                _logger.Debug($"TicketTypeWithViewRights: {string.Join("|", ticketTypeWithViewRight)}");
                // An empty or null ObjectSource selects the criteria search. "MY", in any letter
                // case, selects the assignment search.
                if (string.IsNullOrEmpty(message.SearchDto.ObjectSource))
                {
                    //Search by SearhcDto
                    ticketDtoList = SearchTicketBySeachDto(message, ticketTypeWithViewRight);
                }
                else if (message.SearchDto.ObjectSource.ToUpperInvariant() == "MY")
                {
                    ticketDtoList = SearchMyTicket(message, ticketTypeWithViewRight);
                }
                // Buffer for the current batch; it is replaced by a new list each time a batch is
                // sent.
                List<TicketDto> dtoList = new List<TicketDto>();
                foreach (var ticketDto in ticketDtoList)
                {
                    // Each DTO is enriched first. The third-party detail and names are derived
                    // before RelatedEntityList and ThirdParties are cleared, so the helpers still
                    // see those lists. Partial marks the DTO as this reduced form.
                    Common.UpdateTicketInformation(ticketDto, false);
                    ticketDto.ThirdPartyDetail = Common.GetThirdPartyDetail(ticketDto);
                    ticketDto.ThirdPartyNames = Common.GetThirdPartyNames(ticketDto);
                    ticketDto.RelatedEntityList = null;
                    ticketDto.ThirdParties = null;
                    // Stamps each result with this handler's namespace, so the receiver can tell
                    // which source produced it.
                    ticketDto.ObjectSource = GetType().Namespace;
                    ticketDto.Partial = true;
                    dtoList.Add(ticketDto);

                    // Sends a batch whenever the buffer reaches ResultPerResponse. With 50 per
                    // response and 120 tickets, batches of 50 and 50 are sent in the loop and 20
                    // after it. If ResultPerResponse is zero or negative, it never equals the
                    // count (at least 1 after Add), so all results go out in the single message
                    // after the loop.
                    if (HandlerSettings.ResultPerResponse == dtoList.Count)
                    {
                        await SendSearchTicketResponseMessage(dtoList, message);
                        dtoList = new List<TicketDto>();
                    }
                }
                // Sends the remainder. When there are no matches at all, no response message is
                // sent, only the status messages.
                if (dtoList.Count > 0)
                {
                    await SendSearchTicketResponseMessage(dtoList, message);
                }
            }
        }

        /// <summary>
        /// Search dtp by ticket type id's
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ticketTypeWithViewRight"></param>
        /// <returns></returns>
        private List<TicketDto> SearchMyTicket(SearchTicketRequest message, List<string> ticketTypeWithViewRight)
        {
            // Collects the tickets assigned to the user in two queries on the same session. The
            // first uses the user's own handler IDs with view-right ticket types. The second uses
            // department handler IDs with department-right ticket types and adds only tickets the
            // first query did not return. Every returned DTO is flagged IsMyTicket.
            List<TicketDto> ticketDtoList = new List<TicketDto>();
            using (var PersistenceManager = new PersistenceManager())
            {
                using (var CdrPersistenceManager = PersistenceManager.CdrPersistenceManager())
                {
                    //Get Hanlders ids based on groupIds
                    List<string> handlerIdList = Common.GetMyHandlerIds(message.UserId);

                    //NOSONAR - Having multiple statements are not feasible
                    IQuery queryTicketByHandlerSearch = CdrPersistenceManager.Session.CreateQuery("SELECT t FROM Dorneno.Kcs.Tickets.Entities.Ticket t LEFT JOIN t.HandlerList th WHERE (th.HandlerId IN (:HandlerIdList) AND th.IsActive =:IsActive) AND t.State != 'afgesloten' AND t.TicketTypeId IN (:TicketTypeIdList)");
                    // The handler IDs come from Common.GetMyHandlerIds for the user. Only active
                    // handler rows match, and the query also excludes tickets in the literal State
                    // value it names.
                    queryTicketByHandlerSearch.SetParameterList("HandlerIdList", handlerIdList);
                    queryTicketByHandlerSearch.SetParameter("IsActive", true);
                    queryTicketByHandlerSearch.SetParameterList("TicketTypeIdList", ticketTypeWithViewRight);
                    queryTicketByHandlerSearch.SetTimeout(-1);
                    // The join returns one row per matching handler row. A ticket with two
                    // matching active handlers would appear twice, and Distinct removes the
                    // duplicate.
                    var ticketList = queryTicketByHandlerSearch.List<Ticket>().Distinct().ToList();


                    //Get Ticket by Ticket type wth give angagedbyme rights
                    ticketDtoList = Ticket.ToDto(ticketList);


                    // The second pass runs only when the user holds department rights on at least
                    // one ticket type. Otherwise the result is just the first query's tickets.
                    var ticketTypeWithIngebagedByMeRight = Common.GetTicketTypeIdListWithDepartmentRight(HandlerSettings.TicketsConfigurationDto, message.UserId, message.UICulture);
                    if(ticketTypeWithIngebagedByMeRight != null && ticketTypeWithIngebagedByMeRight.Any())
                    {
                        //Get department user handlerids
                        handlerIdList =  Common.GetMyDepartmentHandlerIds(message.UserId);

                        //NOSONAR - Having multiple statements are not feasible 
                        IQuery queryTicketByHandler = CdrPersistenceManager.Session.CreateQuery("SELECT t FROM Dorneno.Kcs.Tickets.Entities.Ticket t LEFT JOIN t.HandlerList th WHERE (th.HandlerId IN (:HandlerIdList) AND th.IsActive =:IsActive) AND t.State != 'afgesloten' AND t.TicketTypeId IN (:TicketTypeIdList)");
                        queryTicketByHandler.SetParameterList("HandlerIdList", handlerIdList);
                        queryTicketByHandler.SetParameter("IsActive", true);
                        queryTicketByHandler.SetParameterList("TicketTypeIdList", ticketTypeWithIngebagedByMeRight);
                        queryTicketByHandler.SetTimeout(-1);
                        // Except relies on both queries running in one NHibernate session. The
                        // session returns one instance per entity, so a ticket found by both
                        // queries is the same object and is dropped here rather than added twice.
                        var ticketListWithEngagbyRight = queryTicketByHandler.List<Ticket>().Distinct().Except(ticketList).ToList();
                        if (ticketListWithEngagbyRight != null && ticketListWithEngagbyRight.Any())
                        {
                            //Get Ticket by Ticket type with given angagedbyme rights
                            ticketDtoList.AddRange(Ticket.ToDto(ticketListWithEngagbyRight));
                        }
                    }
                    // The flag is set after both passes, so tickets found through department
                    // rights are marked as the user's tickets too.
                    if (ticketDtoList.Any())
                        foreach (var dto in ticketDtoList)
                            dto.IsMyTicket = true;

                }
            }
            return ticketDtoList;
        }

        /// <summary>
        /// Search Ticket by search dto criterias
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ticketTypeWithViewRight"></param>
        /// <returns></returns>
        private List<TicketDto> SearchTicketBySeachDto(SearchTicketRequest message, List<string> ticketTypeWithViewRight)
        {
            // Builds one HQL query from the string, numeric and date criteria. Each recognised
            // criterion appends a clause followed by the chosen AND/OR operation, and may append a
            // join fetch to baseQuery. The trailing operation is trimmed at the end, the clauses
            // are wrapped in parentheses and combined with the allowed ticket types. Unrecognised
            // criterion names add nothing.
            List<TicketDto> ticketDtoList = new List<TicketDto>();
            using (var PersistenceManager = new PersistenceManager())
            {
                using (var CdrPersistenceManager = PersistenceManager.CdrPersistenceManager())
                {
                    // Accumulates clauses, each ending in " <operation> ". The trailing operation
                    // is removed only just before the query is built.
                    var whereQuery = string.Empty;
                    // Named parameters generated while clauses are written. They are bound in one
                    // step at 379, so every clause must register its values here rather than set
                    // them on the query.
                    var queryParameters = new Dictionary<string, object>();

                    // Defaults to AND when no operation is given. Otherwise the value must parse
                    // to a defined Operation member, or GetOperationName throws and Handle reports
                    // the error.
                    string operation = string.IsNullOrEmpty(message.SearchDto.Operation) ? SearchDto.Enums.Operation.AND.ToString() : GetOperationName(message.SearchDto.Operation);

                    // Grows with "LEFT JOIN FETCH" parts for the handler, filter and third-party
                    // criteria; the WHERE part is appended last.
                    var baseQuery = "SELECT t FROM Dorneno.Kcs.Tickets.Entities.Ticket t ";
                    //NOSONAR - Having multiple statements are not feasible 
                    DatabaseType databaseType = CdrPersistenceManager.DatabaseType;

                    if (message.SearchDto.StringCriteriaList != null && message.SearchDto.StringCriteriaList.Count > 0)
                    {
                        foreach (var stringCriterias in message.SearchDto.StringCriteriaList)
                        {
                            // Names are compared upper-cased against the full DTO property path,
                            // so letter case in the request does not matter.
                            switch (stringCriterias.Name.ToUpperInvariant())
                            {
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.DESCRIPTION":
                                    {
                                        // The value is upper-cased and split on spaces, and each
                                        // word becomes its own condition joined with AND inside
                                        // one group. "broken printer" with Contains requires both
                                        // words. A CompareType of 0 falls back to Contains.
                                        var description = stringCriterias.Value.ToUpperInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                        whereQuery += " (";
                                        foreach (var currentdescription in description)
                                        {
                                            // Only SQLite wraps the column in UPPER. The search
                                            // terms are already upper-cased.
                                            whereQuery += (databaseType == DatabaseType.SQLLite ? "UPPER(t.Description) " : "t.Description ") + HqlQueryFunctions.GetOperatorWithParameter(Enum.GetName(typeof(StringCompareType), stringCriterias.CompareType == 0 ? StringCompareType.Contains : stringCriterias.CompareType), currentdescription, queryParameters) + " AND ";
                                        }
                                        // Trims the whitespace, then any trailing 'A', 'N' and 'D'
                                        // characters, and closes the group. For example, "( x AND
                                        // y AND " becomes "( x AND y" before ") <operation> " is
                                        // appended.
                                        whereQuery = whereQuery.TrimEnd(Array.Empty<char>()).TrimEnd("AND".ToArray()) + ") " + operation + " ";
                                        break;
                                    }
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.RESULT":
                                    {
                                        // Same word-by-word grouping as the description criterion,
                                        // applied to t.Result.
                                        var result = stringCriterias.Value.ToUpperInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                        whereQuery += " (";
                                        foreach (var currentresult in result)
                                        {
                                            whereQuery += (databaseType == DatabaseType.SQLLite ? "UPPER(t.Result) " : "t.Result ") + HqlQueryFunctions.GetOperatorWithParameter(Enum.GetName(typeof(StringCompareType), stringCriterias.CompareType == 0 ? StringCompareType.Contains : stringCriterias.CompareType), currentresult, queryParameters) + " AND ";
                                        }
                                        whereQuery = whereQuery.TrimEnd(Array.Empty<char>()).TrimEnd("AND".ToArray()) + ") " + operation + " ";
                                        break;
                                    }
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CUSTOMERNAME":
                                    {
                                        var customerName = stringCriterias.Value.ToUpperInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                        whereQuery += " (";
                                        foreach (var currentCustomerName in customerName)
                                        {
                                            // Unlike Description and Result, CustomerName is
                                            // wrapped in UPPER on every database type.
                                            whereQuery += "UPPER(t.CustomerName) " + HqlQueryFunctions.GetOperatorWithParameter(Enum.GetName(typeof(StringCompareType), stringCriterias.CompareType == 0 ? StringCompareType.Contains : stringCriterias.CompareType), currentCustomerName, queryParameters) + " AND ";
                                        }
                                        whereQuery = whereQuery.TrimEnd(Array.Empty<char>()).TrimEnd("AND".ToArray()) + ") " + operation + " ";
                                        break;
                                    }
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.TICKETTYPE":
                                    // Adds no clause; the value is stored on the message and used
                                    // at 366 to narrow the ticket types. A request whose only
                                    // criterion is the ticket type builds no WHERE part and
                                    // returns nothing.
                                    message.SourceLocation = stringCriterias.Value;
                                    break;
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.STATUS":
                                    if (!string.IsNullOrEmpty(stringCriterias.Value))
                                    {
                                        //58236 clorsed State comparison with single value
                                        if (stringCriterias.CompareType == StringCompareType.NotEqualsTo)
                                        {
                                            // NotEqualsTo compares against the whole value as one
                                            // parameter, without splitting.
                                            whereQuery = whereQuery + "t.State != " + HqlQueryFunctions.AddQueryParameter(queryParameters, stringCriterias.Value) + " " + operation + " ";
                                        }
                                        else
                                        {
                                            // Any other compare type treats the value as a
                                            // ';'-separated list matched with IN, so "a;b" gives
                                            // two allowed states.
                                            var statuses = stringCriterias.Value.Split(';');
                                            whereQuery = whereQuery + "t.State IN (" + HqlQueryFunctions.AddQueryParameter(queryParameters, statuses) + ") " + operation + " ";
                                        }
                                    }
                                    break;
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.PRIORITY":
                                    if (!string.IsNullOrEmpty(stringCriterias.Value))
                                    {
                                        var priorities = stringCriterias.Value.Split(';');
                                        // Priorities also use a ';'-separated IN list; an empty
                                        // value adds no clause.
                                        whereQuery = whereQuery + "t.Priority IN (" + HqlQueryFunctions.AddQueryParameter(queryParameters, priorities) + ") " + operation + " ";
                                    }
                                    break;
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CONTACTEMAIL":
                                    // Whitespace and trailing commas are removed first. A value
                                    // left empty by this adds no clause.
                                    stringCriterias.Value = stringCriterias.Value.Trim().TrimEnd(",".ToArray());
                                    if (!string.IsNullOrEmpty(stringCriterias.Value))
                                    {
                                        var emailParameter = HqlQueryFunctions.AddQueryParameter(queryParameters, stringCriterias.Value.ToUpperInvariant());
                                        // One upper-cased parameter is matched exactly against
                                        // both the contact and the representative contact address.
                                        whereQuery = whereQuery + "(UPPER(t.ContactEmail) = " + emailParameter + " OR UPPER(t.RepresentativeContactEmail) = " + emailParameter + ") " + operation + " ";
                                    }
                                    break;
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CONTACTPHONENUMBER":
                                    // The number is normalised by SearchParser after trimming,
                                    // then wrapped in '%' so LIKE matches it anywhere in either
                                    // phone column.
                                    stringCriterias.Value = SearchParser.ParseContactNumber(stringCriterias.Value.Trim().TrimEnd(",".ToArray()));
                                    if (!string.IsNullOrEmpty(stringCriterias.Value))
                                    {
                                        var phoneParameter = HqlQueryFunctions.AddQueryParameter(queryParameters, "%" + stringCriterias.Value + "%");
                                        whereQuery = whereQuery + "(t.ContactPhoneNumber LIKE " + phoneParameter + " OR t.RepresentativeContactPhoneNumber LIKE " + phoneParameter + ") " + operation + " ";
                                    }
                                    break;
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CONTACTMOBILENUMBER":
                                    stringCriterias.Value = SearchParser.ParseContactNumber(stringCriterias.Value.Trim().TrimEnd(",".ToArray()));
                                    if (!string.IsNullOrEmpty(stringCriterias.Value))
                                    {
                                        // Same normalisation and substring match as the phone
                                        // criterion, on the two mobile columns.
                                        var mobileParameter = HqlQueryFunctions.AddQueryParameter(queryParameters, "%" + stringCriterias.Value + "%");
                                        whereQuery = whereQuery + "(t.ContactMobileNumber LIKE " + mobileParameter + " OR t.RepresentativeContactMobileNumber LIKE " + mobileParameter + ") " + operation + " ";
                                    }
                                    break;
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.HANDLER":
                                    if (!string.IsNullOrEmpty(stringCriterias.Value))
                                    {
                                        var handlers = stringCriterias.Value.Split(';');
                                        // Adds the handler join, and the clause uses the literal
                                        // named parameter :IsActive. That parameter is bound at
                                        // 377 only when it appears in the final query text.
                                        baseQuery += "LEFT JOIN FETCH t.HandlerList th ";
                                        whereQuery = whereQuery + "th.HandlerId IN (" + HqlQueryFunctions.AddQueryParameter(queryParameters, handlers) + ") AND th.IsActive =:IsActive " + operation + " ";
                                    }
                                    break;
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.FILTER":
                                    if (!string.IsNullOrEmpty(stringCriterias.Value))
                                    {
                                        //DMS will supports extra filter as per OR condition only
                                        var filters = stringCriterias.Value.Split(';');
                                        // The guard lets several FILTER criteria share the single
                                        // tfd alias instead of adding the join again.
                                        if (!baseQuery.Contains("LEFT JOIN FETCH t.FieldDataList tfd"))
                                        {
                                            baseQuery += "LEFT JOIN FETCH t.FieldDataList tfd ";
                                        }

                                        // DisplayName carries the field ID. Each ';'-separated
                                        // value becomes an EqualsTo condition on tfd.Data, and the
                                        // conditions are joined with OR inside the field group.
                                        whereQuery = whereQuery + " (tfd.FieldId =" + HqlQueryFunctions.AddQueryParameter(queryParameters, stringCriterias.DisplayName) + " AND (";
                                        foreach (var filter in filters)
                                        {
                                            whereQuery = whereQuery + "tfd.Data " + HqlQueryFunctions.GetOperatorWithParameter(Enum.GetName(typeof(StringCompareType), StringCompareType.EqualsTo), filter, queryParameters) + " OR ";
                                        }
                                        // Same trimming as for AND, here removing the trailing "
                                        // OR" before closing both parentheses.
                                        whereQuery = whereQuery.TrimEnd(Array.Empty<char>()).TrimEnd("OR".ToArray()) + ")) " + operation + " ";
                                        break;
                                    }
                                    break;
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.THIRDPARTYNAME":
                                    baseQuery += "LEFT JOIN FETCH t.ThirdParties ttp ";
                                    //AssingedThirdParty Search
                                    var compareOperator = stringCriterias.CompareType != StringCompareType.None ? stringCriterias.CompareType.ToString() : StringCompareType.Contains.ToString();
                                    // The value is upper-cased to match UPPER(ttp.Name), which
                                    // gives a case-insensitive comparison on the assigned third
                                    // party's name.
                                    var searchQuery = HqlQueryFunctions.GetOperatorWithParameter(compareOperator, stringCriterias.Value?.ToUpperInvariant(), queryParameters);
                                    whereQuery += "UPPER(ttp.Name) " + searchQuery + " " + operation + " ";
                                    break;
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CREATEDBYID":
                                    if (!string.IsNullOrEmpty(stringCriterias.Value))
                                    {
                                        // Splits on commas, unlike the ';' used by the status,
                                        // priority, handler and filter lists.
                                        var createdByValue = stringCriterias.Value.Split(',');
                                        whereQuery = whereQuery + "t.CreatedBy" + " IN (" + HqlQueryFunctions.AddQueryParameter(queryParameters, createdByValue) + ")" + " " + operation + " ";
                                    }
                                    break;
                                default:
                                    break;
                            }

                        }
                    }

                    if (message.SearchDto.NumericCriteriaList != null && message.SearchDto.NumericCriteriaList.Count > 0)
                    {
                        foreach (var numericCriterias in message.SearchDto.NumericCriteriaList)
                        {
                            // NUMBER is the only numeric criterion used. Its value is appended to
                            // the query text as a literal instead of a named parameter.
                            if (numericCriterias.Name.ToUpperInvariant() == "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.NUMBER")
                            {
                                var criteria = HqlQueryFunctions.GetOperator(numericCriterias.CompareType.ToString());
                                whereQuery += "t.Number " + criteria + numericCriterias.Value + " " + operation + " ";
                            }
                        }
                    }

                    if (message.SearchDto.DateCriteriaList != null && message.SearchDto.DateCriteriaList.Count > 0)
                    {
                        foreach (var dateCriteria in message.SearchDto.DateCriteriaList)
                        {
                            switch (dateCriteria.Name.ToUpperInvariant())
                            {
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CREATEDDATE":
                                    {
                                        // The date operator comes from the date criterion itself.
                                        // The matching parameters are bound at 380 from the same
                                        // DateCriteriaList.
                                        var comparer = HqlQueryFunctions.GetOperatorWithDateCriteria(dateCriteria);
                                        whereQuery += "t.CreatedDate " + comparer + " " + operation + " ";
                                        break;
                                    }
                                case "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CLOSEDDATE":
                                    {
                                        var comparer = HqlQueryFunctions.GetOperatorWithDateCriteria(dateCriteria);
                                        whereQuery += "t.ClosedDate " + comparer + " " + operation + " ";
                                        break;
                                    }
                            }
                        }
                    }

                    // Without any clause no query runs and the list stays empty, so a search that
                    // names only unknown criteria or only the ticket type returns nothing.
                    if (!string.IsNullOrEmpty(whereQuery))
                    {
                        if (!string.IsNullOrEmpty(message.SourceLocation))
                        {
                            // Narrows the allowed ticket types using the ticket type value
                            // captured at 232.
                            ticketTypeWithViewRight = Common.GetTicketTypeIdList(message.SourceLocation, ticketTypeWithViewRight, HandlerSettings.TicketsConfigurationDto);
                        }

                        // An empty allowed-type list also skips the query, so a user without view
                        // rights gets no results.
                        if (ticketTypeWithViewRight != null && ticketTypeWithViewRight.Any())
                        {
                            // Removes the last operation. "t.Priority IN (...) OR " loses its
                            // whitespace and then its trailing 'O' and 'R' characters, leaving
                            // "t.Priority IN (...)".
                            whereQuery = whereQuery.TrimEnd(Array.Empty<char>()).TrimEnd(operation.ToArray());
                            baseQuery += "WHERE (" + whereQuery + ") AND t.TicketTypeId IN (:TicketTypIdList)";
                            IQuery queryTicketByTicketType = CdrPersistenceManager.Session.CreateQuery(baseQuery);
                            queryTicketByTicketType.SetParameterList("TicketTypIdList", ticketTypeWithViewRight);
                            // Checks the full query text, which already includes the WHERE part,
                            // so :IsActive is bound exactly when the handler clause was added.
                            if (baseQuery.Contains(":IsActive"))
                            {
                                queryTicketByTicketType.SetParameter("IsActive", true);
                            }
                            HqlQueryFunctions.SetQueryParameters(queryTicketByTicketType, queryParameters);
                            HqlQueryFunctions.SetParameterDate(queryTicketByTicketType, message.SearchDto.DateCriteriaList);
                            queryTicketByTicketType.SetTimeout(-1);
                            // Join fetches over handlers, field data or third parties repeat a
                            // ticket once per joined row, and Distinct keeps one.
                            ticketDtoList = Ticket.ToDto(queryTicketByTicketType.List<Ticket>().Distinct().ToList());
                        }
                    }
                }
            }
            return ticketDtoList;
        }

        /// <summary>
        /// Parses case-insensitively after trimming, so " and " yields "AND". IsDefined rejects a
        /// numeric string with no matching member, which TryParse alone would accept.
        /// </summary>
        private static string GetOperationName(string value)
        {
            SearchDto.Enums.Operation parsedOperation;
            if (!Enum.TryParse(value.Trim(), true, out parsedOperation) || !Enum.IsDefined(typeof(SearchDto.Enums.Operation), parsedOperation))
            {
                throw new ArgumentException("Unsupported search operation.", nameof(value));
            }
            return parsedOperation.ToString();
        }

        private async Task SendSearchTicketResponseMessage(List<TicketDto> ticketDtoList, Message message)
        {
            _logger.Debug("Sending SearchTicketResponse");
            // The correlation ID is read from the Rebus message context of the message being
            // handled, so this method works only while a message is being processed.
            var responseMessage = new SearchTicketResponse
            {
                Handler = GetType().FullName,
                TicketDtoList = ticketDtoList,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = message.SessionId,
                UserId = message.UserId
            }.InstantiateFrom(message);
            // Every response for a request goes to the ticket hub queue; a large result set
            // produces several of these messages.
            await AldevikBus.Send(_bus, HubQueueName.TICKET, responseMessage);
        }

        private async Task SendSearchStartedNotification()
        {
            _logger.Debug("SendSearchStartedNotification");
            // Lists this handler's namespace as active for the duration of the search.
            SearchStatusDto searchStatusDto = new SearchStatusDto
            {
                ActiveHandlers = new List<string> { GetType().Namespace }
            };
            await UpdateSearchStatus(searchStatusDto);
        }

        private async Task SendSearchCompletedNotification()
        {
            _logger.Debug("SendSearchCompletedNotification");
            // An empty ActiveHandlers list is the completion signal. It is also sent after a
            // failure, from the catch block in Handle.
            SearchStatusDto searchStatusDto = new SearchStatusDto
            {
                ActiveHandlers = new List<string>()
            };
            await UpdateSearchStatus(searchStatusDto);
        }

        private async Task UpdateSearchStatus(SearchStatusDto searchStatusDto)
        {
            // Status updates carry the same correlation ID as the responses, so both can be
            // matched to one request.
            await AldevikBus.Send(_bus, HubQueueName.TICKET, new SearchStatusUpdated
            {
                SearchStatus = searchStatusDto,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId]
            });
        }
    }
}
