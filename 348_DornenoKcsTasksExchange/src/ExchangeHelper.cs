using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Task = Microsoft.Exchange.WebServices.Data.Task;

namespace Dorneno.Kcs.Tasks.Exchange
{
    /// <summary>
    /// Class is used to interact with exchange service.
    /// </summary>
    internal class ExchangeHelper
    {
        #region Private variables
        /// <summary>
        /// Static, yet assigned in every constructor call, so each new helper replaces the logger
        /// that all instances share.
        /// </summary>
        private static ILog _logger;

        /// <summary>
        /// Length in minutes of one merged free/busy slot. It is used both in the request options
        /// and when turning slot indexes back into times, so the two always agree.
        /// </summary>
        private const int TIME_INTERVAL = 10;
        #endregion

        #region Public variables

        /// <summary>
        /// Specify for exchange server service
        /// </summary>
        public IExchangeService ExchangeService;

        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeHelper"/> class.
        /// </summary>
        /// <exception cref="System.UriFormatException">Exception is generated when URL is incorrect</exception>
        public ExchangeHelper()
        {
            // The settings getters throw BusinessException when the configuration cannot be read,
            // and Server also throws when it is empty, so construction can fail before any request
            // is made.
            var networkCredential = new NetworkCredential(HandlerSettings.LogOnName, HandlerSettings.Password, HandlerSettings.Domain);

            var uri = new Uri(HandlerSettings.Server);

            // This overload fixes the service version inside KcsExchangeService. Only
            // GetAllMeetingRooms picks an explicit version, and it does so only when
            // ExchangeService is null.
            ExchangeService = new KcsExchangeService(networkCredential, uri, HandlerSettings.IgnoreSslErrors);

            _logger = LogManager.GetLogger(typeof(ExchangeHelper));
        }

