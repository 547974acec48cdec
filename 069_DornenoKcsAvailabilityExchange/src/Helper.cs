/*
 * Reads calendar data from an Exchange server through EWS and turns it into the application's
 * availability and agenda DTOs; it also copies out-of-office replies onto employee records. The
 * constructor builds a single ExchangeService from HandlerSettings, using either basic credentials
 * or an app-only OAuth token with impersonation, and every method then shares that service.
 * GetAvailability asks for merged free/busy in 15-minute slots and converts them to DTOs through
 * GetAvaibilityDtoCollection. It falls back to NoDataFound slots when none come back, and it can
 * attach agenda items built from the free/busy events or from a full calendar search. Nearly every
 * failure is logged and swallowed, so callers receive empty or partial results instead of
 * exceptions.
 */
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Employees.Entities;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;
using NHibernate;
using NHibernate.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ExchangeVersion = Microsoft.Exchange.WebServices.Data.ExchangeVersion;

namespace Dorneno.Kcs.Availability.Exchange
{
    public class Helper : IDisposable
    {
        private static ILog log;
        /// <summary>
        /// Length in minutes of one free/busy slot. It is sent to Exchange as the merged interval
        /// and used as the step between slot starts. Slot ends are computed with a literal 15 in
        /// several places, so a change here has to be matched there.
        /// </summary>
        private const int TimeInterval = 15;
        /// <summary>
        /// Created once in the constructor and used by every method. GetUserAppointmentDetails
        /// changes its impersonated user for the length of one call and then puts the previous one
        /// back.
        /// </summary>
        private ExchangeService _exchangeService;

        static Helper()
        {
            log = LogManager.GetLogger(typeof(Helper));
        }

        #region Constructor
        /// <summary>
        /// Configures the shared service entirely from HandlerSettings. Protocol version,
        /// credentials, impersonation and URL are all set before any request is made.
        /// </summary>
        public Helper()
        {
            // Microsoft Exchange
            ExchangeVersion exchangeVersion = ExchangeVersion.Exchange2010_SP1;
            // Any setting value not matched by these cases keeps the Exchange2010_SP1 default set
            // above.
            switch (HandlerSettings.ExchangeVersion)
            {
                case global::Dorneno.Kcs.Core.Global.ExchangeVersion.Exchange2007_SP1:
                    exchangeVersion = ExchangeVersion.Exchange2007_SP1;
                    break;
                case global::Dorneno.Kcs.Core.Global.ExchangeVersion.Exchange2010:
                    exchangeVersion = ExchangeVersion.Exchange2010;
                    break;
                case global::Dorneno.Kcs.Core.Global.ExchangeVersion.Exchange2010_SP1:
                    exchangeVersion = ExchangeVersion.Exchange2010_SP1;
                    break;
                case global::Dorneno.Kcs.Core.Global.ExchangeVersion.Exchange2010_SP2:
                    exchangeVersion = ExchangeVersion.Exchange2010_SP2;
                    break;
                case global::Dorneno.Kcs.Core.Global.ExchangeVersion.Exchange2013:
                    exchangeVersion = ExchangeVersion.Exchange2013;
                    break;
            }
            this._exchangeService = new ExchangeService(exchangeVersion);

            if (HandlerSettings.AuthenticationMode == AuthenticationMode.Basic)
            {
                // Basic mode logs on with the configured account and sets no impersonation, so
                // requests run as that account itself.
                this._exchangeService.Credentials = new NetworkCredential(HandlerSettings.AppSettings["EXCHANGELOGONNAME"], HandlerSettings.AppSettings["EXCHANGEPASSWORD"], HandlerSettings.AppSettings["EXCHANGEDOMAIN"]);
                this._exchangeService.ImpersonatedUserId = null;
            }
            else
            {
                // The other mode uses app-only OAuth: a client-credentials token is requested for
                // the configured tenant and scopes.
                var cca = ConfidentialClientApplicationBuilder.Create(HandlerSettings.OAuthApplicationId)
                .WithAuthority(AzureCloudInstance.AzurePublic, HandlerSettings.OAuthTenantId, true)
                .WithClientSecret(HandlerSettings.OAuthClientSecret)
                .Build();

                // Blocking on Result makes the constructor wait for the token, so a failed token
                // request surfaces as an exception from the constructor.
                var task = cca.AcquireTokenForClient(HandlerSettings.OAuthScopeUrls).ExecuteAsync();
                this._exchangeService.Credentials = new OAuthCredentials(task.Result.AccessToken);
                // Requests run as the impersonation account, and the X-AnchorMailbox header names
                // the same mailbox.
                this._exchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress,
              HandlerSettings.ImpersonationAccount);
                this._exchangeService.HttpHeaders.Add("X-AnchorMailbox", HandlerSettings.ImpersonationAccount);
            }
            
