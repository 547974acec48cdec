/*
 * Exposes SignalR hub methods that browser clients call to start searches, task operations,
 * session handling and appointment lookups. Each method builds or receives a request message,
 * stamps it with SessionId and UICulture read from the connection's query string, and hands it
 * with the caller's connection id to RebusWeb.SendMessageFromHub, so nothing is returned to the
 * caller directly. Some methods also forward a client-supplied messageId through a three-argument
 * overload. The connect, reconnect and disconnect overrides keep HubHelper's record of connection
 * ids per SessionId in step with the connection's lifetime.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Sessions.Messages;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Tasks.Web;
using log4net;
using Microsoft.AspNet.SignalR;
using Newtonsoft.Json;
using System;
using System.Web;

/// <summary>
/// Hub whose public methods are invocable from clients; none returns data, every result path goes
/// through the message bus helper.
/// </summary>
public class KcsHub : Hub
{
    /// <summary>
    /// Assigned once in the constructor and used only for debug tracing of which hub method ran.
    /// </summary>
    private ILog _logger = null;
    public KcsHub()
    {
        _logger = LogManager.GetLogger(typeof(KcsHub));
    }

    /// <summary>
    /// The query and role come from the caller, while session and culture come from the connection,
    /// so a client cannot pick a different session per call. The request is disposed as soon as
    /// SendMessageFromHub returns, so the send must be done with the object by then.
    /// </summary>
    public void Search(string query, string messageId, string roleId)
    {
        _logger.Debug("search method called");
        // QueryString here is the query string of the SignalR connection request, so these values
        // stay fixed for the life of the connection.
        using (FullTextSearchTaskRequest request = new FullTextSearchTaskRequest() { Query = query, SessionId = base.Context.QueryString["SessionId"], 
            UICulture = base.Context.QueryString["UICulture"], RoleId = roleId })
        {
            // The messageId is forwarded unchanged next to the connection id.
            RebusWeb.SendMessageFromHub(Context.ConnectionId, messageId, request);
        }
    }

    /// <summary>
    /// Same flow as Search, but the structured SearchDto is sent instead of a free-text query.
    /// </summary>
    public void AdvancedSearch(SearchDto searchDto, string messageId, string roleId)
    {
        _logger.Debug("advance search method called");
        using (SearchTaskRequest request = new SearchTaskRequest() { SearchDto = searchDto, SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"], RoleId = roleId })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, messageId, request);
        }
    }

    /// <summary>
    /// Takes the request as a raw JSON string and sends nothing when the string is null or empty.
    /// </summary>
    public void DeleteTask(string deleteTaskRequest)
    {
        _logger.Debug("delete task method called");
        if (string.IsNullOrEmpty(deleteTaskRequest))
        {
            return;
        }
        // With TypeNameHandling.None any "$type" entry in the JSON is not used to choose the
        // created type, so the result is always a DeleteTaskRequest.
        JsonSerializerSettings settings = new JsonSerializerSettings();
        settings.TypeNameHandling = TypeNameHandling.None;
        using (DeleteTaskRequest request = JsonConvert.DeserializeObject<DeleteTaskRequest>(deleteTaskRequest, settings))
        {
            // Set after deserialization, so any SessionId or UICulture present in the JSON is
            // overwritten by the connection's values.
            request.SessionId = base.Context.QueryString["SessionId"];
            request.UICulture = base.Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    public void FetchAppointmentRelatedProduct()
    {
    }

    /// <summary>
    /// The client's TaskDto is sent as PartialDto together with the role.
    /// </summary>
    public void FetchDetail(Dorneno.Kcs.Tasks.Dtos.TaskDto taskDto, string roleId)
    {
        _logger.Debug("fetch detail method called");
        using (FetchDetailRequest request = new FetchDetailRequest() { PartialDto = taskDto, SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"], RoleId = roleId })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    /// <summary>
    /// Sends the whole list of task ids in one CheckTaskDueRequest; no role is attached.
    /// </summary>
    public void SendReminder(List<string> taskIdList)
    {
        _logger.Debug("send reminder method called");
        using (CheckTaskDueRequest request = new CheckTaskDueRequest() { TaskIdList = taskIdList, SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"] })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    /// <summary>
    /// The client supplies the full request object; a null argument ends the call with nothing
    /// sent.
    /// </summary>
    public void MakeAppointmentExternal(MakeAppointmentExternalRequest request)
    {
        _logger.Debug("make external appointment method called");
        if (request == null)
        {
            return;
        }
        request.SessionId = base.Context.QueryString["SessionId"];
        request.UICulture = base.Context.QueryString["UICulture"];
        // Adds the remote address taken from the server environment, replacing whatever the client
        // put in IpAddress.
        request.IpAddress = GetIpAddress();
        RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
    }

    /// <summary>
    /// Takes no arguments; the request carries only session and culture.
    /// </summary>
    public void FetchLocationsRelatedToAppointment()
    {
        using (FetchAppointmentRelatedLocationRequest request = new FetchAppointmentRelatedLocationRequest() { SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"] })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    public void FetchLocationsWiseProducts(string selectedLocationPublicId)
    {
        using (FetchAppointmentRelatedServicesRequest request = new FetchAppointmentRelatedServicesRequest() { SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"] })
        {
            // Assigned after the initializer but before sending, so it is present in the sent
            // message.
            request.SelectedLocationPublicId = selectedLocationPublicId;
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }
   
    /// <summary>
    /// Same pattern as DeleteTask: empty input is ignored, the JSON is read as a fixed type, then
    /// session fields are overwritten.
    /// </summary>
    public void FetchProductWiseDateAndTimes(string fetchAvailableDateOrTimeRequest)
    {
        if (string.IsNullOrEmpty(fetchAvailableDateOrTimeRequest))
        {
            return;
        }
        JsonSerializerSettings settings = new JsonSerializerSettings();
        settings.TypeNameHandling = TypeNameHandling.None;
        using (FetchAvailableDateOrTimeRequest request = JsonConvert.DeserializeObject<FetchAvailableDateOrTimeRequest>(fetchAvailableDateOrTimeRequest, settings))
        {
            request.SessionId = base.Context.QueryString["SessionId"];
            request.UICulture = base.Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    public void GetRecentActivities(string query, string messageId, string roleId)
    {
        _logger.Debug("get recent activity method called");
        using (GetRecentActivities request = new GetRecentActivities() { SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"], Query = query, RoleId = roleId})
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, messageId, request);
        }
    }

    /// <summary>
    /// The userId comes from the caller rather than from the session, and is sent alongside the
    /// connection's session id.
    /// </summary>
    public void GetPendingItemsCount(string userId, string messageId, string roleId)
    {
        _logger.Debug("pending item count method called");
        using (FetchPendingTaskCountRequest request = new FetchPendingTaskCountRequest() { UserId = userId, SessionId = base.Context.QueryString["SessionId"], 
            UICulture = base.Context.QueryString["UICulture"], RoleId = roleId })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, messageId, request);
        }
    }
    protected string GetIpAddress()
    {
        object ipAddress;
        Context.Request.Environment.TryGetValue("server.RemoteIpAddress", out ipAddress);
        if (ipAddress != null)
        {
            return (string)ipAddress;
        }
        return "localhost";
    }

    /// <summary>
    /// Both bounds are nullable and passed through unchanged, so an open-ended range reaches the
    /// handler as null.
    /// </summary>
    public void GetTaskReminders(DateTime? fromReminderDate, DateTime? toReminderDate)
    {
        _logger.Debug("get task reminders method called");
        using (GetTaskRemindersRequest request = new GetTaskRemindersRequest() { SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"],
            FromReminderDate = fromReminderDate, ToReminderDate = toReminderDate })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    public void GetAllMeetingRooms(DateTime startDate, DateTime endDate)
    {
        _logger.Debug("get all meeting rooms method called");
        // IsAvailabilityRequired is always true for calls made through this hub.
        using (GetAllMeetingRoomsRequest request = new GetAllMeetingRoomsRequest() { StartDate = startDate, EndDate = endDate, IsAvailabilityRequired = true, 
            SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"] })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    /// <summary>
    /// Asks for the limit tied to one handler id from the given start time.
    /// </summary>
    public void GetCBNLimit(string handlerId, DateTime startTime)
    {
        _logger.Debug("Get callback note limit ");
        using (var taskToHandlerLimit = new GetCBNLimitRequest() { HandlerId = handlerId, StartTime = startTime, SessionId = base.Context.QueryString["SessionId"],
            UICulture = base.Context.QueryString["UICulture"] })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, taskToHandlerLimit);
        }
    }

    public void LockUnlockTask(Dorneno.Kcs.Tasks.Dtos.TaskDto taskDto)
    {
        using (LockUnlockTaskRequest request = new LockUnlockTaskRequest() { TaskDto = taskDto, SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"] })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    public void LookingOnTask(Dorneno.Kcs.Tasks.Dtos.TaskDto taskDto)
    {
        using (LookingOnTaskRequest request = new LookingOnTaskRequest() { TaskDto = taskDto, SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"] })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    /// <summary>
    /// Both arguments are JSON strings deserialized through JConvert before any message is built.
    /// </summary>
    public void SearchRelatedRequest(string mainItem, string subItemList, string messageId, string roleId)
    {
        _logger.Debug("search related method called");
        var mainItemObj = JConvert.Deserialize<SearchRelatedObject>(mainItem);
        var subItemObjList = JConvert.Deserialize<List<SearchRelatedObject>>(subItemList);
        // First message: the main item on its own.
        using (SearchRelatedTaskToEntity request = new SearchRelatedTaskToEntity() { SearchRelatedObject = mainItemObj,SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"] , RoleId =  roleId})
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, messageId, request);
        }
        // Second message: the sub-item list together with the main item. The two messages go out
        // in this order and share the same messageId.
        using (SearchRelatedTaskToNative request = new SearchRelatedTaskToNative() { SearchRelatedObjectList = subItemObjList, MainItem = mainItemObj, SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"] , RoleId = roleId })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, messageId, request);
        }
    }

    public void FetchStatistic(string roleId)
    {
        _logger.Debug("Fetch statistic method called");
        using (FetchStatisticRequest request = new FetchStatisticRequest() { SessionId = base.Context.QueryString["SessionId"], UICulture = base.Context.QueryString["UICulture"],
            RoleId = roleId })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    /// <summary>
    /// Only the six listed fields are copied from the caller's object into a new request; anything
    /// else it carries is dropped, and session fields come from the connection instead.
    /// </summary>
    public void UpdateJccAppointmentRelation(SaveExternalAppointmentRequest request)
    {
        _logger.Debug("Update JCC appointment relation method called");
        using (var jccAppointmentRelation = new SaveExternalAppointmentRequest()
        {
            SessionId = base.Context.QueryString["SessionId"],
            UICulture = base.Context.QueryString["UICulture"],
            PersonId = request.PersonId,
            AppointmentId = request.AppointmentId,
            ReferenceId = request.ReferenceId,
            ObjectSource = request.ObjectSource,
            UserId = request.UserId,
            OperationMode = request.OperationMode
        })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId,jccAppointmentRelation);
        }
    }

    /// <summary>
    /// Asks whether the connection's session has a pending session; no other input is needed.
    /// </summary>
    public void HasPendingSession()
    {
        using (CheckIfAnyPendingSessionForUserRequest request = new CheckIfAnyPendingSessionForUserRequest()
        {
            SessionId = base.Context.QueryString["SessionId"],
            UICulture = base.Context.QueryString["UICulture"]
        })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    /// <summary>
    /// Unlike AdvancedSearch, no role is sent with this search.
    /// </summary>
    public void SearchSession(SearchDto serachDto,string messageId)
    {
        using (SearchSessionRequest request = new SearchSessionRequest()
        {
            SearchDto = serachDto,
            SessionId = base.Context.QueryString["SessionId"],
            UICulture = base.Context.QueryString["UICulture"]
        })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, messageId, request);
        }
    }

    /// <summary>
    /// sessionIdentifier names the session to act on; SessionId remains the caller's own session
    /// from the query string.
    /// </summary>
    public void HandleSession(string sessionIdentifier)
    {
        using (var handleSessionRequest = new HandleSessionRequest() {
            SessionIdentifier = sessionIdentifier,
            SessionId = base.Context.QueryString["SessionId"],
            UICulture = base.Context.QueryString["UICulture"] })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, handleSessionRequest);
        }
    }

    /// <summary>
    /// The boolean is sent as SessionStatus together with the identifier of the target session.
    /// </summary>
    public void LockOrUnlockSession(string sessionIdentifier,bool sessionStatus)
    {
        using (var handleSessionRequest = new LockOrUnlockSessionRequest()
        {
            SessionIdentifier = sessionIdentifier,
            SessionId = base.Context.QueryString["SessionId"],
            UICulture = base.Context.QueryString["UICulture"],
            SessionStatus = sessionStatus
        })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, handleSessionRequest);
        }
    }

    public void GetPendingSessionCount(string userId, string messageId)
    {
        using (FetchPendingSessionCountRequest request = new FetchPendingSessionCountRequest()
        {
            UserId = userId,
            SessionId = base.Context.QueryString["SessionId"]
            ,UICulture = base.Context.QueryString["UICulture"]
        })
        {
            RebusWeb.SendMessageFromHub(Context.ConnectionId, messageId, request);
        }
    }

    /// <summary>
    /// Registers the connection id under the session id from the query string, then returns the
    /// base task.
    /// </summary>
    public override Task OnConnected()
    {
        _logger.Debug("on Connected event fired");
        string sessionIdentifier = base.Context.QueryString["SessionId"];
        HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionIdentifier);
        return base.OnConnected();
    }

    /// <summary>
    /// Repeats the registration from OnConnected for the connection that came back.
    /// </summary>
    public override Task OnReconnected()
    {
        _logger.Debug("on Reconnected event fired");
        string sessionIdentifier = base.Context.QueryString["SessionId"];
        HubHelper.AddConnection<KcsHub>(Context.ConnectionId, sessionIdentifier);
        return base.OnReconnected();

    }

    /// <summary>
    /// Removes this connection id from its session entry, then calls RemoveConnectionToDictionary
    /// before the base handler runs; both calls happen whether or not the client stopped on
    /// purpose.
    /// </summary>
    public override Task OnDisconnected(bool stopCalled)
    {
        _logger.Debug("on Disconnected event fired");
        string sessionIdentifier = base.Context.QueryString["SessionId"];
        HubHelper.RemoveConnection<KcsHub>(Context.ConnectionId, sessionIdentifier);
        HubHelper.RemoveConnectionToDictionary<KcsHub>();
        return base.OnDisconnected(stopCalled);
    }

    public void Ping()
    {
    }

    /// <summary>
    /// Sends a request with no parameters beyond session and culture.
    /// </summary>
    public void FetchRelatedProducts()
    {
        using (FetchSmartCJMServiceRequest request = new FetchSmartCJMServiceRequest())
        {
            request.SessionId = base.Context.QueryString["SessionId"];
            request.UICulture = base.Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    /// <summary>
    /// Widens the request to the whole calendar day of from. For example, a from of 14:30 becomes
    /// midnight of that day and To becomes midnight of the next day, so the time part of from is
    /// ignored. amount is passed through unchanged.
    /// </summary>
    public void FetchAppointmentAvailableSlots(string serviceId, string locationId, DateTime from, int amount)
    {
        var fromDate = from.Date;
        var toDate = fromDate.AddDays(1);
        using (FetchSmartCJMAvailabilityRequest request = new FetchSmartCJMAvailabilityRequest() 
        { 
            ServiceId = serviceId, 
            LocationId = locationId,
            Amount = amount,
            From = fromDate,
            To = toDate
        })
        {
            request.SessionId = base.Context.QueryString["SessionId"];
            request.UICulture = base.Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    /// <summary>
    /// The client builds the request; a null argument ends the call with nothing sent. Only
    /// SessionId is overwritten here, so the UICulture the client supplied is kept.
    /// </summary>
    public void BookAppointment(BookSmartCJMAppointmentRequest request)
    {
        if (request == null)
        {
            return;
        }
        request.SessionId = base.Context.QueryString["SessionId"];
        RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
    }

    /// <summary>
    /// The uid names the appointment whose detail is fetched.
    /// </summary>
    public void FetchAppointmentDetail(string uid)
    {
        using (FetchSmartCJMAppointmentDetailRequest request = new FetchSmartCJMAppointmentDetailRequest())
        {
            request.SessionId = base.Context.QueryString["SessionId"];
            request.UICulture = base.Context.QueryString["UICulture"];
            request.Uid = uid;
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }

    /// <summary>
    /// Sends the uid as a delete request; there is no null or empty check on uid before sending.
    /// </summary>
    public void DeleteAppointment(string uid)
    {
        using (DeleteSmartCJMAppointmentRequest request = new DeleteSmartCJMAppointmentRequest() { Uid = uid })
        {
            request.SessionId = base.Context.QueryString["SessionId"];
            request.UICulture = base.Context.QueryString["UICulture"];
            RebusWeb.SendMessageFromHub(Context.ConnectionId, request);
        }
    }
}