        /// <summary>
        /// Get the list of tasks from exchange(using EWS exchange API). Assigned tasks are fetched based on the user's Id.
        /// </summary>
        public List<TaskDto> GetTaskList(string logOnName, string userId, string sessionTokenId)
        {
            // Never null. When anything fails the caller gets an empty list, because the exception
            // is only logged.
            List<TaskDto> taskList = new List<TaskDto>();

            try
            {
                var employeeIdentification = new BaseDto { Id = userId };

                // Returns null when a setting, the user id or the resolved email address is
                // missing, or when the mailbox has no matching tasks.
                IList<Task> tasks = ConnectToExchangeServer(employeeIdentification, sessionTokenId);

                if (tasks != null && tasks.Any())
                {
                    _logger.Debug("Total No. of Task from exchange : " + tasks.Count().ToString());

                    foreach (var task in tasks)
                    {
                        if (task != null)
                        {
                            var assignedTask = new AssignmentDto();

                            assignedTask.CreatedDate = task.DateTimeCreated;
                            // Id stays unset when the server item carries no Id, and the history
                            // entry below then copies that unset value.
                            if (task.Id != null)
                                assignedTask.Id = task.Id.UniqueId;
                            assignedTask.CreatedBy = employeeIdentification;
                            assignedTask.CreatedById = employeeIdentification.Id;
                            assignedTask.CallBetweenStartDate = task.StartDate;
                            assignedTask.CallBetweenEndDate = task.DueDate;
                            // The callback date is the task start date, so the colouring below is
                            // driven by StartDate and not by DueDate.
                            assignedTask.RequiredCallbackDate = task.StartDate;
                            assignedTask.CustomerQuestion = task.Subject;
                            assignedTask.CurrentStatus = Dorneno.Kcs.Tasks.Dtos.TaskStatus.Unhandled;
                            assignedTask.ObjectSource = this.GetType().Namespace;
                            assignedTask.TaskType = Tasks.Dtos.TaskType.Assignment;
                            assignedTask.TaskSource = Core.Global.TaskSource.Exchange;
                            // Every imported task gets the same fixed priority and starts as
                            // NotStarted, whatever its state on the server.
                            assignedTask.Priority = 1;
                            assignedTask.CreateTaskAction = CreateTaskAction.Direct;

                            TaskHistoryDto taskHistoryDto = new TaskHistoryDto();
                            // CreatedDate is converted through the current thread culture. A
                            // different culture on the service host can change the parsed value.
                            taskHistoryDto.DateRecorded = Convert.ToDateTime(assignedTask.CreatedDate, System.Threading.Thread.CurrentThread.CurrentCulture);
                            taskHistoryDto.CreatedBy = assignedTask.CreatedBy;
                            taskHistoryDto.CreatedById = assignedTask.CreatedById;
                            taskHistoryDto.ObjectSource = this.GetType().Namespace;
                            taskHistoryDto.Status = assignedTask.CurrentStatus;
                            // Read after CurrentStatus has been set, so the history records
                            // whatever text the DTO derives at this point.
                            taskHistoryDto.StatusText = assignedTask.CurrentStatusText;
                            taskHistoryDto.TaskId = assignedTask.Id;
                            taskHistoryDto.TaskHandlerList = new List<TaskHandlerDto> { GetTaskHandler(logOnName, userId) };
                            assignedTask.TaskHistoryList.Add(taskHistoryDto);
                            // The handler list instance is shared between the history entry and
                            // the task, so changing one changes the other.
                            assignedTask.CurrentHandlerList = taskHistoryDto.TaskHandlerList;

                            // Must run after CurrentStatus is set, because the colour is applied
                            // only to NotStarted tasks.
                            CheckDueDateExpiration(assignedTask);

                            taskList.Add(assignedTask);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return taskList;
        }

        /// <summary>
        /// Connect to exchange server using the handler settings and fetch the tasks of the employee through EWS.
        /// </summary>
        /// <param name="employee">Employee</param>
        /// <exception cref="ServiceLocalException">Exception is generated when service local is wrong</exception>
        /// <exception cref="WebException">Exception is generated if web exception comes</exception>
        /// <exception cref="ArgumentNullException">Exception is generated when user mail address is null</exception>
        private IList<Task> ConnectToExchangeServer(BaseDto employee, string sessionTokenId)
        {
            IList<Task> tasks = null;

            // All connection settings plus RequiredTaskStatus must be non-empty before the server
            // is contacted. Otherwise the call returns null, not an error.
            if (!string.IsNullOrEmpty(HandlerSettings.LogOnName) && !string.IsNullOrEmpty(HandlerSettings.Password) && !string.IsNullOrEmpty(HandlerSettings.Domain)
            && !string.IsNullOrEmpty(HandlerSettings.Server) && !string.IsNullOrEmpty(HandlerSettings.RequiredTaskStatus) && employee != null && !string.IsNullOrEmpty(employee.Id))
            {
                var employeeEmailAddress = GetEmployeeEmailAddressById(employee.Id);
                if (!string.IsNullOrEmpty(employeeEmailAddress))
                {
                    tasks = ExchangeService.FetchExchangeTasks(employeeEmailAddress, HandlerSettings.RequiredTaskStatus);
                }
            }

            return tasks;
        }

        /// <summary>
        /// Get user email address from Id from WebService through http and return email address of the user.
        /// </summary>
        /// <param name="employeeId">Employee Id</param>
        /// <returns></returns>
        static string GetEmployeeEmailAddressById(string employeeId)
        {
            string employeeEmailAddress = string.Empty;

            using (var webClient = new Kcs.Core.Global.KcsWebClient())
            {
                // Single quotes are doubled for the OData string literal before URL escaping, so
                // an id such as O'Neil becomes O''Neil. A null id is sent as an empty string.
                var requestURL = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString((employeeId ?? string.Empty).Replace("'", "''")));
                var payload = webClient.DownloadString(requestURL);

                if(!string.IsNullOrEmpty(payload))
                {
                    // The reply is wrapped JSONP style as "?( ... );". The wrapper characters are
                    // stripped from both ends so that a plain JSON array remains.
                    var jsonResult = JsonConvert.DeserializeObject<JArray>(payload.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));

                    if (jsonResult != null && jsonResult.Any())
                    {
                        // Only the first matching employee is used. The cast throws if that
                        // element is not a JSON object.
                        var jObj = (JObject)jsonResult[0];

                        if (jObj != null && jObj.Property("EmailAddress") != null)
                        {
                            employeeEmailAddress = jObj["EmailAddress"].ToString();
                        }
                    }
                }
            }

            return employeeEmailAddress;
        }

        /// <summary>
        /// The handler id is the user id while the handler object id is the logon name, so the two
        /// fields hold different identifiers.
        /// </summary>
        private static TaskHandlerDto GetTaskHandler(string logOnName, string userId)
        {
            return new TaskHandlerDto
            {
                HandlerId = userId,
                HandlerType = TaskHandlerType.Employee,
                HandlerObject = new BaseDto { Id = logOnName },
            };
        }

        /// <summary>
        /// Check for color in which Task should be displayed
        /// </summary>
        /// <param name="taskItem">Taskitem to be validated</param>
        private static void CheckDueDateExpiration(TaskDto taskItem)
        {
            if (taskItem != null)
            {
                // Black is the default for null callback dates and for any status other than
                // NotStarted.
                taskItem.ForegroundColor = "#000000";

                if (taskItem.RequiredCallbackDate.HasValue && taskItem.CurrentStatus.Equals(Dorneno.Kcs.Tasks.Dtos.TaskStatus.Unhandled))
                {
                    // Only calendar dates in local server time are compared. Due today gives light
                    // red, earlier gives red, later stays black.
                    if (taskItem.RequiredCallbackDate.Value.Date.CompareTo(DateTime.Now.Date) == 0)
                    {
                        taskItem.ForegroundColor = "#FFADAD";
                    }
                    else if (taskItem.RequiredCallbackDate.Value.Date.CompareTo(DateTime.Now.Date) < 0)
                    {
                        taskItem.ForegroundColor = "#FF0000";
                    }
                    else
                    {
                        taskItem.ForegroundColor = "#000000";
                    }
                }
            }
        }

        /// <summary>
        /// Get List of all Meet room from exchange server with availability if required
        /// </summary>
        /// <param name="isAvailabilityRequired">if needed to check meeting room's availability</param>
        /// <param name="startDate">meeting room availaability start date</param>
        /// <param name="endDate">meeting room availaability end date</param>
        public List<MeetingRoomDto> GetAllMeetingRooms(bool isAvailabilityRequired, DateTime startDate, DateTime endDate)
        {
            List<MeetingRoomDto> meetingRoomListDto = new List<MeetingRoomDto>();
            try
            {
                MeetingRoomDto meetRoomDto;
                // The credentials and Uri are built even when ExchangeService already exists. An
                // invalid Server setting therefore fails here and is logged.
                var networkCredential = new NetworkCredential(HandlerSettings.LogOnName, HandlerSettings.Password, HandlerSettings.Domain);

                var uri = new Uri(HandlerSettings.Server);

                if (ExchangeService == null)
                {
                    ExchangeService = new KcsExchangeService(networkCredential, uri, HandlerSettings.IgnoreSslErrors, ExchangeVersion.Exchange2010);
                }
                // Availability is then queried room by room, one server request per room.
                List<EmailAddress> tempRoomList = ExchangeService.GetRoomLists();


                foreach (var emailAddress in tempRoomList)
                {
                    meetRoomDto = new MeetingRoomDto();
                    meetRoomDto.EmailAddress = emailAddress.Address;
                    meetRoomDto.RoomName = emailAddress.Name;
                    if (isAvailabilityRequired)
                    {
                        // An exception for one room aborts the whole loop. It is logged and
                        // passed on to the caller.
                        SetAvailabilityForMeetingRoom(meetRoomDto, startDate, endDate);
                    }
                    meetingRoomListDto.Add(meetRoomDto);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }

            return meetingRoomListDto;
        }

        /// <summary>
        /// Get availability of meeting room
        /// </summary>
        /// <param name="meetingRoom">Meeting room to required to access availability</param>
        /// <param name="startDate">Asking start date to check meeting room availability.</param>
        /// <param name="endDate">Asking end date to chcek meeting room availbility.</param>
        /// <exception cref="ArgumentNullException">Exception is generated meetingRoom  is null</exception>
        /// <exception cref="ServiceRequestException">Exception is generated when exchange service unable to process any request</exception>
        /// <exception cref="WebException">Web excpetion is generated when unable to access exchange service</exception>
        /// <exception cref="ServiceLocalException">Service exception is generated when unable to handle request</exception>
        public void SetAvailabilityForMeetingRoom(MeetingRoomDto meetingRoom, DateTime startDate, DateTime endDate)
        {
            if (meetingRoom != null)
            {
                if (ExchangeService == null)
                {
                    var networkCredential = new NetworkCredential(HandlerSettings.LogOnName, HandlerSettings.Password, HandlerSettings.Domain);

                    var uri = new Uri(HandlerSettings.Server);

                    ExchangeService = new KcsExchangeService(networkCredential, uri, HandlerSettings.IgnoreSslErrors);
                }

                List<AttendeeInfo> attendees = new List<AttendeeInfo>();

                var attendee = new AttendeeInfo(meetingRoom.EmailAddress);
                attendees.Add(attendee);

                var options = new AvailabilityOptions();
                options.MergedFreeBusyInterval = TIME_INTERVAL;
                options.RequestedFreeBusyView = FreeBusyViewType.FreeBusyMerged;

                TimeSpan difference = endDate - startDate;
                // One extra day is added so that the end date is covered completely. For example,
                // start 1 March 09:00 and end 1 March 17:00 give 0 days + 1, so the window runs
                // until 2 March 09:00.
                int numOfdays = difference.Days + 1;

                // Only the first attendee's result is read below, which matches the single room
                // added above.
                var availabilityresults = ExchangeService.GetUserAvailability(attendees, new TimeWindow(startDate, startDate.AddDays(numOfdays)), AvailabilityData.FreeBusy, options);

                if (availabilityresults != null && availabilityresults.AttendeesAvailability.Count > 0 && availabilityresults.AttendeesAvailability[0].MergedFreeBusyStatus != null)
                {
                    List<MeetingRoomAvailabilityDto> availability = new List<MeetingRoomAvailabilityDto>();
                    for (int i = 0; i < availabilityresults.AttendeesAvailability[0].MergedFreeBusyStatus.Count; i++)
                    {
                        var slotItem = new MeetingRoomAvailabilityDto();
                        // Slot i starts i × 10 minutes after startDate. For example, i = 6 gives
                        // startDate plus 60 minutes.
                        slotItem.StartDate = startDate.Add(TimeSpan.FromMinutes(i * TIME_INTERVAL));
                        // Fixed at 10 minutes, the same value as TIME_INTERVAL. Both must change
                        // together.
                        slotItem.EndDate = slotItem.StartDate.Value.AddMinutes(10);

                        // Only Free counts as free. Tentative, OOF and NoData are all reported as
                        // Busy.
                        if (availabilityresults.AttendeesAvailability[0].MergedFreeBusyStatus[i] == LegacyFreeBusyStatus.Free)
                        {
                            slotItem.FreeBusyStatus = Core.Global.FreeBusyStatus.Free;
                        }
                        else
                        {
                            slotItem.FreeBusyStatus = Core.Global.FreeBusyStatus.Busy;
                        }
                        availability.Add(slotItem);
                        // Slots past endDate are dropped, even though the requested window runs
                        // until the next day.
                        if (slotItem.EndDate >= endDate)
                            break;
                    }
                    // Availability is left untouched when the server returns no merged status.
                    meetingRoom.Availability = availability;
                }

            }
        }


    }
}
