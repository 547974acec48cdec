/*
 * Builds report output for a request: Excel workbooks for call-back note, contact, sale and
 * all-section requests, and rendered HTML or PDF files for PDF report requests. The dispatcher
 * picks a builder by value type; each path maps the period type, loads the matching report
 * definition by name key through NHibernate, copies its settings and chooses a base-on type from
 * whichever request fields are set. The rendering path fills report parameters, renders on the
 * calling thread for HTML or on a separate STA thread for PDF, and writes under a session cache or
 * temp folder. Several steps rewrite the request's ReportType, so later reads see the mapped type.
 */
using System;
using System.Diagnostics;
using System.IO;
using log4net;
using System.Globalization;
using System.Threading;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using NHibernate;
using Telerik.Reporting;
using Dorneno.Kcs.Reports.Messages;
using Telerik.Reporting.Processing;
using ReportParameter = Telerik.Reporting.ReportParameter;
using Report = Dorneno.Kcs.Reports.Entities.Report;
using Dorneno.Kcs.Configuration;
using System.Collections.Generic;
using DocumentFormat = Dorneno.Kcs.Core.Global.DocumentFormat;
using System.Xml.Serialization;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Reports.Native
{
    /// <summary>
    /// Holds no state apart from the shared Logger; every member is static.
    /// </summary>
    internal class ReportHelper
    {
        #region Constant

        /// <summary>
        /// Used rooted under the console physical path for the store folder and unrooted for the
        /// HTML cache target path.
        /// </summary>
        private const string CachingFolder = "CachedData";
        private const string ReportContentFolder = "ReportContent";

        #endregion

        #region Public Variables

        /// <summary>
        /// Assigned by ReportHandler's constructor; the PDF/HTML path logs unconditionally, so this
        /// must be set before it runs.
        /// </summary>
        public static ILog Logger;

        #endregion

        #region Public Methods

        /// <summary>
        /// Fills only the download ticket id, except for PDF reports, where the server file name
        /// and the ticket id receive the same value; an unlisted value type returns an empty
        /// response.
        /// </summary>
        internal static CreateReportResponse CreateReport(CreateReportRequest message)
        {
            Report report;
            CreateReportResponse reportResponse = new CreateReportResponse();
            switch (message.ReportValueType)
            {
                case ReportValueType.CallBackNote:
                    // Remembered before Yearly is rewritten to Quarterly, so the Excel builder
                    // still knows the request was yearly while it works from the quarterly
                    // definition.
                    bool isYearlyTasks = false;
                    if (message.ReportType == ReportType.Yearly)
                    {
                        message.ReportType = ReportType.Quarterly;
                        isYearlyTasks = true;
                    }
                    // Custom requests have no definition of their own, so the weekly one supplies
                    // the settings; message.ReportType itself stays Custom in this branch.
                    report = FetchReport(message.ReportType == ReportType.Custom ? ReportType.Weekly : message.ReportType); 
                    ReportSettings reportSettings = new ReportSettings(report.Settings);
                    reportSettings.DepartmentName = message.Department;
                    reportSettings.LocalGroup = message.LocalGroup;
                    reportSettings.BaseOnType = GetReportType(message);
                    // Custom and Daily go to the custom builder, which takes no yearly flag or
                    // location; a Yearly request arrives here as Quarterly and so goes to the
                    // periodic builder.
                    reportResponse.DownloadTicketId = (message.ReportType != ReportType.Custom && message.ReportType != ReportType.Daily)
                        ? ReportExcelHelper.CreateCallbackNoteReport(message, message.ReportValueType, reportSettings, isYearlyTasks, message.Location)
                        : ReportExcelHelper.CreateCallbackNoteCustomReport(message, message.ReportValueType, reportSettings);
                    break;
                case ReportValueType.Contact:
                case ReportValueType.Sale:
                    // Only the period changes here; no yearly flag is kept, and the Excel builder
                    // always receives false as its last argument.
                    if (message.ReportType == ReportType.Yearly)
                        message.ReportType = ReportType.Quarterly;

                    report = FetchReport(message.ReportType == ReportType.Custom ? ReportType.Weekly : message.ReportType); 
                    ReportSettings settings = new ReportSettings(report.Settings);
                    settings.DepartmentName = message.Department;
                    settings.LocalGroup = message.LocalGroup;
                    // Same precedence as GetReportType without the task-mailbox case: a request
                    // with both a department and a local group gives Department.
                    settings.BaseOnType = !String.IsNullOrEmpty(message.Department) ? "Department" : (!String.IsNullOrEmpty(message.LocalGroup) ? "LocalGroup" : "Employee");
                    reportResponse.DownloadTicketId = ReportExcelHelper.CreateContactExcelReport(message, message.ReportValueType, settings, false);
                    break;
                case ReportValueType.ProcessAllReportSection:
                    reportResponse.DownloadTicketId = CreateAllSectionExcelReport(message);
                    break;
                case ReportValueType.PdfReport:
                    // The out definition is discarded; the returned value is a file path, a
                    // web-relative path, or for web PDFs a ticket id.
                    reportResponse.FileNameOnServer = CreateReport(message, out report);
                    reportResponse.DownloadTicketId = reportResponse.FileNameOnServer;
                    break;
            }
            return reportResponse;
        }
        /// <summary>
        /// Precedence is TaskMailbox, Department, LocalGroup, then Employee: a request with both a
        /// department and a mailbox yields TaskMailbox; empty strings count as unset.
        /// </summary>
        private static string GetReportType(CreateReportRequest message)
        {
            var reportType = "Employee";
            if (!string.IsNullOrEmpty(message.TaskMailbox))
            {
                reportType = "TaskMailbox";
            }
            else if (!string.IsNullOrEmpty(message.Department))
            {
                reportType = "Department";
            }
            else if (!string.IsNullOrEmpty(message.LocalGroup))
            {
                reportType = "LocalGroup";
            }
            else
            {
                reportType = "Employee";
            }
            return reportType;
        }
        /// <summary>
        /// Reads the ReportSummaryFeature application setting; any value bool.TryParse rejects,
        /// including a missing one, yields false.
        /// </summary>
        internal static bool GetReportSummaryTabFeature()
        {
            bool reportSummaryTabEnabled = false;
            string configValue = "";
            using (ApplicationSettings applicationSetting = new ApplicationSettings())
            {
                configValue = applicationSetting.GetApplicationSetting("ReportSummaryFeature");
            }
            bool.TryParse(configValue, out reportSummaryTabEnabled);
            return reportSummaryTabEnabled;
        }

        /// <summary>
        /// Maps the period as the PDF path does, loads the definition, optionally merges scheduler
        /// settings, and returns the file path produced by AllSectionsExcelReportHandler.
        /// </summary>
        internal static string CreateAllSectionExcelReport(CreateReportRequest message, string reportSettingFromSchedular = null)
        {
            string reportTitle = string.Empty;
            // SetCustomReportParameters also rewrites message.ReportType to the period the date
            // range fits, so FetchReport below loads that period's definition.
            if (message.ReportType == ReportType.Custom)
                reportTitle = SetCustomReportParameters(message);
            else if (message.ReportType == ReportType.Yearly)
            {
                message.ReportType = ReportType.Quarterly;
                reportTitle = ReportResources.YearlyReport;
            }
            else if (message.ReportType == ReportType.Daily)
                reportTitle = ReportResources.DailyReport;

            // Unlike the dispatcher branches, a Custom type has already been rewritten by this
            // point, so the definition matches the chosen period.
            var report = FetchReport(message.ReportType);

            if (!string.IsNullOrEmpty(reportSettingFromSchedular))
            {
                // The merge happens before ReportSettings parses the text, so both the parsed
                // settings and the raw report.Settings passed to the handler carry the scheduler
                // values.
                report.Settings = ReportSettings.MergeSettings(report.Settings, reportSettingFromSchedular);
            }

            ReportSettings reportSettings = new ReportSettings(report.Settings);
            reportSettings.DepartmentName = message.Department;
            reportSettings.LocalGroup = message.LocalGroup;

            // Precedence is Department, LocalGroup, UserRole, then Employee; TaskMailbox plays no
            // part here.
            if (!String.IsNullOrEmpty(message.Department))
            {
                reportSettings.BaseOnType = "Department";
            }
            else if (!String.IsNullOrEmpty(message.LocalGroup))
            {
                reportSettings.BaseOnType = "LocalGroup";
            }
            else if (!string.IsNullOrEmpty(message.UserRole))
            {
                reportSettings.BaseOnType = "UserRole";
            }
            else
            {
                reportSettings.BaseOnType = "Employee";
            }

            string filePath = string.Empty;
            if (message != null)
            {
                AllSectionsExcelReportHandler allSectionsExcelReportHandler = new AllSectionsExcelReportHandler();
                // The department comes from the settings object, which holds message.Department;
                // the other values are passed straight from the request.
                filePath = allSectionsExcelReportHandler.Create(message, reportSettings.DepartmentName, reportTitle, report.Settings, message.Location, message.Role, message.LocalGroup, message.UserRole);
            }

            return filePath;
        }

        /// <summary>
        /// Returns an empty string when no definition is found or no template is built; otherwise
        /// the written file path, or for web clients a trimmed path or ticket id. The out parameter
        /// receives the fetched definition, even when it is null.
        /// </summary>
        internal static string CreateReport(CreateReportRequest message, out Report report, string reportSettingFromSchedular = null)
        {
            Telerik.Reporting.Report reportTemplate;
            string reportFileName = string.Empty;
            string guidFileName = String.Empty;
            string reportTitle = string.Empty;

            if (message.ReportType == ReportType.Custom)
                reportTitle = SetCustomReportParameters(message);
            else if (message.ReportType == ReportType.Yearly)
            {
                message.ReportType = ReportType.Quarterly;
                reportTitle = ReportResources.YearlyReport;
            }
            else if (message.ReportType == ReportType.Daily)
                reportTitle = ReportResources.DailyReport;

            report = FetchReport(message.ReportType);
            if (report != null)
            {
                if (!string.IsNullOrEmpty(reportSettingFromSchedular))
                {
                    report.Settings = ReportSettings.MergeSettings(report.Settings, reportSettingFromSchedular);
                }

                ReportSettings reportSettings = new ReportSettings(report.Settings);
                // Keeps the raw, possibly merged settings text next to the values parsed from it.
                reportSettings.ReportSetting = report.Settings;
                reportSettings.DepartmentName = message.Department;
                reportSettings.LocalGroup = message.LocalGroup;


                if (!string.IsNullOrEmpty(message.Department))
                {
                    reportSettings.BaseOnType = "Department";
                }
                else if (!string.IsNullOrEmpty(message.LocalGroup))
                {
                    reportSettings.BaseOnType = "LocalGroup";
                }
                else if (!string.IsNullOrEmpty(message.UserRole))
                {
                    reportSettings.BaseOnType = "UserRole";
                }
                else
                {
                    reportSettings.BaseOnType = "Employee";
                }
                reportTemplate = null;

                Logger.DebugFormat("Report type: {0} Location: {1} Role: {2} Department: {3} LocalGroup: {4} UserRole: {5}", message.ReportType, message.Location, message.Role, message.Department, message.LocalGroup, message.UserRole);
                // Weekly, Monthly and Quarterly use a location-grouped template only when the
                // definition groups by location and the request names no location, passing Role
                // where the general template takes Location; any other type leaves reportTemplate
                // null.
                switch (message.ReportType)
                {
                    case ReportType.Daily:
                        reportTemplate = new GeneralDailyReport(reportSettings, message.StartDate.Value, message.EndDate.Value, message.Location);
                        // Null string values become empty strings, except Department, which is
                        // passed as it is.
                        reportTemplate.ReportParameters["Location"].Value = message.Location == null ? "" : message.Location;
                        reportTemplate.ReportParameters["StartDate"].Value = message.StartDate.Value;
                        reportTemplate.ReportParameters["EndDate"].Value = message.EndDate.Value;
                        reportTemplate.ReportParameters["Department"].Value = message.Department;
                        reportTemplate.ReportParameters["Title"].Value = ReportResources.WeeklyReport;
                        reportTemplate.ReportParameters["ReportSettings"].Value = report.Settings;
                        // IncludeWeekend comes from the handler settings, not from the request.
                        reportTemplate.ReportParameters["IncludeWeekend"].Value = HandlerSettings.IncludeWeekend;
                        reportTemplate.ReportParameters["Role"].Value = message.Role == null ? "" : message.Role;
                        reportTemplate.ReportParameters["LocalGroup"].Value = message.LocalGroup == null ? "" : message.LocalGroup;
                        reportTemplate.ReportParameters["UserRole"].Value = message.UserRole == null ? "" : message.UserRole;
                        break;

                    case ReportType.Weekly:
                        if (report.GroupByType == ReportGroupByType.Location && String.IsNullOrEmpty(message.Location))
                        {
                            reportTemplate = new LocationWeeklyReport(reportSettings, message.StartDate.Value, message.EndDate.Value, message.Role);
                        }
                        else
                        {
                            reportTemplate = new GeneralWeeklyReport(reportSettings, message.StartDate.Value, message.EndDate.Value, message.Location);
                            // Only the general template gets a Location parameter here; the
                            // location-grouped one is built without it.
                            reportTemplate.ReportParameters["Location"].Value = message.Location ;
                        }
                        reportTemplate.ReportParameters["StartDate"].Value = message.StartDate.Value;
                        reportTemplate.ReportParameters["EndDate"].Value = message.EndDate.Value;
                        reportTemplate.ReportParameters["Department"].Value = message.Department;
                        reportTemplate.ReportParameters["Title"].Value = ReportResources.WeeklyReport;
                        reportTemplate.ReportParameters["ReportSettings"].Value = report.Settings;
                        reportTemplate.ReportParameters["IncludeWeekend"].Value = HandlerSettings.IncludeWeekend;
                        reportTemplate.ReportParameters["Role"].Value = message.Role == null ? "" : message.Role;
                        reportTemplate.ReportParameters["LocalGroup"].Value = message.LocalGroup == null ? "" : message.LocalGroup;
                        reportTemplate.ReportParameters["UserRole"].Value = message.UserRole == null ? "" : message.UserRole;
                        break;
                    case ReportType.Monthly:
                        if (report.GroupByType == ReportGroupByType.Location && string.IsNullOrEmpty(message.Location))
                        {
                            reportTemplate = new LocationMonthlyReport(reportSettings, message.StartDate.Value, message.EndDate.Value, message.Role);
                        }
                        else
                        {
                            reportTemplate = new GeneralMonthlyReport(reportSettings, message.StartDate.Value, message.EndDate.Value, message.Location);
                            reportTemplate.ReportParameters["Location"].Value = message.Location;
                        }
                        reportTemplate.ReportParameters["StartDate"].Value = message.StartDate.Value;
                        reportTemplate.ReportParameters["EndDate"].Value = message.EndDate.Value;
                        reportTemplate.ReportParameters["Department"].Value = message.Department;
                        reportTemplate.ReportParameters["Title"].Value = ReportResources.MonthlyReport;
                        reportTemplate.ReportParameters["ReportSettings"].Value = report.Settings;
                        reportTemplate.ReportParameters["IncludeWeekend"].Value = HandlerSettings.IncludeWeekend;
                        reportTemplate.ReportParameters["Role"].Value = message.Role == null ? "" : message.Role;
                        reportTemplate.ReportParameters["LocalGroup"].Value = message.LocalGroup == null ? "" : message.LocalGroup;
                        reportTemplate.ReportParameters["UserRole"].Value = message.UserRole == null ? "" : message.UserRole;
                        break;
                    case ReportType.Quarterly:
                        if (report.GroupByType == ReportGroupByType.Location && String.IsNullOrEmpty(message.Location))
                        {
                            reportTemplate = new LocationQuarterlyReport(reportSettings, message.StartDate.Value, message.EndDate.Value, message.Role);
                        }
                        else 
                        {
                            reportTemplate = new GeneralQuarterlyReport(reportSettings, message.StartDate.Value, message.EndDate.Value, message.Location);
                            reportTemplate.ReportParameters["Location"].Value = message.Location;
                        }
                        reportTemplate.ReportParameters["StartDate"].Value = message.StartDate.Value;
                        reportTemplate.ReportParameters["EndDate"].Value = message.EndDate.Value;
                        reportTemplate.ReportParameters["Department"].Value = message.Department;
                        reportTemplate.ReportParameters["Title"].Value = ReportResources.QuarterReport;
                        reportTemplate.ReportParameters["ReportSettings"].Value = report.Settings;
                        reportTemplate.ReportParameters["IncludeWeekend"].Value = HandlerSettings.IncludeWeekend;
                        reportTemplate.ReportParameters["Role"].Value = message.Role == null ? "" : message.Role;
                        reportTemplate.ReportParameters["LocalGroup"].Value = message.LocalGroup == null ? "" : message.LocalGroup;
                        reportTemplate.ReportParameters["UserRole"].Value = message.UserRole == null ? "" : message.UserRole;
                        break;
                }

                Logger.Debug("Setting report title");
                // A custom, yearly or daily title worked out before the switch overrides the
                // per-type title set above.
                if (!string.IsNullOrEmpty(reportTitle))
                {
                    reportTemplate.ReportParameters["Title"].Value = reportTitle;
                }

                if (reportTemplate != null)
                {
                    Logger.Debug("Getting report store path");
                    // For web clients this creates the session's ReportContent folder under the
                    // console's CachedData folder; for other clients it is the ScheduledReports
                    // temp folder.
                    string reportStorePath = GetReportFileStorePath(message.SessionId, message.Client);
                    string physicalPath = StringFunctions.GetPhysicalPathForManagementConsole();
                    switch (message.ExportType)
                    {
                        case DocumentFormat.Html:
                        case DocumentFormat.Browser:
                            HtmlStreams htmlStreams = new HtmlStreams();
                            ReportProcessor reportProcessor = new ReportProcessor();
                            System.Collections.Hashtable deviceInfo = new System.Collections.Hashtable();
                            InstanceReportSource instanceReportSource = new InstanceReportSource();
                            instanceReportSource.ReportDocument = reportTemplate;
                            // The same values are passed again as source parameters, with null
                            // Department and Location turned into empty strings and Title read
                            // from the template after the override above.
                            instanceReportSource.Parameters.Add(new Parameter("StartDate", message.StartDate.Value));
                            instanceReportSource.Parameters.Add(new Parameter("EndDate", message.EndDate.Value));
                            instanceReportSource.Parameters.Add(new Parameter("Department", message.Department == null ? "" : message.Department));
                            instanceReportSource.Parameters.Add(new Parameter("Title", reportTemplate.ReportParameters["Title"].Value));
                            instanceReportSource.Parameters.Add(new Parameter("ReportSettings", report.Settings));
                            instanceReportSource.Parameters.Add(new Parameter("Role", message.Role == null ? "" : message.Role));
                            instanceReportSource.Parameters.Add(new Parameter("LocalGroup", message.LocalGroup == null ? "" : message.LocalGroup));
                            instanceReportSource.Parameters.Add(new Parameter("Location", message.Location == null ? "" : message.Location));
                            instanceReportSource.Parameters.Add(new Parameter("UserRole", message.UserRole == null ? "" : message.UserRole));

                            string extension = string.Empty;
                            // The HTML5 output is gathered by htmlStreams through its stream
                            // callback and written out below.
                            reportProcessor.RenderReport("HTML5", instanceReportSource, deviceInfo, htmlStreams.CreateStreamCallback, out extension);
                            
                            guidFileName = Guid.NewGuid().ToString() + ".html";

                            // This path is relative, so the check compares it with the relative
                            // CachingFolder, both resolved against the current directory; a
                            // session id of ..\x gives CachedData\..\x\ReportContent, which
                            // resolves outside and is rejected.
                            string cacheTargetFolder = Path.Combine(CachingFolder, message.SessionId);
                            cacheTargetFolder = Path.Combine(cacheTargetFolder, ReportContentFolder);
                            if (!IsWithinFolder(CachingFolder, cacheTargetFolder))
                            {
                                throw new ArgumentException("Invalid session id.");
                            }
                            // Write receives the absolute store path and the relative cache
                            // folder; the value returned to the caller is the relative cache path
                            // plus the GUID file name.
                            htmlStreams.Write(reportStorePath, cacheTargetFolder, guidFileName);
                            reportFileName = Path.Combine(cacheTargetFolder, guidFileName);
                            break;

                        case DocumentFormat.Pdf:
                            // Always PDF here, since this case handles only DocumentFormat.Pdf.
                            string exportType = ParseExportFormat(message.ExportType);
                            var groupByType = report.GroupByType;
                            // Captured by the worker thread so that an exception raised there can
                            // be rethrown on this thread after Join.
                            Exception renderError = null;

                            //Add another thread to avoid report processor
                            //http://docs.telerik.com/reporting/implementing-aspnet-pages-on-server
                            Thread t = new Thread(() =>
                            {
                                try
                                {
                                    ReportProcessor reportProcessor1 = new ReportProcessor();
                                    System.Collections.Hashtable deviceInfo1 = new System.Collections.Hashtable();
                                    InstanceReportSource instanceReportSource1 = new InstanceReportSource();
                                    // Employee-grouped definitions get the location set directly
                                    // on the template, with null turned into an empty string.
                                    if (groupByType == ReportGroupByType.Employee)
                                    {
                                        reportTemplate.ReportParameters["Location"].Value = message.Location ?? "";
                                    }
                                    instanceReportSource1.ReportDocument = reportTemplate;
                                    RenderingResult result = reportProcessor1.RenderReport(exportType, instanceReportSource1, deviceInfo1);
                                    // A null result leaves reportFileName empty, which the caller
                                    // then receives.
                                    if (result != null)
                                    {
                                        guidFileName = Guid.NewGuid() + ".pdf";
                                        // PDFs go to the application temp folder under a GUID
                                        // name, not to reportStorePath.
                                        string appFolderPath = Path.Combine(StringFunctions.GetApplicationTempFolderPath(), guidFileName);
                                        WriteFile(result.DocumentBytes, appFolderPath);
                                        reportFileName = appFolderPath;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error(ex);
                                    renderError = ex;
                                }
                            }) { CurrentCulture = new System.Globalization.CultureInfo(message.UICulture) };
                            // The worker runs with the request's culture and must be set to STA
                            // before Start; Join blocks until rendering ends, so reportFileName
                            // and renderError are final before they are read below.
                            t.SetApartmentState(ApartmentState.STA);
                            t.Start();
                            t.Join();
                            if (renderError != null)
                            {
                                // Keeps the worker's exception as InnerException; ReportHandler
                                // then logs and rethrows it.
                                throw new InvalidOperationException("PDF report rendering failed.", renderError);
                            }
                            break;
                    }

                    // For web clients a PDF path is replaced by the id of a download ticket
                    // created from the file and its folder; then every occurrence of the console
                    // physical path is removed from the result, which leaves the already relative
                    // HTML path unchanged.
                    if (message.Client == ClientType.Web)
                    {
                        if (message.ExportType == DocumentFormat.Pdf)
                        {
                            DownloadTicket downloadTicket = DownloadTicket.CreateFromFile(reportFileName, message.SessionId, Path.GetDirectoryName(reportFileName));
                            reportFileName = downloadTicket.TicketId;
                        }
                        reportFileName = reportFileName.Replace(physicalPath, string.Empty);
                    }
                }
            }

            return reportFileName;
        }

        /// <summary>
        /// Writes a period into message.ReportType from the day count: over 31 gives Quarterly,
        /// over 7 Monthly, between 1 and 7 exclusive Weekly, and 1 or less Daily with the daily
        /// title. After widening, a same-day range of 00:00:00 to 23:59:59 is about 0.99 days, so
        /// Daily; ending six days later gives about 6.99, so Weekly.
        /// </summary>
        private static string SetCustomReportParameters(CreateReportRequest message)
        {
            string title = ReportResources.CustomReportTitle;

            double totalDays = (message.EndDate.Value - message.StartDate.Value).TotalDays;
            if (totalDays > 31)
                message.ReportType = ReportType.Quarterly;
            else if (totalDays > 7)
                message.ReportType = ReportType.Monthly;
            else if (totalDays < 7 && totalDays > 1)
                message.ReportType = ReportType.Weekly;
            else if (totalDays <= 1)
            {
                title = ReportResources.DailyReport;
                message.ReportType = ReportType.Daily;
            }

            return title;
        }

        /// <summary>
        /// Returns the first Report whose NameKey matches the period's general name key, or null
        /// when none matches.
        /// </summary>
        private static Report FetchReport(ReportType reportType)
        {
            Report report = null;

            using (PersistenceManager pm = new PersistenceManager())
            {
                using (Core.Interfaces.Repository.IPersistenceManager persistenceManager = pm.NativePersistenceManager())
                {
                    // The name key is bound as a named parameter rather than joined into the query
                    // text.
                    IQuery query = persistenceManager.Session.CreateQuery("select r from Dorneno.Kcs.Reports.Entities.Report r where r.NameKey=:NameKey");
                    query.SetTimeout(-1);  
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

                    //Get the general settings.
                    IList<Report> reports = query.List<Report>();
                    // If several definitions share a name key, only the first in list order is
                    // used.
                    if (reports != null && reports.Count > 0)
                    {
                        report = reports[0];
                    }
                }
            }

            return report;
        }

        /// <summary>
        /// Returns an empty string for either client type when the console physical path is
        /// unavailable, and creates the target folder when it is missing.
        /// </summary>
        private static string GetReportFileStorePath(string sessionId, ClientType clientType)
        {
            string reportStorePath = String.Empty;
            string physicalPath = StringFunctions.GetPhysicalPathForManagementConsole();
            if (!String.IsNullOrEmpty(physicalPath))
            {
                if (clientType == ClientType.Web)
                {
                    reportStorePath = Path.Combine(physicalPath, CachingFolder);
                    string cacheRootPath = reportStorePath;
                    // The session id is joined with a backslash, so a value such as ..\..\x would
                    // point outside CachedData; the check below throws ArgumentException in that
                    // case.
                    reportStorePath = Path.Combine(reportStorePath, sessionId + "\\" + ReportContentFolder);

                    if (!IsWithinFolder(cacheRootPath, reportStorePath))
                    {
                        throw new ArgumentException("Invalid session id.");
                    }

                    if (!Directory.Exists(reportStorePath))
                    {
                        Directory.CreateDirectory(reportStorePath);
                    }
                }
                else
                {
                    var scheduledReportsDirectory = Path.Combine(StringFunctions.GetApplicationTempFolderPath(),
                                                                 "ScheduledReports");

                    if (!Directory.Exists(scheduledReportsDirectory))
                    {
                        Directory.CreateDirectory(scheduledReportsDirectory);
                    }

                    reportStorePath = scheduledReportsDirectory;
                }
            }
            else
                Logger.Debug("Physical path of an application could not found");

            return reportStorePath;
        }

        /// <summary>
        /// Resolves both paths to full form and compares them ignoring case; the trailing separator
        /// added to the base means a sibling such as CachedDataX does not count as inside
        /// CachedData.
        /// </summary>
        private static bool IsWithinFolder(string baseFolder, string path)
        {
            string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Creates the file or overwrites an existing one, then writes the whole byte array.
        /// </summary>
        internal static void WriteFile(byte[] fileContent, string fileName)
        {
            FileStream fs = File.Create(fileName);
            fs.Write(fileContent, 0, fileContent.Length);
            fs.Close();
        }

        /// <summary>
        /// Maps a format to the rendering format name passed to RenderReport; Html, Browser and any
        /// other unlisted format give an empty string.
        /// </summary>
        internal static string ParseExportFormat(DocumentFormat exportType)
        {
            switch (exportType)
            {
                case DocumentFormat.Pdf:
                    return "PDF";
                case DocumentFormat.Docx:
                    return "DOCX";
                case DocumentFormat.Xlsx:
                    return "XLSX";
                case DocumentFormat.Rtf:
                    return "RTF";
                case DocumentFormat.Xls:
                    return "XLS";
            }
            return string.Empty;
        }

        #endregion
    }
}
