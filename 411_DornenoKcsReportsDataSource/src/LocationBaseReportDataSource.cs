/*
 * Holds every per-location table, graph series and total that a period report needs, and exposes
 * the builder's GetData through public weekly, monthly and quarterly methods. Each public method
 * passes its own ReportType, so GetData creates the matching empty subclass and the method casts
 * the result back with `as`. The subclasses add no members and only mark which period a result
 * belongs to. SimpleValue is a general row with a label, a location, several totals and a
 * percentage.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// Every property is filled once by GetData. Most lists come in pairs: a table form and a Graph
    /// form built from the same data.
    /// </summary>
    public class LocationBaseReportDataSource
    {
        /// <summary>
        /// ContactsPerPeriod and ContactsPerPeriodGraph come from one handler call, with the table
        /// flag set to true and false respectively.
        /// </summary>
        public List<LocationPerPeriod> ContactsPerPeriod { get; set; }
        public List<LocationPerPeriod> ContactsPerPeriodGraph { get; set; }

        //Contacts
        public List<SimpleValue> ContactsPerChannel { get; set; }
        public List<LocationPerPeriod> ContactsPerChannelGraph { get; set; }

        public List<SimpleValue> ContactsPerHandling { get; set; }
        public List<LocationPerPeriod> ContactsPerHandlingGraph { get; set; }

        //ContactsHandlingTime
        public List<ContactsPerLocationPeriod> ContactsPerHandlingTimeForPhone { get; set; }
        public List<LocationPerPeriod> ContactsPerHandlingTimeForPhoneGraph { get; set; }

        public List<ContactsPerLocationPeriod> ContactsPerHandlingTimeForEmail { get; set; }
        public List<LocationPerPeriod> ContactsPerHandlingTimeForEmailGraph { get; set; }

        public List<SimpleValue> ContactsPerHandlingTimeNormForPhone { get; set; }
        public List<LocationPerPeriod> ContactsPerHandlingTimeNormForPhoneGraph { get; set; }

        public List<SimpleValue> ContactsPerHandlingTimeNormForEmail { get; set; }
        public List<LocationPerPeriod> ContactsPerHandlingTimeNormForEmailGraph { get; set; }

        public List<LocationPerPeriod> ContactsPerCallbackAttempt { get; set; }

        public List<LocationPerPeriod> ContactsPerQuestions { get; set; }
        public List<LocationPerPeriod> ContactsPerAnswers { get; set; }
        public List<LocationPerPeriod> ContactsPerRoles { get; set; }

        /// <summary>
        /// These counts are taken from the location-filtered lists, so they are 0 when the cache
        /// lists no locations.
        /// </summary>
        public int TotalFailedAttempts { get; set; }
        public int TotalContactHistories { get; set; }
        public int TotalPhoneContacts { get; set; }
        public int TotalEmailContacts { get; set; }

        //Phone
        public List<LocationPhoneSummary> PhoneTopic { get; set; }
        /// <summary>
        /// GetData adds the forwarded and directly handled calls of each phone topic to this total.
        /// TotalMessagesMade counts social-media contacts without the location filter.
        /// </summary>
        public int TotalCallsMade { get; set; }
        public int TotalMessagesMade { get; set; }

        //Email
        public List<LocationPerPeriod> EmailsPerPeriod { get; set; }
        public int TotalEmailsHandled { get; set; }

        //CallbackNote
        public List<LocationPerPeriod> CallbackNotePerPeriod { get; set; }
        public List<LocationPerPeriod> CallbackNoteStatusCountsGraph { get; set; }
        public List<SimpleValue> CallbackNoteHandlingTime { get; set; }
        /// <summary>
        /// Set from the Total of the created-task SimpleValue, which is 0 when no locations are
        /// cached.
        /// </summary>
        public int TotalCallbackNotesCreated { get; set; }

        //Cases and documents
        public List<CaseAndDocumentLocationTopic> CreatedCasesAndDocumentsCount { get; set; }
        public List<LocationPerPeriod> CreatedCasesAndDocumentsCountGraph { get; set; }
        /// <summary>
        /// Both counts are forced to 0 when the cache lists no locations.
        /// </summary>
        public int TotalCases { get; set; }
        public int TotalDocuments { get; set; }

        //KnowledgeBase
        public List<LocationPerPeriod> TopPopularProductItemList { get; set; }
        public List<LocationPerPeriod> TopUnsuccessfulAttempstList { get; set; }
        public List<LocationPerPeriod> TopPopularFaqItemList { get; set; }
        public List<LocationPerPeriod> TopPopularThemeItemList { get; set; }

        //Employee
        public List<EmployeeLocationSummary> EmployeeSummary { get; set; }
        public List<TopicWiseEmployeeSummary> ProductWiseLocationEmployeeSummary { get; set; }
        public List<TopicWiseEmployeeSummary> QuestionWiseLocationEmployeeSummary { get; set; }
        public List<TopicWiseEmployeeSummary> ThemepageWiseLocationEmployeeSummary { get; set; }
        public List<QuestionWiseAnswer> QuestionWiseLocationAnswerSummary { get; set; }
        public List<ChannelWiseAnswer> ChannelWiseAnswerLocationSummary { get; set; }
        public List<QuestionAnswerWiseEmployee> QuestionAnswerWiseLocationEmployeeSummary { get; set; }

        //ContactsHandlingTimeForSocialMedia
        public List<SimpleValue> ContactsPerHandlingTimeNormTableDataForSocialMedia { get; set; }
        public List<LocationPerPeriod> ContactsPerHandlingTimeNormForSocialMediaGraph { get; set; }
        public List<ContactsPerLocationPeriod> ContactsPerHandlingTimeForSocialMedia { get; set; }
        public List<LocationPerPeriod> ContactsPerHandlingTimeForSocialMediaGraph { get; set; }
        public List<SimpleValue> SocialMediaMetricTableData { get; set; }
    }

    /// <summary>
    /// Each method fixes the ReportType, so the `as` cast always meets the subclass GetData created
    /// for that value.
    /// </summary>
    public class LocationReportDataBuilder : LocationBaseReportDataBuilder
    {
        public WeeklyLocationReportDataSource GetWeeklyData(DateTime startDate, DateTime endDate, String departmentName, string reportSettings, bool includeWeekend, string role, string localGroup)
        {
            return GetData(ReportType.Weekly, startDate, endDate, departmentName, reportSettings, includeWeekend, role, localGroup) as WeeklyLocationReportDataSource;
        }

        public MonthlyLocationReportDataSource GetMonthlyData(DateTime startDate, DateTime endDate, String departmentName, string reportSettings, bool includeWeekend, string role, string localGroup)
        {
            return GetData(ReportType.Monthly, startDate, endDate, departmentName, reportSettings, includeWeekend, role, localGroup) as MonthlyLocationReportDataSource;
        }

        public QuarterlyLocationReportDataSource GetQuarterlyData(DateTime startDate, DateTime endDate, String departmentName, string reportSettings, bool includeWeekend, string role, string localGroup)
        {
            return GetData(ReportType.Quarterly, startDate, endDate, departmentName, reportSettings, includeWeekend, role, localGroup) as QuarterlyLocationReportDataSource;
        }
    }

    /// <summary>
    /// Adds nothing to the base class, and the type alone marks the result as weekly. The same
    /// holds for the monthly and quarterly classes below.
    /// </summary>
    public class WeeklyLocationReportDataSource : LocationBaseReportDataSource
    {
    }

    public class MonthlyLocationReportDataSource : LocationBaseReportDataSource
    {
    }

    public class QuarterlyLocationReportDataSource : LocationBaseReportDataSource
    {
    }

    /// <summary>
    /// A general row shared by several tables. All integer totals default to 0 and the percentage
    /// to 0.0. Of these members, GetData itself reads only Total.
    /// </summary>
    public class SimpleValue
    {
        public string Value { get; set; }
        public Int32 Total { get; set; }
        public string Location { get; set; }
        public Int32 Total1 { get; set; }
        public Int32 Total2 { get; set; }
        public Int32 Total3 { get; set; }
        public Int32 Total4 { get; set; }
        public Double Percentage { get; set; }
    }
}
