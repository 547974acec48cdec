/*
 * Drives recurring report emails by having each report type re-queue a ScheduledReportMessage to
 * itself through Rebus deferral. Each handled message loads that type's Report row and reads its
 * HH:mm schedule time, which starts out as 20:00. It then checks whether the current time is
 * within two minutes of that time. Inside that window, on a qualifying day, CreateReport loads the
 * enabled ReportSchedular rows for the report. It builds the Excel, PDF or callback-note files
 * each row asks for, sends them to the email coordinator queue, and the message is deferred to the
 * same time tomorrow. Outside the window the message is deferred until the next occurrence of that
 * time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Reports.Messages;
using CreateReportRequest = Dorneno.Kcs.Reports.Messages.CreateReportRequest;
using EmailDto = Dorneno.Kcs.Email.Dtos.EmailDto;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using NHibernate;
using System.Globalization;
using Dorneno.Kcs.Core.Resources;
using ReportType = Dorneno.Kcs.Reports.Dtos.ReportType;

namespace Dorneno.Kcs.Reports.Native
{
    public class ScheduledReportHandler : IHandleMessages<ScheduledReportMessage>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        /// <summary>
        /// Time of day that every message type is checked against; it starts at 20:00 and keeps the
        /// last parsed value on this instance whenever a Report has no usable ReportScheduleTime.
        /// </summary>
        private TimeSpan _scheduledTime = new TimeSpan(20, 0, 0);

        public ScheduledReportHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ScheduledReportHandler));
            ReportHelper.Logger = _logger;
        }

        public async Task Handle(ScheduledReportMessage message)
        {
            // When this component is not the enabled scheduler, the method returns without
            // deferring a new message, so the chain for this report type stops here instead of
            // being retried.
            try
            {
                //Only run scheduler on specified component(s)
                if (!LoadBalanceManager.IsSchedulerComponentEnabled)
                    return;

                // Captured once so the window test and the daily log line use the same instant;
                // the deferral delays below read DateTime.Now again.
                var currentTime = DateTime.Now.TimeOfDay;
                switch (message.ReportType)
                {
                    case ReportType.Weekly:
                        var weeklyReportSchedule = FetchReport(ReportType.Weekly);
                        // The schedule string needs at least one ':'; "08:30" gives hours 8 and
                        // minutes 30, and anything after a second ':' is ignored. Convert.ToInt16
                        // throws on non-numeric parts, which lands in the catch below.
                        if (weeklyReportSchedule != null && !string.IsNullOrEmpty(weeklyReportSchedule.ReportScheduleTime) && weeklyReportSchedule.ReportScheduleTime.Split(':').Length > 1)
                        {
                            _scheduledTime = new TimeSpan(Convert.ToInt16(weeklyReportSchedule.ReportScheduleTime.Split(':')[0]), Convert.ToInt16(weeklyReportSchedule.ReportScheduleTime.Split(':')[1]), 0);
                        }
                        // The window is the scheduled time ±2 minutes, so for 08:30 it runs from
                        // 08:28 to 08:32. A hit defers the next check to tomorrow at the scheduled
                        // time whether or not a report was created; at 08:31 that is about 23h59m.
                        if (_scheduledTime.Add(TimeSpan.FromMinutes(-2)) <= currentTime && currentTime <= _scheduledTime.Add(TimeSpan.FromMinutes(2)))
                        {
                            if (IsWeekend)
                            {
                                CreateReport(ReportType.Weekly, weeklyReportSchedule);
                            }
                            //Initiate same event for next day
                            await Bus.DeferLocal(DateTime.Today.AddDays(1).Add(_scheduledTime) - DateTime.Now, new ScheduledReportMessage { ReportType = ReportType.Weekly });
                            return;
                        }
                        //Retry few seconds later as time has not come yet
                        await Bus.DeferLocal(DeferTime, new ScheduledReportMessage { ReportType = ReportType.Weekly });
                        break;
                    // The monthly, quarterly and daily cases repeat the weekly flow and differ
                    // only in the day test applied inside the window.
                    case ReportType.Monthly:
                        var monthlyReportSchedule = FetchReport(ReportType.Monthly);
                        if (monthlyReportSchedule != null && !string.IsNullOrEmpty(monthlyReportSchedule.ReportScheduleTime) && monthlyReportSchedule.ReportScheduleTime.Split(':').Length > 1)
                        {
                            _scheduledTime = new TimeSpan(Convert.ToInt16(monthlyReportSchedule.ReportScheduleTime.Split(':')[0]), Convert.ToInt16(monthlyReportSchedule.ReportScheduleTime.Split(':')[1]), 0);
                        }
                        if (_scheduledTime.Add(TimeSpan.FromMinutes(-2)) <= currentTime && currentTime <= _scheduledTime.Add(TimeSpan.FromMinutes(2)))
                        {
                            if (IsMonthEnd)
                            {
                                CreateReport(ReportType.Monthly, monthlyReportSchedule);
                            }
                            //Initiate same event for next day
                            await Bus.DeferLocal(DateTime.Today.AddDays(1).Add(_scheduledTime) - DateTime.Now, new ScheduledReportMessage { ReportType = ReportType.Monthly });
                            return;
                        }
                        //Retry few seconds later as time has not come yet
                        await Bus.DeferLocal(DeferTime, new ScheduledReportMessage { ReportType = ReportType.Monthly });
                        break;
                    case ReportType.Quarterly:
                        var quarterlyReportSchedule = FetchReport(ReportType.Quarterly);
                        if (quarterlyReportSchedule != null && !string.IsNullOrEmpty(quarterlyReportSchedule.ReportScheduleTime) && quarterlyReportSchedule.ReportScheduleTime.Split(':').Length > 1)
                        {
                            _scheduledTime = new TimeSpan(Convert.ToInt16(quarterlyReportSchedule.ReportScheduleTime.Split(':')[0]), Convert.ToInt16(quarterlyReportSchedule.ReportScheduleTime.Split(':')[1]), 0);
                        }
                        if (_scheduledTime.Add(TimeSpan.FromMinutes(-2)) <= currentTime && currentTime <= _scheduledTime.Add(TimeSpan.FromMinutes(2)))
                        {
                            if (IsQuarterEnd)
                            {
                                CreateReport(ReportType.Quarterly, quarterlyReportSchedule);
                            }
                            //Initiate same event for next day
                            await Bus.DeferLocal(DateTime.Today.AddDays(1).Add(_scheduledTime) - DateTime.Now, new ScheduledReportMessage { ReportType = ReportType.Quarterly });
                            return;
                        }
                        //Retry few seconds later as time has not come yet
                        await Bus.DeferLocal(DeferTime, new ScheduledReportMessage { ReportType = ReportType.Quarterly });
                        break;
                    case ReportType.Daily:
                        var dailyReportSchedule = FetchReport(ReportType.Daily);
                        if (dailyReportSchedule != null && !string.IsNullOrEmpty(dailyReportSchedule.ReportScheduleTime) && dailyReportSchedule.ReportScheduleTime.Split(':').Length > 1)
                        {
                            _scheduledTime = new TimeSpan(Convert.ToInt16(dailyReportSchedule.ReportScheduleTime.Split(':')[0]), Convert.ToInt16(dailyReportSchedule.ReportScheduleTime.Split(':')[1]), 0);
                        }
                        _logger.Debug("Scheduled Time: " + _scheduledTime.ToString() + " Current Time: " + currentTime.ToString());
                        if (_scheduledTime.Add(TimeSpan.FromMinutes(-2)) <= currentTime && currentTime <= _scheduledTime.Add(TimeSpan.FromMinutes(2)))
                        {
                            if (IsDailyReportDay)
                            {
                                _logger.Debug("Run daily for: " + currentTime.ToString());
                                CreateReport(ReportType.Daily, dailyReportSchedule);
                            }
                            //Initiate same event for next day
                            await Bus.DeferLocal(DateTime.Today.AddDays(1).Add(_scheduledTime) - DateTime.Now, new ScheduledReportMessage { ReportType = ReportType.Daily });
                            return;
                        }
                        //Retry few seconds later as time has not come yet
                        await Bus.DeferLocal(DeferTime, new ScheduledReportMessage { ReportType = ReportType.Daily });
                        break;
                }
            }
            catch (Exception ex)
            {
                // The retry is a flat 24 hours from the failure, so the next check arrives at
                // about the failure's clock time, and DeferTime then steers the chain back to the
                // scheduled time.
                _logger.Error(ex);
                //Ignore exception and retry next day
                await Bus.DeferLocal(TimeSpan.FromHours(24), new ScheduledReportMessage { ReportType = message.ReportType });
            }
        }

        /// <summary>
        /// Delay until the next occurrence of _scheduledTime. It is used only outside the ±2 minute
        /// window, so a negative difference always has a nonzero negative hour or minute part.
        /// </summary>
        public TimeSpan DeferTime
        {
            get
            {
                TimeSpan waitTime = _scheduledTime - DateTime.Now.TimeOfDay;
                // Example: scheduled 08:30 and now 10:00 gives -01:30, so the target becomes
                // tomorrow at 08:30 and the wait is 22:30. At 08:00 the wait is 00:30, which lands
                // inside the window.
                if (waitTime.Hours < 0 || waitTime.Minutes < 0)
                {
                    DateTime tomarrow = DateTime.Now.AddDays(1);
                    tomarrow = new DateTime(tomarrow.Year, tomarrow.Month, tomarrow.Day, _scheduledTime.Hours, _scheduledTime.Minutes, 0);
                    waitTime = tomarrow - DateTime.Now;
                }
                return waitTime;
            }
        }

        /// <summary>
        /// With IncludeWeekend the weekly report goes out on Sunday, otherwise on Friday;
        /// CreateReport starts the week on the Monday before either day.
        /// </summary>
        public bool IsWeekend
        {
            get { return HandlerSettings.IncludeWeekend ? DateTime.Now.DayOfWeek == DayOfWeek.Sunday : DateTime.Now.DayOfWeek == DayOfWeek.Friday; }
        }

        public bool IsMonthEnd
        {
            // True only on the last calendar day of the month, e.g. 28 or 29 February.
            get { return DateTime.Now.Day == DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month); }
        }

        public bool IsQuarterEnd
        {
            // Today counts as a quarter end only when the latest quarter end not after today is
            // today itself.
            get { return DateTime.Now.Date == NearestQuarterEnd(DateTime.Now).Date; }
        }

        public bool IsDailyReportDay
        {
            // Weekends count only when IncludeWeekend is set; otherwise Saturday and Sunday are
            // skipped.
            get { return HandlerSettings.IncludeWeekend ? true : DateTime.Now.DayOfWeek != DayOfWeek.Saturday && DateTime.Now.DayOfWeek != DayOfWeek.Sunday; }
        }

        private DateTime NearestQuarterEnd(DateTime date)
        {
            // Quarter ends of the previous year are included so that dates from 1 January to 30
            // March still have a candidate (31 December); after the ascending sort, Last gives the
            // latest one.
            var q = QuartersInYear(date.Year).Union(QuartersInYear(date.Year - 1))
            .Where(d => d <= date.Date)
            .OrderBy(d => d);
            return q.Last();
        }

        private IEnumerable<DateTime> QuartersInYear(int year)
        {
            return new List<DateTime>() { new DateTime(year, 3, 31), new DateTime(year, 6, 30), new DateTime(year, 9, 30), new DateTime(year, 12, 31) };
        }

        /// <summary>
        /// reportParam is the Report row found by FetchReport; its Id selects the recipients and
        /// its LanguageId sets the resource culture for all of them.
        /// </summary>
        private void CreateReport(ReportType reportFormat, Report reportParam)
        {
            var emailRecipients = FetchReportSchedulars(reportParam.Id);
            DateTime from = DateTime.MinValue;
            // Every range ends at 23:59:59 today; from stays DateTime.MinValue for any report type
            // not listed below.
            DateTime to = DateTime.Today.Add(new TimeSpan(23, 59, 59));
            switch (reportFormat)
            {
                case ReportType.Weekly:
                    if (HandlerSettings.IncludeWeekend)
                    {
                        from = DateTime.Now.AddDays(-6).Date; //monday
                    }
                    else
                    {
                        // On Friday (DayOfWeek 5) this subtracts 4 days and gives Monday; with
                        // IncludeWeekend the run is on Sunday, and 6 days back is also Monday.
                        from = DateTime.Now.AddDays((-1 * ((int)DateTime.Now.DayOfWeek - 1))).Date; //monday
                    }
                    break;
                case ReportType.Monthly:
                    from = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).Date;
                    break;
                case ReportType.Quarterly:
                    // Reached only after IsQuarterEnd, i.e. in March, June, September or December,
                    // so Month - 2 gives January, April, July or October.
                    from = new DateTime(DateTime.Now.Year, (DateTime.Now.Month - 2), 1).Date; //Quarter starts 2 months back 
                    break;
                case ReportType.Daily:
                    from = DateTime.Today; //Daily report day start data
                    break;
            }

            // Both culture settings are assigned through the types rather than an instance, so
            // they apply to every report and attachment name built afterwards.
            ReportResources.Culture = new System.Globalization.CultureInfo(reportParam.LanguageId);
            Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = reportParam.LanguageId;
            if (emailRecipients.Any())
            {
                foreach (var rp in emailRecipients)
                {
                    try
                    {
                        _logger.Debug("Email:" + rp.Receipient + " Subject: " + rp.Subject);
                        // Recipients with no address are skipped; an exception for one recipient
                        // is logged and the loop moves on to the next.
                        if (string.IsNullOrEmpty(rp.Receipient))
                        {
                            continue;
                        }
                        Report rp1 = null;
                        string pdfFile = null;
                        string excelFile = null;
                        var reportRequest = new CreateReportRequest
                        {
                            ReportType = reportFormat,
                            StartDate = from,
                            EndDate = to,
                            UICulture = reportParam.LanguageId,
                            Client = ClientType.Web,                            
                            Location = string.IsNullOrEmpty(rp.Location) ? "" : rp.Location,
                            Department = string.IsNullOrEmpty(rp.Department) ? "" : rp.Department,
                            Role = string.IsNullOrEmpty(rp.Role) ? "" : rp.Role,
                            LocalGroup = string.IsNullOrEmpty(rp.LocalGroup) ? "" : rp.LocalGroup,
                            UserRole = string.IsNullOrEmpty(rp.UserRole) ? "" : GetUserRoleNameById(rp.UserRole)
                        };
                        // SendAs All builds both files. rp1 is the Report handed to
                        // SendReportByEmail and stays null unless a branch sets it, in which case
                        // nothing is sent.
                        if (rp.SendAs == SendReportType.Excel || rp.SendAs == SendReportType.All)
                        {
                            reportRequest.ReportValueType = ReportValueType.EXCEL;
                            reportRequest.ExportType = DocumentFormat.Xlsx;
                            excelFile = ReportHelper.CreateAllSectionExcelReport(reportRequest, rp.Settings);
                            rp1 = FetchReport(reportFormat);
                        }

                        // For All, the Report returned through the out parameter replaces the one
                        // fetched in the Excel branch.
                        if (rp.SendAs == SendReportType.Pdf || rp.SendAs == SendReportType.All)
                        {
                            reportRequest.ReportValueType = ReportValueType.DOWNLOAD;
                            reportRequest.ExportType = DocumentFormat.Pdf;
                            pdfFile = ReportHelper.CreateReport(reportRequest, out rp1, rp.Settings);
                        }

                        // Callback-note reports copy the stored report settings and override
                        // department, local group and base type from the recipient row. Daily
                        // reports use the custom variant, which takes no location argument.
                        if (rp.SendAs == SendReportType.CallbackNote)
                        {
                            rp1 = FetchReport(reportFormat);
                            var reportSetting = new ReportSettings(rp1.Settings);
                            reportSetting.DepartmentName = string.IsNullOrEmpty(rp.Department) ? "" : rp.Department;
                            reportSetting.LocalGroup = string.IsNullOrEmpty(rp.LocalGroup) ? "" : rp.LocalGroup;
                            reportSetting.BaseOnType = rp.Type;
                            reportRequest.ReportValueType = ReportValueType.BASEONCALLNOTE;
                            reportRequest.ExportType = DocumentFormat.Xlsx;
                            excelFile = reportFormat != ReportType.Daily
                                ? ReportExcelHelper.CreateCallbackNoteReport(reportRequest,
                                    reportRequest.ReportValueType, reportSetting, false, reportRequest.Location, true)
                                : ReportExcelHelper.CreateCallbackNoteCustomReport(reportRequest,
                                    reportRequest.ReportValueType, reportSetting, false, true);
                        }

                        // Sending errors are only logged inside
                        // SendReportByEmail and do not reach this catch.
                        SendReportByEmail(rp, rp1, pdfFile, excelFile).GetAwaiter().GetResult();
                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex);
                        continue;
                    }
                }
            }
        }

        private async Task SendReportByEmail(ReportSchedular scheduler, Report report, string pdfFile, string excelFile)
        {
            // No email goes out without a report or without at least one generated file.
            if (report == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(pdfFile) && string.IsNullOrEmpty(excelFile))
            {
                return;
            }
            try
            {
                var sendEmailRequest = new SendEmailRequest();
                List<EmailAttachmentDto> emailAttachmentDto = new List<EmailAttachmentDto>();
                if (!string.IsNullOrEmpty(pdfFile))
                    emailAttachmentDto.AddRange(GetEmailAttachmenDetail(pdfFile, report, DocumentFormat.Pdf));
                if (!string.IsNullOrEmpty(excelFile))
                    emailAttachmentDto.AddRange(GetEmailAttachmenDetail(excelFile, report, DocumentFormat.Xlsx));
                // The To list splits Receipient on ';', so "a@x;b@y" yields two addresses.
                sendEmailRequest.EmailDetail = new EmailDto
                {
                    Header = new EmailHeaderDto()
                    {
                        To = scheduler.Receipient.Split(';').ToList(),
                        Subject = scheduler.Subject,
                    },
                    Body = new EmailBodyDto() { Body = scheduler.Message },
                    AttachmentList = emailAttachmentDto
                };
                // The correlation id is read from the current Rebus message context, so this
                // depends on running while a message is being handled.
                sendEmailRequest.MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId];
                sendEmailRequest.SessionId = SessionTokenManager.StaticSystemSessionId;
                sendEmailRequest.SendEmailRequestFrom = SendEmailRequestFrom.Report;
                await AldevikBus.Send(Bus, ComponentQueueName.EMAIL_COORDINATOR, sendEmailRequest);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns a one-item list. The attachment name is the localized report name plus .pdf or
        /// .Xlsx, and falls back to the file path itself when the resource lookup is empty.
        /// </summary>
        private List<EmailAttachmentDto> GetEmailAttachmenDetail(string pdfFileName, Report report, DocumentFormat documentFormat)
        {
            EmailAttachmentDto emailAttachmentDto = new EmailAttachmentDto();
            if (report != null)
            {
                emailAttachmentDto.FileName = pdfFileName;
                var attachmentName = Dorneno.Kcs.Core.Resources.Resources.ToString(report.NameKey);
                if (string.IsNullOrEmpty(attachmentName))
                {
                    emailAttachmentDto.Name = pdfFileName;
                }
                else
                {
                    emailAttachmentDto.Name = documentFormat == DocumentFormat.Pdf ?
                        attachmentName + ".pdf" : attachmentName + ".Xlsx";
                }
            }
            return new List<EmailAttachmentDto>() { emailAttachmentDto };
        }

        #region DB Operation

        private static Report FetchReport(ReportType reportType)
        {
            // Starts from a freshly constructed Report, so this never returns null and the
            // callers' null checks never fire for an unmatched type.
            Report report = new Report();
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager npm = pm.NativePersistenceManager())
                {
                    IQuery query
                        = npm.Session.CreateQuery(
                            "select r from Dorneno.Kcs.Reports.Entities.Report r where r.NameKey=:NameKey");
                    query.SetTimeout(-1);
                    // Each report type maps to one fixed NameKey; when several rows match, only
                    // the first is used.
                    switch (reportType)
                    {
                        case ReportType.Weekly:
                            query.SetParameter("NameKey", "REPORTNAME_GENERAL_WEEKLY");
                            break;
                        case ReportType.Monthly:
                            query.SetParameter("NameKey", "REPORTNAME_GENERAL_MONTHLY");
                            break;
                        case ReportType.Quarterly:
                            query.SetParameter("NameKey", "REPORTNAME_GENERAL_QUARTERLY");
                            break;
                        case ReportType.Daily:
                            query.SetParameter("NameKey", "REPORTNAME_GENERAL_DAILY");
                            break;
                    }

                    var data = query.List<Report>();
                    if (data != null && data.Count > 0)
                    {
                        report = data[0];
                    }
                }
            }
            return (report);
        }

        /// <summary>
        /// Returns only the enabled schedule rows for the report; an empty list means CreateReport
        /// sends nothing.
        /// </summary>
        private static List<ReportSchedular> FetchReportSchedulars(string reportId)
        {
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager npm = pm.NativePersistenceManager())
                {
                    IQuery query
                        = npm.Session.CreateQuery(
                            "select r from Dorneno.Kcs.Reports.Entities.ReportSchedular r where r.ReportId=:reportId and r.Enabled=:enabled");
                    query.SetTimeout(-1);
                    query.SetParameter("reportId", reportId);
                    query.SetParameter("enabled", true);
                    return query.List<ReportSchedular>().ToList();
                }
            }
        }

        /// <summary>
        /// Get UserRole Name by Id
        /// </summary>
        /// <returns></returns>
        private static string GetUserRoleNameById(string userRoleId)
        {
            string userRoleName = string.Empty;
            // Returns an empty name when the role cache is null or empty; otherwise the id is
            // looked up directly by key.
            if (CacheManager.UserRole != null && CacheManager.UserRole.Any())
            {
                userRoleName = CacheManager.UserRole[userRoleId];
            }

            return userRoleName;
        }
        #endregion
    }
}
