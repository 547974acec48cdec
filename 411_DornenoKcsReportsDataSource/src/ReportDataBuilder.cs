/*
 * Builds the data models for daily, weekly, monthly and quarterly reports. Each public method
 * first asks the inherited GetData for a model of the matching report type and casts it to the
 * period-specific class declared at the end of the file. It then fills extra properties from the
 * contact history, task, case-and-document and email handlers, passing each of them the same
 * report type. The four methods repeat one pattern: per-period series, a two-bar chart of created
 * cases and documents, an email total summed from the email periods, and a count of social media
 * contacts. The four data source classes only add the per-period list properties these methods
 * assign.
 */
using System;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Core.Global;
using System.Linq;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Users.Entities;

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// Declares no fields. Each method's output comes from the inherited GetData and the handler
    /// calls made inside that method.
    /// </summary>
    public class ReportDataBuilder : BaseReportDataBuilder
    {
        public ReportDataBuilder() : base() { }

        /// <summary>
        /// Fills only the daily extras. Unlike the other periods, it sets no contacts-per-period or
        /// handling-time series and keeps no per-period email list, only the email total. The
        /// dates, department, settings, location, weekend flag, roles and group go to GetData
        /// alone, and every later handler call gets just ReportType.Daily.
        /// </summary>
        public DailyReportDataSource GetDailyData(DateTime startDate, DateTime endDate, string departmentName, string reportSettings, string location, bool includeWeekend, string role, string localGroup, string userRole)
        {
            // GetData must return a DailyReportDataSource for the Daily type. With `as`, any other
            // type becomes null, and the first property assignment below then throws
            // NullReferenceException instead of this line throwing InvalidCastException.
            DailyReportDataSource reportDataSourceModel = GetData(Dtos.ReportType.Daily, startDate, endDate, departmentName, reportSettings, location, includeWeekend, role, localGroup, userRole) as DailyReportDataSource;

            reportDataSourceModel.SocialMediaContactsMetricTable = ContactHistoryHandler.GetSocialMediaContactMetricTableData(ContactTypeOption.SocialMedia, Dtos.ReportType.Daily);
            reportDataSourceModel.CallbackNotePerDay = TaskHandler.GetCallbackNotePerPeriod(Dtos.ReportType.Daily, Dtos.TaskType.CallbackNote);

            // One call supplies both the table rows and the two totals used for the chart, so a
            // single topic feeds both properties.
            CaseAndDocumentTopic caseAndDocument = CaseAndDocumentHandler.GetCaseAndDocumentTopic(Dtos.ReportType.Daily);
            reportDataSourceModel.CreatedCasesAndDocumentsCount = caseAndDocument.CaseAndDocumentList;

            // The chart gets two bars whenever at least one total is positive, even if the other
            // is zero. For example, 0 cases and 3 documents gives bars of 0 and 3. When both
            // totals are zero, the chart shows no bars rather than two zero bars.
            if (caseAndDocument.TotalCaseCreated > 0 || caseAndDocument.TotalDocumentCreated > 0)
            {
                reportDataSourceModel.CreatedCasesAndDocumentsCountForChart = new System.Collections.Generic.List<SimpleValue>
                {
                    new SimpleValue
                    {
                        Value = ReportResources.CreatedCasesTitle,
                        Total = caseAndDocument.TotalCaseCreated
                    },
                    new SimpleValue
                    {
                        Value = ReportResources.CreatedDocumentsTitle,
                        Total = caseAndDocument.TotalDocumentCreated
                    }
                };
            }
            else
            {
                // An empty list rather than null keeps the property set for code that enumerates
                // it.
                reportDataSourceModel.CreatedCasesAndDocumentsCountForChart = new System.Collections.Generic.List<SimpleValue>();
            }
            
            // Sums Value across the daily email periods starting from the int seed 0. For example,
            // values 4, 0 and 7 give 11, and an empty result gives 0.
            reportDataSourceModel.TotalEmailsHandled = EmailHandler.GetEmailsPerPeriod(Dtos.ReportType.Daily).Aggregate(0, (current, t) => current + t.Value);
            // Counts every item GetContactsOfSocialMediaType returns. No report type is passed, so
            // this call does not itself choose the daily period.
            reportDataSourceModel.TotalMessagesMade = ContactHistoryHandler.GetContactsOfSocialMediaType().Count();

            return reportDataSourceModel;
        }

        /// <summary>
        /// Adds the per-day series that the daily report lacks: contacts per day, handling times
        /// for phone, email and social media, and the emails-per-day list that the total is summed
        /// from.
        /// </summary>
        public WeeklyReportDataSource GetWeeklyData(DateTime startDate, DateTime endDate, string departmentName, string reportSettings, string location, bool includeWeekend, string role, string localGroup, string userRole)
        {
            // As in the daily builder, GetData must return a WeeklyReportDataSource, or the next
            // assignment throws NullReferenceException on the null from `as`.
            WeeklyReportDataSource reportDataSourceModel = GetData(Dtos.ReportType.Weekly, startDate, endDate, departmentName, reportSettings, location, includeWeekend, role, localGroup, userRole) as WeeklyReportDataSource;

            reportDataSourceModel.ContactsPerDay = ContactHistoryHandler.GetContactsPerPeriod(Dtos.ReportType.Weekly);
            // The three handling-time series differ only in the ContactTypeOption passed, so one
            // handler method serves phone, email and social media.
            reportDataSourceModel.ContactsPerHandlingTimeForPhone = ContactHistoryHandler.GetHandlingTimesPerPeriod(ContactTypeOption.Phone, Dtos.ReportType.Weekly);
            reportDataSourceModel.ContactsPerHandlingTimeForEmail = ContactHistoryHandler.GetHandlingTimesPerPeriod(ContactTypeOption.Email, Dtos.ReportType.Weekly);
            reportDataSourceModel.CallbackNotePerDay = TaskHandler.GetCallbackNotePerPeriod(Dtos.ReportType.Weekly, Dtos.TaskType.CallbackNote);
            reportDataSourceModel.ContactsPerHandlingTimeForSocialMedia = ContactHistoryHandler.GetHandlingTimesPerPeriod(ContactTypeOption.SocialMedia, Dtos.ReportType.Weekly);
            reportDataSourceModel.SocialMediaContactsMetricTable = ContactHistoryHandler.GetSocialMediaContactMetricTableData(ContactTypeOption.SocialMedia, Dtos.ReportType.Weekly);

            CaseAndDocumentTopic caseAndDocument = CaseAndDocumentHandler.GetCaseAndDocumentTopic(Dtos.ReportType.Weekly);
            reportDataSourceModel.CreatedCasesAndDocumentsCount = caseAndDocument.CaseAndDocumentList;

            // Same chart rule as the daily report: two bars if either total is positive, otherwise
            // an empty list.
            if (caseAndDocument.TotalCaseCreated > 0 || caseAndDocument.TotalDocumentCreated > 0)
            {
                reportDataSourceModel.CreatedCasesAndDocumentsCountForChart = new System.Collections.Generic.List<SimpleValue>
                {
                    new SimpleValue
                    {
                        Value = ReportResources.CreatedCasesTitle,
                        Total = caseAndDocument.TotalCaseCreated
                    },
                    new SimpleValue
                    {
                        Value = ReportResources.CreatedDocumentsTitle,
                        Total = caseAndDocument.TotalDocumentCreated
                    }
                };
            }
            else
            {
                reportDataSourceModel.CreatedCasesAndDocumentsCountForChart = new System.Collections.Generic.List<SimpleValue>();
            }

            // The per-day list is stored first and then summed, so the total matches the series as
            // assigned here. Replacing EmailsPerDay later would leave TotalEmailsHandled out of
            // step.
            reportDataSourceModel.EmailsPerDay = EmailHandler.GetEmailsPerPeriod(Dtos.ReportType.Weekly);
            reportDataSourceModel.TotalEmailsHandled = reportDataSourceModel.EmailsPerDay.Aggregate(0, (current, t) => current + t.Value);
            reportDataSourceModel.TotalMessagesMade = ContactHistoryHandler.GetContactsOfSocialMediaType().Count();

            return reportDataSourceModel;
        }

        /// <summary>
        /// Mirrors the weekly builder with ReportType.Monthly. The series go into the properties
        /// named per week rather than per day.
        /// </summary>
        public MonthlyReportDataSource GetMonthlyData(DateTime startDate, DateTime endDate, string departmentName, string reportSettings, string location, bool includeWeekend, string role, string localGroup, string userRole)
        {
            // Requires GetData to return a MonthlyReportDataSource. A null from the `as` cast
            // surfaces as NullReferenceException on the next assignment.
            MonthlyReportDataSource reportDataSourceModel = GetData(Dtos.ReportType.Monthly, startDate, endDate, departmentName, reportSettings, location, includeWeekend, role, localGroup, userRole) as MonthlyReportDataSource;

            reportDataSourceModel.ContactsPerWeek = ContactHistoryHandler.GetContactsPerPeriod(Dtos.ReportType.Monthly);
            reportDataSourceModel.ContactsPerHandlingTimeForPhone = ContactHistoryHandler.GetHandlingTimesPerPeriod(ContactTypeOption.Phone, Dtos.ReportType.Monthly);
            reportDataSourceModel.ContactsPerHandlingTimeForEmail = ContactHistoryHandler.GetHandlingTimesPerPeriod(ContactTypeOption.Email, Dtos.ReportType.Monthly);
            reportDataSourceModel.CallbackNotePerWeek = TaskHandler.GetCallbackNotePerPeriod(Dtos.ReportType.Monthly, Dtos.TaskType.CallbackNote);
            reportDataSourceModel.ContactsPerHandlingTimeForSocialMedia = ContactHistoryHandler.GetHandlingTimesPerPeriod(ContactTypeOption.SocialMedia, Dtos.ReportType.Monthly);
            reportDataSourceModel.SocialMediaContactsMetricTable = ContactHistoryHandler.GetSocialMediaContactMetricTableData(ContactTypeOption.SocialMedia, Dtos.ReportType.Monthly);

            CaseAndDocumentTopic caseAndDocument = CaseAndDocumentHandler.GetCaseAndDocumentTopic(Dtos.ReportType.Monthly);
            reportDataSourceModel.CreatedCasesAndDocumentsCount = caseAndDocument.CaseAndDocumentList;

            // Two bars when either count is positive, otherwise an empty list. For example, 5
            // cases and 0 documents still yields both bars.
            if (caseAndDocument.TotalCaseCreated > 0 || caseAndDocument.TotalDocumentCreated > 0)
            {
                reportDataSourceModel.CreatedCasesAndDocumentsCountForChart = new System.Collections.Generic.List<SimpleValue>
                {
                    new SimpleValue
                    {
                        Value = ReportResources.CreatedCasesTitle,
                        Total = caseAndDocument.TotalCaseCreated
                    },
                    new SimpleValue
                    {
                        Value = ReportResources.CreatedDocumentsTitle,
                        Total = caseAndDocument.TotalDocumentCreated
                    }
                };
            }
            else
            {
                reportDataSourceModel.CreatedCasesAndDocumentsCountForChart = new System.Collections.Generic.List<SimpleValue>();
            }

            // The list is kept on the model and then summed, so the monthly total is taken from
            // exactly the series the report shows.
            reportDataSourceModel.EmailsPerWeek = EmailHandler.GetEmailsPerPeriod(Dtos.ReportType.Monthly);
            // The seed 0 makes an empty EmailsPerWeek list give a total of 0 rather than throwing,
            // as Aggregate without a seed would.
            reportDataSourceModel.TotalEmailsHandled = reportDataSourceModel.EmailsPerWeek.Aggregate(0, (current, t) => current + t.Value);
            reportDataSourceModel.TotalMessagesMade = ContactHistoryHandler.GetContactsOfSocialMediaType().Count();

            return reportDataSourceModel;
        }

        /// <summary>
        /// Same steps with ReportType.Quarterly, stored in the properties named per month.
        /// </summary>
        public QuarterlyReportDataSource GetQuarterlyData(DateTime startDate, DateTime endDate, string departmentName, string reportSettings, string location, bool includeWeekend, string role, string localGroup, string userRole)
        {
            // Requires GetData to return a QuarterlyReportDataSource, since a null from `as` fails
            // on the next line.
            QuarterlyReportDataSource reportDataSourceModel = GetData(Dtos.ReportType.Quarterly, startDate, endDate, departmentName, reportSettings, location, includeWeekend, role, localGroup, userRole) as QuarterlyReportDataSource;

            reportDataSourceModel.ContactsPerMonth = ContactHistoryHandler.GetContactsPerPeriod(Dtos.ReportType.Quarterly);
            reportDataSourceModel.ContactsPerHandlingTimeForPhone = ContactHistoryHandler.GetHandlingTimesPerPeriod(ContactTypeOption.Phone, Dtos.ReportType.Quarterly);
            reportDataSourceModel.ContactsPerHandlingTimeForEmail = ContactHistoryHandler.GetHandlingTimesPerPeriod(ContactTypeOption.Email, Dtos.ReportType.Quarterly);
            reportDataSourceModel.CallbackNotePerMonth = TaskHandler.GetCallbackNotePerPeriod(Dtos.ReportType.Quarterly, Dtos.TaskType.CallbackNote);
            reportDataSourceModel.ContactsPerHandlingTimeForSocialMedia = ContactHistoryHandler.GetHandlingTimesPerPeriod(ContactTypeOption.SocialMedia, Dtos.ReportType.Quarterly);
            reportDataSourceModel.SocialMediaContactsMetricTable = ContactHistoryHandler.GetSocialMediaContactMetricTableData(ContactTypeOption.SocialMedia, Dtos.ReportType.Quarterly);

            CaseAndDocumentTopic caseAndDocument = CaseAndDocumentHandler.GetCaseAndDocumentTopic(Dtos.ReportType.Quarterly);
            reportDataSourceModel.CreatedCasesAndDocumentsCount = caseAndDocument.CaseAndDocumentList;

            // Same rule as the other periods: both bars if either total is above zero, otherwise
            // an empty chart list.
            if (caseAndDocument.TotalCaseCreated > 0 || caseAndDocument.TotalDocumentCreated > 0)
            {
                reportDataSourceModel.CreatedCasesAndDocumentsCountForChart = new System.Collections.Generic.List<SimpleValue>
                {
                    new SimpleValue
                    {
                        Value = ReportResources.CreatedCasesTitle,
                        Total = caseAndDocument.TotalCaseCreated
                    },
                    new SimpleValue
                    {
                        Value = ReportResources.CreatedDocumentsTitle,
                        Total = caseAndDocument.TotalDocumentCreated
                    }
                };
            }
            else
            {
                reportDataSourceModel.CreatedCasesAndDocumentsCountForChart = new System.Collections.Generic.List<SimpleValue>();
            }

            reportDataSourceModel.EmailsPerMonth = EmailHandler.GetEmailsPerPeriod(Dtos.ReportType.Quarterly);
            // Summed from EmailsPerMonth with seed 0. For example, three months of 10, 12 and 8
            // give 30.
            reportDataSourceModel.TotalEmailsHandled = reportDataSourceModel.EmailsPerMonth.Aggregate(0, (current, t) => current + t.Value);
            reportDataSourceModel.TotalMessagesMade = ContactHistoryHandler.GetContactsOfSocialMediaType().Count();

            return reportDataSourceModel;
        }
    }

    /// <summary>
    /// Adds only the callback-note series to the shared base model. The daily builder writes its
    /// other values into properties inherited from BaseReportDataSource.
    /// </summary>
    public class DailyReportDataSource : BaseReportDataSource
    {
        #region Properties
        public System.Collections.Generic.List<CallbackNotePerPeriod> CallbackNotePerDay { get; set; }
        #endregion
        #region Constructors
        public DailyReportDataSource() : base() { }
        #endregion
    }

    /// <summary>
    /// Per-day lists for the weekly report. GetWeeklyData assigns all three, and EmailsPerDay is
    /// also the source of TotalEmailsHandled.
    /// </summary>
    public class WeeklyReportDataSource : BaseReportDataSource
    {
        #region Properties
        public System.Collections.Generic.List<ContactsPerPeriod> ContactsPerDay { get; set; }
        public System.Collections.Generic.List<CallbackNotePerPeriod> CallbackNotePerDay { get; set; }
        public System.Collections.Generic.List<EmailsPerPeriod> EmailsPerDay { get; set; }
        #endregion
        #region Constructors
        public WeeklyReportDataSource() : base() { }
        #endregion
    }

    /// <summary>
    /// Lists named per week, filled by GetMonthlyData with results requested for
    /// ReportType.Monthly. EmailsPerWeek feeds TotalEmailsHandled.
    /// </summary>
    public class MonthlyReportDataSource : BaseReportDataSource
    {
        #region Properties
        public System.Collections.Generic.List<ContactsPerPeriod> ContactsPerWeek { get; set; }
        public System.Collections.Generic.List<CallbackNotePerPeriod> CallbackNotePerWeek { get; set; }
        public System.Collections.Generic.List<EmailsPerPeriod> EmailsPerWeek { get; set; }
        #endregion
        #region Constructors
        public MonthlyReportDataSource() : base() { }
        #endregion
    }

    /// <summary>
    /// Lists named per month, filled by GetQuarterlyData with results requested for
    /// ReportType.Quarterly. EmailsPerMonth feeds TotalEmailsHandled.
    /// </summary>
    public class QuarterlyReportDataSource : BaseReportDataSource
    {
        #region Properties
        public System.Collections.Generic.List<ContactsPerPeriod> ContactsPerMonth { get; set; }
        public System.Collections.Generic.List<CallbackNotePerPeriod> CallbackNotePerMonth { get; set; }
        public System.Collections.Generic.List<EmailsPerPeriod> EmailsPerMonth { get; set; }
        #endregion
        #region Constructors
        public QuarterlyReportDataSource() : base() { }
        #endregion
    }
}
