/*
 * Exposes ticket operations to SignalR clients. Each operation method builds a request message and
 * copies SessionId, and in most methods UICulture, from the connection's query string. It passes
 * the message with the caller's connection id, and sometimes a client-supplied messageId, to
 * RebusWeb.SendMessageFromHub inside a using block that disposes the message after the send. No
 * hub method returns data to the caller directly. Free-text searches become a SearchDto through
 * ParseFullTextQuery, and the connection lifecycle overrides keep HubHelper's
 * connection-to-session registration in step with SignalR.
 */
using log4net;
using Microsoft.AspNet.SignalR;
using System;
using System.Collections.Generic;
using System.Globalization;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Tickets.Messages;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Core.Global;

public class TicketsHub : Hub
{
    /// <summary>
    /// Set per instance in the constructor; SignalR creates a hub instance for each call, so the
    /// constructor runs on every invocation.
    /// </summary>
    private ILog _logger;

    public TicketsHub()
    {     
        _logger = LogManager.GetLogger(typeof(TicketsHub));
    }

    /// <summary>
    /// Uses the send overload without a messageId, as FetchDetail, LinkEntityToTicket, SendReminder
    /// and the later ticket-action methods also do.
    /// </summary>
    public void GetFilterConfiguration()
    {
        _logger.Debug("GetFilterConfiguration called");

        var request = new GetTicketFilterRequest();
        // SessionId and UICulture come from the query string the client supplied when it
        // connected, not from method arguments.
        request.SessionId = Context.QueryString["SessionId"];
        request.UICulture = Context.QueryString["UICulture"];

        // The using block disposes the request as soon as SendMessageFromHub returns; the same
        // pattern recurs in every sending method below.
        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, message);
        }
    }

    public void FetchDetail(string ticketId)
    {
        _logger.Debug("FetchDetail method called with ticketId '" + ticketId + "'");

        var request = new FetchTicketDetailRequest();
        request.SessionId = Context.QueryString["SessionId"];
        request.UICulture = Context.QueryString["UICulture"];
        request.TicketId = ticketId;

        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, message);
        }
    }

    /// <summary>
    /// The free-text query is turned into a SearchDto, and a null or empty query leaves SearchDto
    /// null. The messageId is handed to SendMessageFromHub alongside the connection id.
    /// </summary>
    public void Search(string query, string messageId, bool isAllSourceRequest, string sourceLocation)
    {
        _logger.Debug("search method called");

        var request = new SearchTicketRequest
        {
            SearchDto = ParseFullTextQuery(query)
        };
        request.SessionId = Context.QueryString["SessionId"];
        request.UICulture = Context.QueryString["UICulture"];
        request.IsAllSourceRequest = isAllSourceRequest;
        request.SourceLocation = sourceLocation;
        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, messageId, message);
        }
    }

    /// <summary>
    /// Takes a SearchDto already built by the client instead of parsing text; IsAllSourceRequest is
    /// not assigned here.
    /// </summary>
    public void AdvancedSearch(SearchDto searchDto, string messageId, string sourceLocation)
    {
        _logger.Debug("advance search method called");

        var request = new SearchTicketRequest
        {
            SearchDto = searchDto
        };
        request.SessionId = Context.QueryString["SessionId"];
        request.UICulture = Context.QueryString["UICulture"];
        request.SourceLocation = sourceLocation;
        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, messageId, message);
        }
    }

    /// <summary>
    /// Expects mainItem as a JSON SearchRelatedObject and subItemList as a JSON array of them, both
    /// deserialized with JConvert. Two messages go out under the same messageId: first one carrying
    /// the user and main item only, then one carrying the main item together with the sub-item
    /// list.
    /// </summary>
    public void SearchRelatedRequest(string userId, string mainItem, string subItemList, string messageId)
    {
        _logger.Debug("search related method called");

        var mainItemString = JConvert.Deserialize<SearchRelatedObject>(mainItem);
        var subItemListString = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);
        var requestToEntity = new SearchRelatedTicketToEntity();
        requestToEntity.SessionId = Context.QueryString["SessionId"];
        requestToEntity.UICulture = Context.QueryString["UICulture"];
        requestToEntity.UserId = userId;
        requestToEntity.SearchRelatedObject = mainItemString;

        using (var message = requestToEntity)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, messageId, message);
        }

        var requestToNative = new SearchRelatedTicketToNative();
        requestToNative.SessionId = Context.QueryString["SessionId"];
        requestToNative.UICulture = Context.QueryString["UICulture"];
        requestToNative.UserId = userId;
        requestToNative.SearchRelatedObjectList = subItemListString;
        requestToNative.MainItem = mainItemString;

        using (var message = requestToNative)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, messageId, message);
        }
    }

    /// <summary>
    /// Builds an OR-combined SearchDto from one text query. A date match adds a CREATEDDATE
    /// equality criterion on its own. After that, exactly one of these applies, checked in order:
    /// mobile number, phone number, email address, plain number, otherwise free text. For
    /// "printer", if no check matches, the result holds three Contains criteria with Value
    /// "printer" on RESULT, DESCRIPTION and CUSTOMERNAME.
    /// </summary>
    private static SearchDto ParseFullTextQuery(string fullTextQuery)
    {
        if (string.IsNullOrEmpty(fullTextQuery))
        {
            return null;
        }

        var searchDto = new SearchDto();
        searchDto.Operation = "OR";

        //check date
        DateTime fullTextQueryDateTime;
        // The date check sits outside the if/else chain below, so a query read as a date can also
        // gain a contact, number or text criterion.
        if (StringFunctions.IsDate(fullTextQuery, out fullTextQueryDateTime))
        {
            searchDto.DateCriteriaList = new List<DateCriteriaDto>();
            var dateCriteriaDto = new DateCriteriaDto
            {
                CompareType = DateCompareType.Equal,
                Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CREATEDDATE",
                Value = fullTextQueryDateTime
            };
            searchDto.DateCriteriaList.Add(dateCriteriaDto);
        }
        string contactNumberCriteriaText;
        // Mobile is tested before phone, so text matching both yields only a CONTACTMOBILENUMBER
        // criterion; the matched fragment is passed through ParseContactNumber before use.
        if (SearchParser.ContainsMobileNumber(fullTextQuery, out contactNumberCriteriaText))
        {
            var contactNumberCriteriaDto = new StringCriteriaDto
            {
                CompareType = StringCompareType.Contains,
                Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CONTACTMOBILENUMBER",
                Value = SearchParser.ParseContactNumber(contactNumberCriteriaText)
            };
            searchDto.StringCriteriaList.Add(contactNumberCriteriaDto);
        }
        else
        {
            if (SearchParser.ContainsPhoneNumber(fullTextQuery, out contactNumberCriteriaText))
            {
                var contactNumberCriteriaDto = new StringCriteriaDto
                {
                    CompareType = StringCompareType.Contains,
                    Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CONTACTPHONENUMBER",
                    Value = SearchParser.ParseContactNumber(contactNumberCriteriaText)
                };
                searchDto.StringCriteriaList.Add(contactNumberCriteriaDto);
            }
            else
            {

                string contactEmailCriteriaText;
                // The email fragment found by the parser is used as the value directly, without
                // ParseContactNumber.
                if (SearchParser.ContainsEmailAddress(fullTextQuery, out contactEmailCriteriaText))
                {
                    var contactEmailCriteriaDto = new StringCriteriaDto
                    {
                        CompareType = StringCompareType.Contains,
                        Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CONTACTEMAIL",
                        Value = contactEmailCriteriaText
                    };
                    searchDto.StringCriteriaList.Add(contactEmailCriteriaDto);
                }
                else
                {
                    // Reached only when no mobile, phone or email pattern matched.
                    if (StringFunctions.IsNumber(fullTextQuery))
                    {
                        if (searchDto.NumericCriteriaList == null)
                        {
                            searchDto.NumericCriteriaList = new List<NumericCriteriaDto>();
                        }


                        // Parsed with the invariant culture, so "1234.5" reads as 1234.5 whatever
                        // the server culture, and the ticket NUMBER must equal it.
                        var numericCriteria = new NumericCriteriaDto
                        {
                            Value = double.Parse(fullTextQuery, CultureInfo.InvariantCulture),
                            Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.NUMBER",
                            CompareType = NumericCompareType.EqualsTo
                        };
                        searchDto.NumericCriteriaList.Add(numericCriteria);
                    }
                    else
                    {
                        // A fresh list replaces any existing one before the three free-text
                        // criteria are added.
                        searchDto.StringCriteriaList = new List<StringCriteriaDto>();
                        var stringCriteriaDto = new StringCriteriaDto
                        {
                            CompareType = StringCompareType.Contains,
                            Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.RESULT",
                            Value = fullTextQuery
                        };
                        searchDto.StringCriteriaList.Add(stringCriteriaDto);
                        stringCriteriaDto = new StringCriteriaDto
                        {
                            CompareType = StringCompareType.Contains,
                            Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.DESCRIPTION",
                            Value = fullTextQuery
                        };
                        searchDto.StringCriteriaList.Add(stringCriteriaDto);
                        stringCriteriaDto = new StringCriteriaDto
                        {
                            CompareType = StringCompareType.Contains,
                            Name = "DORNENO.KCS.TICKETS.DTOS.TICKETDTO.CUSTOMERNAME",
                            Value = fullTextQuery
                        };
                        searchDto.StringCriteriaList.Add(stringCriteriaDto);

                    }
                }
            }
        }
        return searchDto;
    }

    /// <summary>
    /// Asks for the pending-ticket count, forwarding the client's messageId with the request.
    /// </summary>
    public void GetPendingItemsCount(string messageId)
    {
        _logger.Debug("Get pending ticket count method");

        var request = new FetchPendingTicketCountRequest();
        request.SessionId = Context.QueryString["SessionId"];
        request.UICulture = Context.QueryString["UICulture"];

        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, messageId, message);
        }
    }

    /// <summary>
    /// ticket.ObjectId is read for the log line, so a null ticket throws before any message is
    /// sent.
    /// </summary>
    public void LinkEntityToTicket(SearchRelatedObject ticket, List<SearchRelatedObject> entityList)
    {
        _logger.Debug("LinkEntityToTicket method called with ticketId '" + ticket.ObjectId + "'");

        var request = new LinkEntityRequest();
        request.SessionId = Context.QueryString["SessionId"];
        request.UICulture = Context.QueryString["UICulture"];
        request.SourceObject = ticket;
        request.DestinationObjects = entityList;

        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, message);
        }
    }

    /// <summary>
    /// All given ticket ids travel in one request together with the supplied user id.
    /// </summary>
    public void SendReminder(List<string> ticketIdList, string userId)
    {
        _logger.Debug("send reminder method called");

        var request = new SendTicketReminderRequest
        {
            TicketIdList = ticketIdList,
        };
        request.SessionId = Context.QueryString["SessionId"];
        request.UICulture = Context.QueryString["UICulture"];
        request.UserId = userId;
        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, message);
        }
    }

    public void DeleteTicket(string ticketId)
    {
        _logger.Debug("delete ticket method called");
        // A null or empty id returns at once and sends nothing.
        if (string.IsNullOrEmpty(ticketId))
        {
            return;
        }

        var request = new DeleteTicketRequest()
        {
            TicketId = ticketId
        };
        using (var message = request)
        {
            // The session fields are set on the message inside the using block; it is the same
            // object as request.
            message.SessionId = Context.QueryString["SessionId"];
            message.UICulture = Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, message);
        }
    }

    /// <summary>
    /// Builds the same shape as LinkEntityToTicket, a source ticket plus destination objects, but
    /// as an UnlinkRelatedEntityRequest and without a log line.
    /// </summary>
    public void UnlinkRelatedEntity(SearchRelatedObject ticket, List<SearchRelatedObject> entityList)
    {

        var request = new UnlinkRelatedEntityRequest();
        request.SessionId = Context.QueryString["SessionId"];
        request.UICulture = Context.QueryString["UICulture"];
        request.DestinationObjects = entityList;
        request.SourceObject = ticket;

        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, message);
        }
    }

    public void FetchStatistic(string roleId)
    {
        _logger.Debug("Fetch statistic method called");

        var request = new FetchStatisticRequest();
        request.SessionId = Context.QueryString["SessionId"];
        request.UICulture = Context.QueryString["UICulture"];
        request.RoleId = roleId;
        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, message);
        }
    }

    public void AssignTicket(TicketHistoryDto assignHistory, List<TicketHandlerDto> handlerList)
    {
        _logger.Debug("advance search method called");

        var request = new AssignTicketRequest
        {
            HandlerList = handlerList,
            AssignHistory = assignHistory
        };
        // Only SessionId is copied from the query string here and in the next two history
        // requests; UICulture is not assigned.
        request.SessionId = Context.QueryString["SessionId"];
        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, message);
        }
    }

    public void AttemptTicket(TicketHistoryDto attemptHistory)
    {
        _logger.Debug("advance search method called");

        var request = new AttemptTicketRequest
        {
            AttemptHistory = attemptHistory
        };
        request.SessionId = Context.QueryString["SessionId"];
        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, message);
        }
    }

    public void HandleTicket(TicketHistoryDto handleHistory)
    {
        _logger.Debug("advance search method called");

        var request = new HandleTicketRequest
        {
            HandleHistory = handleHistory
        };
        request.SessionId = Context.QueryString["SessionId"];
        using (var message = request)
        {
            RebusWeb.SendMessageFromHub<TicketsHub>(Context.ConnectionId, message);
        }
    }

    /// <summary>
    /// Registers the connection id under the client's session id with HubHelper before the base
    /// handler runs.
    /// </summary>
    public override System.Threading.Tasks.Task OnConnected()
    {
        _logger.Debug("on Connected event fired");
        string sessionId = Context.QueryString["SessionId"];
        HubHelper.AddConnection<TicketsHub>(Context.ConnectionId, sessionId);
        return base.OnConnected();
    }

    public override System.Threading.Tasks.Task OnReconnected()
    {
        _logger.Debug("on Reconnected event fired");
        string sessionId = Context.QueryString["SessionId"];
        // A reconnect registers the same connection and session pair again through AddConnection.
        HubHelper.AddConnection<TicketsHub>(Context.ConnectionId, sessionId);

        return base.OnReconnected();
    }

    public override System.Threading.Tasks.Task OnDisconnected(bool stopCalled)
    {
        _logger.Debug("on Disconnected event fired");
        string sessionId = Context.QueryString["SessionId"];
        // Removes this connection from its session's registration, then calls
        // RemoveConnectionToDictionary for the hub type.
        HubHelper.RemoveConnection<TicketsHub>(Context.ConnectionId, sessionId);
        HubHelper.RemoveConnectionToDictionary<TicketsHub>();
        return base.OnDisconnected(stopCalled);
    }

    /// <summary>
    /// Empty method clients can invoke; it sends no message.
    /// </summary>
    public void Ping() { }
}