            // The endpoint comes from the EXCHANGESERVER app setting; a value that is not a valid
            // absolute URI makes the Uri constructor throw here.
            this._exchangeService.Url = new Uri(HandlerSettings.AppSettings["EXCHANGESERVER"]);

            if (HandlerSettings.IgnoreSslErrors)
            {
                KcsWebClient.IgnoreCertification();
            }
        }
        #endregion

        #region Methods

        public EmployeeAvailabilityDto GetAvailability(string employeeEmail, DateTime startDate, DateTime endDate)
        {
            // Same as the full overload with the agenda turned off; the logged-in address is then
            // never read.
            return this.GetAvailability(employeeEmail, startDate, endDate, false,string.Empty);
        }

        /// <summary>
        /// Builds one employee's availability for the period. An empty or null address, a failed
        /// Exchange call or an empty result all give back a new, empty EmployeeAvailabilityDto
        /// rather than null or an exception.
        /// </summary>
        public EmployeeAvailabilityDto GetAvailability(string employeeEmail, DateTime startDate, DateTime endDate, bool withAgenda,string loggedinUserEmailAddress)
        {
            EmployeeAvailabilityDto employeeAvailabilityDto = new EmployeeAvailabilityDto();
            List<AttendeeInfo> attendeeCollection = new List<AttendeeInfo>();

            // Configure Availability Options
            AvailabilityOptions myOptions = new AvailabilityOptions
            {
                MergedFreeBusyInterval = TimeInterval,
                RequestedFreeBusyView = FreeBusyViewType.DetailedMerged
            };

            try
            {
                log.Debug("Getting availability for e-mail "+ employeeEmail);
                if (!String.IsNullOrEmpty(employeeEmail))
                {
                    attendeeCollection.Add(new AttendeeInfo() { SmtpAddress = employeeEmail });

                    // Only whole days of the difference count, plus one, and the window starts at
                    // startDate itself. For example, 08:00 to 17:00 on the same day gives Days 0
                    // and a window from 08:00 to 08:00 the next day; midnight Monday to midnight
                    // Wednesday gives Days 2 and a window ending midnight Thursday.
                    TimeSpan totalDays = endDate - startDate;

                    // DEC-15093 - Adding the response limit to the number of days requested in availability
                    int days = totalDays.Days + 1;

                    // Get the availability
                    GetUserAvailabilityResults getUserAvailabilityResults = null;
                    try
                    {
                        // FreeBusy data with DetailedMerged view returns both the merged status
                        // string (one entry per 15 minutes) and the calendar events that the
                        // agenda path can reuse.
                        getUserAvailabilityResults = this._exchangeService.GetUserAvailability(attendeeCollection, new TimeWindow(startDate, startDate.AddDays(days)), AvailabilityData.FreeBusy, myOptions);
                    }
                    catch (Exception)
                    {
                        // The exception is dropped here; the null result then falls into the "is
                        // null" branch below.
                        log.Debug("Error from microsoft exchange service while fetching availability for " + employeeEmail);
                    }

                    // Only one attendee is ever added, so only index 0 is read.
                    if (getUserAvailabilityResults != null && getUserAvailabilityResults.AttendeesAvailability != null && getUserAvailabilityResults.AttendeesAvailability.Count > 0)
                    {
                        if (getUserAvailabilityResults.AttendeesAvailability[0].MergedFreeBusyStatus != null)
                        {
                            // Slot times are counted from midnight of startDate, not from the
                            // start of the request window.
                            List<AvailabilityDto> availabilityDtoCollection = GetAvaibilityDtoCollection(getUserAvailabilityResults.AttendeesAvailability[0], startDate, endDate);

                            employeeAvailabilityDto = new EmployeeAvailabilityDto()
                            {
                                Id = attendeeCollection[0].SmtpAddress,
                                EmployeeId = attendeeCollection[0].SmtpAddress,
                                AvailabilityCollection = new List<AvailabilityCollectionDto>()
                                {
                                    new AvailabilityCollectionDto()
                                    {
                                        // The configured type is used unless the agenda branch
                                        // below replaces it.
                                        AvailabilityType = HandlerSettings.AvailabilityType,
                                        Availability = availabilityDtoCollection,
                                        ObjectSource = "Dorneno.Kcs.Availability.Exchange"
                                    }
                                }
                            };
                            log.DebugFormat("Fetched availability items [{0}] for e-mail {1}", availabilityDtoCollection.Count, employeeEmail);
                            // When Exchange returns no slots, placeholder NoDataFound slots for
                            // the current quarter hour are used so the caller still gets something
                            // to show.
                            if(availabilityDtoCollection.Count == 0)
                            {
                                employeeAvailabilityDto.AvailabilityCollection[0].Availability = GetNoDataFoundAvailability();
                            }


                            if (withAgenda)
                            {
                                // With full agenda detail the calendar is searched again item by
                                // item; otherwise the events already in the free/busy response are
                                // reused without another request.
                                if (HandlerSettings.EnableFullAgendaDeatil)
                                {
                                    employeeAvailabilityDto.AvailabilityCollection[0].AgendaItems = GetAgenda(employeeEmail,loggedinUserEmailAddress, startDate, endDate);
                                }
                                else {
                                    employeeAvailabilityDto.AvailabilityCollection[0].AgendaItems = GetAgenda(getUserAvailabilityResults.AttendeesAvailability[0]);
                                }
                                // Whenever agenda items are attached, the type is forced to
                                // FreeBusy regardless of the configured type.
                                employeeAvailabilityDto.AvailabilityCollection[0].AvailabilityType = AvailabilityType.FreeBusy;
                            }
                        }
                    }
                    else
                    {
                        log.Debug("Availability result for " + employeeEmail+" is null");
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Error while fetching availability for " + employeeEmail);
                log.Error(ex);
            }
            // Runs on every path because the catch does not rethrow.
            attendeeCollection.Clear();
            return employeeAvailabilityDto;
        }

        /// <summary>
        /// Turns the calendar events from a free/busy response into agenda items. Events without
        /// details keep a null subject, and private ones get the localized private-appointment text
        /// in place of their subject.
        /// </summary>
        public List<AgendaItemDto> GetAgenda(AttendeeAvailability attendeeAvailability)
        {
            List<AgendaItemDto> agendaCollection = new List<AgendaItemDto>();
            try
            {
                if (attendeeAvailability.CalendarEvents != null && attendeeAvailability.CalendarEvents.Count > 0)
                {
                    foreach (CalendarEvent calendarSummary in attendeeAvailability.CalendarEvents)
                    {
                        AgendaItemDto agendaItemDto = new AgendaItemDto()
                        {
                            StartDate = calendarSummary.StartTime,
                            EndDate = calendarSummary.EndTime
                        };
                        if (calendarSummary.Details != null)
                        {
                            if (calendarSummary.Details.IsPrivate)
                            {
                                agendaItemDto.Subject = Core.Resources.Resources.ToString("PrivateAppointment");
                            }
                            else
                            {
                                agendaItemDto.Subject = calendarSummary.Details.Subject;
                            }
                        }

                        SetFreeBusyStatusForAgenda(calendarSummary.FreeBusyStatus, agendaItemDto);

                        TimeSpan timeSpan = calendarSummary.EndTime - calendarSummary.StartTime;

                        // Only an event lasting exactly 24 hours counts as all-day: midnight to
                        // midnight gives true, while a two-day block (48 hours) or a 23-hour block
                        // gives false.
                        agendaItemDto.IsAllDay = (timeSpan.TotalHours == 24) ? true : false;

                        agendaCollection.Add(agendaItemDto);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and items added before the failure are still
                // returned.
                log.Error(ex.Message);
            }

            return agendaCollection;
        }

        /// <summary>
        /// Builds agenda items by searching the employee's calendar directly, which gives real
        /// subjects, all-day flags and category colors. Returns an empty list if either address is
        /// missing or anything fails.
        /// </summary>
        public List<AgendaItemDto> GetAgenda(string employeeEmail,string loggedinUserEmailAddress, DateTime startDate, DateTime endDate)
        {
            List<AgendaItemDto> agendaCollection = new List<AgendaItemDto>();

            try
            {
                if(string.IsNullOrEmpty(employeeEmail) || string.IsNullOrEmpty(loggedinUserEmailAddress))
                {
                    return agendaCollection;
                }

                if (HandlerSettings.IgnoreSslErrors)
                {
                    KcsWebClient.IgnoreCertification();
                }
                // Get the appointment details
                if (!string.IsNullOrEmpty(HandlerSettings.ImpersonationAccount))
                {
                    loggedinUserEmailAddress = HandlerSettings.ImpersonationAccount;
                }                
                List<Appointment> appointments = GetUserAppointmentDetails(loggedinUserEmailAddress,employeeEmail, startDate, endDate);

                if (appointments != null && appointments.Count > 0)
                {
                    log.Debug("Appointment Details Count for email address "+ employeeEmail + " is " + appointments.Count);
                    MasterCategoryList masterCategoryList = null;
                    // The master category list is loaded at most once per call, and only if at
                    // least one appointment carries a category.
                    if (appointments.Exists(a => a.Categories != null && a.Categories.Count > 0))
                    {
                        log.Debug("Some of the appointments has category so trying to fetch category details");
                        if (_exchangeService.RequestedServerVersion < ExchangeVersion.Exchange2010)
                        {
                            log.Debug("The master category list can only be accessed on an Exchange 2010 server or later");
                        }
                        else
                        {
                            try
                            {
                                // Get master category list
                                masterCategoryList = new MasterCategoryList(_exchangeService, new Mailbox(employeeEmail));
                                masterCategoryList.Load();
                            }
                            catch(Exception ex)
                            {
                                log.Error("Error while trying to load master category list: ");
                                log.Error(ex);
                            }
                        }
                    }
                    foreach (Appointment appointment in appointments)
                    {
                        if (appointment != null)
                        {
                            log.Debug("Appointment details: Subject: "+ appointment.Subject+" , IsAllDay: "+ appointment.IsAllDayEvent + " , FreeBusyStatus: "+ appointment.LegacyFreeBusyStatus);
                            AgendaItemDto agendaItemDto = new AgendaItemDto()
                            {
                                StartDate = appointment.Start,
                                EndDate = appointment.End
                            };

                            // Any sensitivity other than Normal (for example Private or Personal)
                            // hides the subject behind the localized private-appointment text.
                            if (appointment.Sensitivity == Sensitivity.Normal)
                            {
                                agendaItemDto.Subject = appointment.Subject;
                            }
                            else {
                                agendaItemDto.Subject = Core.Resources.Resources.ToString("PrivateAppointment");
                            }

                            agendaItemDto.IsAllDay = appointment.IsAllDayEvent;
                            SetFreeBusyStatusForAgenda(appointment.LegacyFreeBusyStatus, agendaItemDto);
                            try
                            {
                                if (appointment.Categories != null && appointment.Categories.Count > 0 &&
                                    masterCategoryList != null && masterCategoryList.Categories != null && masterCategoryList.Categories.Count > 0)
                                {
                                    log.Debug("Set category details under agenda item dto");
                                    // Each matching category overwrites the color, so the last
                                    // category in the appointment's list that exists in the master
                                    // list decides it.
                                    foreach (string categoryName in appointment.Categories)
                                    {
                                        if (masterCategoryList.Categories.ContainsKey(categoryName) && masterCategoryList.Categories[categoryName] != null)
                                        {
                                            Category category = masterCategoryList.Categories[categoryName];
                                            System.Drawing.Color color = category.Color;
                                            // Formats the color as #RRGGBB in uppercase hex;
                                            // R=255, G=128, B=0 gives "#FF8000". Alpha is ignored.
                                            agendaItemDto.CategoryColor = "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A category failure affects only this item's color; the item is
                                // still added below.
                                log.Error("Error while trying to set category details in dto: ");
                                log.Error(ex);
                            }
                            agendaCollection.Add(agendaItemDto);
                        }
                    }
                }                
            }
            catch(Exception ex)
            {
                log.Error("Error while fetching agenda for " + employeeEmail);
                log.Error(ex);
            }
            return agendaCollection;
        }


        /// <summary>
        /// Searches userEmailAddress's calendar while acting as impersonateUserName and returns the
        /// appointments found. On any error it returns the appointments collected so far, which is
        /// an empty list.
        /// </summary>
        public List<Appointment> GetUserAppointmentDetails(string impersonateUserName, string userEmailAddress, DateTime startDate, DateTime endDate)
        {
            List<Appointment> appointments = new List<Appointment>();
            ImpersonatedUserId previousImpersonatedUserId = _exchangeService.ImpersonatedUserId;
            try
            {
                // Impersonation is set on the shared service, so it is reset on both the success
                // and the failure path. Afterwards the service has the impersonated user it had
                // before the call.
                _exchangeService.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, impersonateUserName);
                // A CalendarView returns appointments that overlap the period, with recurring
                // series expanded into single occurrences.
                CalendarView calenderView = new CalendarView(startDate, endDate);
                // Only these properties are loaded, and they are exactly the ones GetAgenda reads.
                // Reading any other appointment property later would need this set extended.
                calenderView.PropertySet = new PropertySet(ItemSchema.Subject, AppointmentSchema.Start, AppointmentSchema.End, ItemSchema.Sensitivity, ItemSchema.Categories, AppointmentSchema.IsAllDayEvent, AppointmentSchema.LegacyFreeBusyStatus);
                FindItemsResults<Appointment> foundAppointments = _exchangeService.FindAppointments(new FolderId(WellKnownFolderName.Calendar, new Mailbox(userEmailAddress)), calenderView);
                if (foundAppointments != null && foundAppointments.TotalCount > 0)
                {
                    appointments.AddRange(foundAppointments);
                }
                _exchangeService.ImpersonatedUserId = previousImpersonatedUserId;
            }
            catch(Exception ex)
            {
                _exchangeService.ImpersonatedUserId = previousImpersonatedUserId;
                log.Error(ex);
            }
            return appointments;
            
        }

        /// <summary>
        /// Converts the merged free/busy string into consecutive 15-minute AvailabilityDto slots
        /// starting at midnight of startDate. It stops at the slot that reaches the end of
        /// endDate's day or when the string runs out, whichever comes first.
        /// </summary>
        private List<AvailabilityDto> GetAvaibilityDtoCollection(AttendeeAvailability availability, DateTime startDate, DateTime endDate)
        {
            List<AvailabilityDto> availabilityDtoCollection = new List<AvailabilityDto>();

            // The time parts are dropped: the range becomes 00:00:00.000 on startDate through
            // 23:59:59.999 on endDate, rebuilt below as Local.
            startDate = StartOfDay(startDate);
            endDate = EndOfDay(endDate);

            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond, DateTimeKind.Local);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, endDate.Hour, endDate.Minute, endDate.Second, endDate.Millisecond, DateTimeKind.Local);

            // Events with WorkingElsewhere status are collected once, so each slot can be checked
            // against them below.
            List<CalendarEvent> outOfOfficeEvents = availability.CalendarEvents.Where(x => x.FreeBusyStatus == LegacyFreeBusyStatus.WorkingElsewhere).ToList();



            for (int i = 0; i < availability.MergedFreeBusyStatus.Count; i++)
            {
                AvailabilityDto availabilityDto = new AvailabilityDto()
                {
                    StartDate = startDate.Add(new TimeSpan(TimeSpan.TicksPerMinute * (i * TimeInterval)))
                };
                if (availabilityDto.StartDate != null)
                {
                    availabilityDto.EndDate = (availabilityDto.StartDate.Value.AddMinutes(15));
                }

                // A slot counts when an event covers its start: the event starts at or before the
                // slot start and ends after it. The status is then overwritten in the passed-in
                // availability object itself, not only in the DTO.
                bool isOufOffice = outOfOfficeEvents.Any(x => x.StartTime <= availabilityDto.StartDate && x.EndTime > availabilityDto.StartDate);
                if (isOufOffice)
                {
                    availability.MergedFreeBusyStatus[i] = LegacyFreeBusyStatus.WorkingElsewhere;
                }

                // With show-as statuses on, five states are mapped, and Busy, NoData and any other
                // value all become Busy. With the setting off, anything that is not Free is
                // reported as Busy.
                if (HandlerSettings.EnableShowAsAvailabilityStatus)
                {
                    switch (availability.MergedFreeBusyStatus[i])
                    {
                        case LegacyFreeBusyStatus.Free:
                            availabilityDto.FreeBusyStatus = FreeBusyStatus.Free;
                            break;
                        case LegacyFreeBusyStatus.Tentative:
                            availabilityDto.FreeBusyStatus = FreeBusyStatus.Tentative;
                            break;
                        case LegacyFreeBusyStatus.OOF:
                            availabilityDto.FreeBusyStatus = FreeBusyStatus.OutOfOffice;
                            break;
                        case LegacyFreeBusyStatus.WorkingElsewhere:
                            availabilityDto.FreeBusyStatus = FreeBusyStatus.WorkingElsewhere;
                            break;
                        default:
                            availabilityDto.FreeBusyStatus = FreeBusyStatus.Busy;
                            break;
                    }
                }
                else
                {
                    availabilityDto.FreeBusyStatus = (availability.MergedFreeBusyStatus[i] == LegacyFreeBusyStatus.Free) ? FreeBusyStatus.Free : FreeBusyStatus.Busy;
                }

                availabilityDtoCollection.Add(availabilityDto);

                // Break out of the loop when the endDate is found.
                if (availabilityDto.EndDate >= endDate)
                {
                    break;
                }
            }

            return availabilityDtoCollection;
        }

        /// <summary>
        /// Rounds up to the next multiple of d counted from DateTime.MinValue; 10:07 with 15
        /// minutes gives 10:15, while an exact 10:15:00.0000000 stays as it is. The result has
        /// Unspecified kind.
        /// </summary>
        private DateTime RoundUp(DateTime dt, TimeSpan d)
        {
            return new DateTime(((dt.Ticks + d.Ticks - 1) / d.Ticks) * d.Ticks);
        }

        /// <summary>
        /// Produces NoDataFound slots covering the current quarter hour and, if a duration is
        /// configured, the slots after it up to that duration, limited to today's 96 slots.
        /// </summary>
        private List<AvailabilityDto> GetNoDataFoundAvailability()
        {
            // beginTime is the start of the current quarter hour. At 10:07, startTime is 10:15 and
            // beginTime is 10:00, so with no configured duration only the 10:00–10:15 slot is
            // returned. With a duration of 60, endTime is 11:00 and four slots are returned.
            DateTime startTime = RoundUp(DateTime.Now, TimeSpan.FromMinutes(15));
            DateTime beginTime = startTime.AddMinutes((0 - 15));
            DateTime endTime = (beginTime.AddMinutes(15));
            if (HandlerSettings.DurationTimeToFetchAvailability != 0)
            {
                endTime = (beginTime.AddMinutes(HandlerSettings.DurationTimeToFetchAvailability));
            }

            List<AvailabilityDto> availabilityDtoCollection = new List<AvailabilityDto>();
            DateTime startDate = StartOfDay(DateTime.Now);
            DateTime endDate = EndOfDay(DateTime.Now);

            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond, DateTimeKind.Local);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, endDate.Hour, endDate.Minute, endDate.Second, endDate.Millisecond, DateTimeKind.Local);

            // Only slots that fall wholly inside beginTime to endTime are kept; a range that runs
            // past midnight is cut off at 23:45–00:00.
            for (int i = 0; i < 96; i++)
            {
                DateTime availStart = startDate.Add(new TimeSpan(TimeSpan.TicksPerMinute * (i * TimeInterval)));
                DateTime availEnd = availStart.AddMinutes(15);
                if (availStart >= beginTime && availEnd <= endTime)
                {

                    AvailabilityDto availabilityDto = new AvailabilityDto()
                    {
                        StartDate = availStart,
                        EndDate = availEnd,
                        FreeBusyStatus = FreeBusyStatus.NoDataFound
                    };
                    availabilityDtoCollection.Add(availabilityDto);
                }
            }
            return availabilityDtoCollection;
        }

        /// <summary>
        /// Goes through every employee in the database and copies the internal out-of-office reply
        /// from Exchange into the employee's OutOfOffice text. A failure for one employee is logged
        /// and the loop moves on to the next.
        /// </summary>
        public void CacheOutOfOfficeMessage()
        {   
            using (Core.Repository.PersistenceManager persistentManager = new Core.Repository.PersistenceManager())
            {
                using (IPersistenceManager persistenceManager = persistentManager.CachePersistenceManager())
                {
                    log.Debug("Started caching out of office message");
                    IQuery queryEmp = persistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Employees.Entities.Employee e");
                    queryEmp.SetTimeout(-1);
                    IList<Employee> listEmp = queryEmp.List<Employee>();
                    if (listEmp != null && listEmp.Count > 0)
                    {
                        foreach (Employee emp in listEmp)
                        {
                            try
                            {
                                // The text is cleared in memory first; Save is called only when a
                                // reply is found.
                                emp.OutOfOffice = string.Empty;
                                // Employees marked deleted, and those without an address, are
                                // never sent to Exchange.
                                if (!string.IsNullOrEmpty(emp.EmailAddress) && emp.IsDeleted == false)
                                {
                                    log.DebugFormat("Caching out of office text for {0}", emp.EmailAddress);
                                    OofSettings oofSettings = this._exchangeService.GetUserOofSettings(emp.EmailAddress);
                                    if (oofSettings != null && oofSettings.InternalReply != null && !string.IsNullOrEmpty(oofSettings.InternalReply.Message))
                                    {
                                        log.DebugFormat("Found out of office text for {0}", emp.EmailAddress);
                                        emp.OutOfOffice = HtmlRemoval.RemoveTags(oofSettings.InternalReply.Message);
                                        // After the HTML tags are removed, each run of four
                                        // newlines is deleted outright and the remaining newlines
                                        // become spaces. For example, "Away\n\n\n\nBack
                                        // Monday\nThanks" becomes "AwayBack Monday Thanks".
                                        emp.OutOfOffice = emp.OutOfOffice.Replace("\n\n\n\n", "").Replace("\n", " ");
                                        persistenceManager.Save(emp);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                log.Error(ex.Message);
                            }
                        }
                        log.Debug("Completed caching out of office message");
                    }                    
                }
            }
        }

        /// <summary>
        /// Copies an EWS legacy status onto the agenda item. A value not listed here leaves the
        /// item's status unchanged.
        /// </summary>
        private void SetFreeBusyStatusForAgenda(LegacyFreeBusyStatus legacyFreeBusyStatus, AgendaItemDto agendaItemDto)
        {
            switch (legacyFreeBusyStatus)
            {
                case LegacyFreeBusyStatus.Free:
                    agendaItemDto.FreeBusyStatus = AgendaShowAsStatus.Free;
                    break;
                case LegacyFreeBusyStatus.Tentative:
                    agendaItemDto.FreeBusyStatus = AgendaShowAsStatus.Tentative;
                    break;
                case LegacyFreeBusyStatus.Busy:
                    agendaItemDto.FreeBusyStatus = AgendaShowAsStatus.Busy;
                    break;
                case LegacyFreeBusyStatus.OOF:
                    agendaItemDto.FreeBusyStatus = AgendaShowAsStatus.OOF;
                    break;
                case LegacyFreeBusyStatus.WorkingElsewhere:
                    agendaItemDto.FreeBusyStatus = AgendaShowAsStatus.WorkingElsewhere;
                    break;
                case LegacyFreeBusyStatus.NoData:
                    agendaItemDto.FreeBusyStatus = AgendaShowAsStatus.NoData;
                    break;
            }
        }

        /// <summary>
        /// Returns the last millisecond of the date with Unspecified kind; callers rebuild it as
        /// Local.
        /// </summary>
        private DateTime EndOfDay(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, 23, 59, 59, 999);
        }

        /// <summary>
        /// Returns midnight of the date with Unspecified kind; callers rebuild it as Local.
        /// </summary>
        private static DateTime StartOfDay(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, 0);
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Drops the reference to the Exchange service created in the constructor.
        /// </summary>
        public void Dispose()
        {
            if (this._exchangeService != null)
            {
                this._exchangeService = null;
            }
        }
        #endregion
    }
}
