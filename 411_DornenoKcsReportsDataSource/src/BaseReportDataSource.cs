/*
 * Holds the results of one report run as plain settable properties. BaseReportDataBuilder.GetData
 * fills them on a Daily, Weekly, Monthly or Quarterly subclass instance. It then returns the
 * object through this base type. Some values are derived from others, such as chart series from
 * their tables and totals from list counts.
 */
using Dorneno.Kcs.Reports.Dtos;
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.DataSource
{
    public class BaseReportDataSource
    {
        public List<ContactsPerChannel> ContactsPerChannel { get; set; }
        public List<ContactsHandlingType> ContactsPerHandling { get; set; }
        public List<ContactsPerPeriod> ContactsPerHandlingTimeNormForPhone { get; set; }
        /// <summary>
        /// When there are no phone norm rows, GetData sets this to the text "0 (0%)" in both
        /// values.
        /// </summary>
        public ContactsPerPeriodWithPercentage ContactsPerHandlingTimeNormTableDataForPhone { get; set; }
        public List<ContactsPerPeriod> ContactsPerHandlingTimeForPhone { get; set; }
        public List<ContactsPerPeriod> ContactsPerHandlingTimeNormForEmail { get; set; }
        public ContactsPerPeriodWithPercentage ContactsPerHandlingTimeNormTableDataForEmail { get; set; }
        public ContactsPerPeriod ContactsPerHandlingTimeNormTableDataForLetter { get; set; }
        public List<ContactsPerPeriod> ContactsPerHandlingTimeForEmail { get; set; }
        public List<ContactsPerQuestion> ContactsPerCallbackAttempt { get; set; }
        public List<ContactsPerQuestion> ContactsPerQuestions { get; set; }
        public List<ContactsPerAnswer> ContactsPerAnswers { get; set; }
        /// <summary>
        /// The four totals below are counts of the contact lists the builder fetched.
        /// </summary>
        public int TotalFailedAttempts { get; set; }
        public int TotalContactHistories { get; set; }
        public int TotalPhoneContacts { get; set; }
        public int TotalEmailContacts { get; set; }
        /// <summary>
        /// Empty when created, handled and pending callback-note totals are all zero. Otherwise it
        /// holds three entries in the order created, handled, pending.
        /// </summary>
        public List<SimpleValue> CallbackNoteStatusCounts { get; set; }
        public CallbackNoteServiceDuration CallbackNoteHandlingTime { get; set; }
        public int TotalCallbackNotesCreated { get; set; }
        public List<CaseAndDocumentValue> CreatedCasesAndDocumentsCount { get; set; }
        public List<SimpleValue> CreatedCasesAndDocumentsCountForChart { get; set; }
        public List<PopularItem> TopPopularProductItemList { get; set; }
        public List<PopularItem> TopPopularFaqItemList { get; set; }
        public List<PopularItem> TopPopularThemeItemList { get; set; }
        public List<PopularItem> TopPopularTagItemList { get; set; }
        public PhoneTopic PhoneTopic { get; set; }
        /// <summary>
        /// Built by PhoneHandler from PhoneTopic.
        /// </summary>
        public List<SimpleValue> PhoneTopicForChart { get; set; }
        public PhoneCallInsights PhoneCallInsights { get; set; }
        public int TotalCallsMade { get; set; }
        public int TotalMessagesMade { get; set; }
        public List<EmailsPerPeriod> EmailsPerPeriod { get; set; }
        public int TotalEmailsHandled { get; set; }
        public List<EmailWorkingData> EmailWorkingTableData { get; set; }
        public List<EmailCompletedInDurationData> EmailCompletedInDurationTableData { get; set; }
        public List<EmailContactSummary> EmailContactSummary { get; set; }
        public List<EmailMailboxSummary> EmailMailboxSummary { get; set; }
        /// <summary>
        /// Empty list, not null, when the EMPLOYEESUMMARY section is disabled.
        /// </summary>
        public List<EmployeeSummary> EmployeeSummary { get; set; }
        /// <summary>
        /// These two stay null when the EMPLOYEEPRODUCTIVITYSUMMARY section is off.
        /// </summary>
        public List<ChannelsWiseEmployeeSummary> EmployeeChannelWiseSummary { get; set; }
        public List<StatusWiseEmployeeSummary> EmployeeStatusWiseSummary { get; set; }
        public List<ChannelWiseEmployeeSummary> EmployeeEmailWiseSummary { get; set; }
        public List<ChannelWiseEmployeeSummary> EmployeePhoneWiseSummary { get; set; }
        public List<ChannelWiseEmployeeSummary> EmployeeLetterWiseSummary { get; set; }
        public List<EmployeeWiseEmailHandlingSummary> EmployeeWiseEmailHandlingData { get; set; }
        public List<TopicWiseEmployeeSummary> ProductWiseEmployeeSummary { get; set; }
        public List<TopicWiseEmployeeSummary> QuestionWiseEmployeeSummary { get; set; }
        public List<TopicWiseEmployeeSummary> ThemepageWiseEmployeeSummary { get; set; }
        public List<QuestionWiseAnswer> QuestionWiseAnswerSummary { get; set; }
        public List<ChannelWiseAnswer> ChannelWiseAnswerSummary { get; set; }
        public List<QuestionAnswerWiseEmployee> QuestionAnswerWiseEmployeeSummary { get; set; }
        public List<ContactsPerPeriod> ContactsPerHandlingTimeNormForSocialMedia { get; set; }
        public List<ContactsPerSocialType> ContactsPerHandlingTimeNormTableDataForSocialMedia { get; set; }
        public List<ContactsPerPeriod> ContactsPerHandlingTimeForSocialMedia { get; set; }
        public List<ContactsPerPeriod> SocialMediaContactsMetric { get; set; }
        public List<ContactsPerSocialType> SocialMediaContactsMetricTable { get; set; }
        public LetterCount LetterCountForTable { get; set; }
        /// <summary>
        /// Derived from LetterCountForTable.
        /// </summary>
        public List<SimpleValue> LetterCountForChart { get; set; }
        public LetterContactSummary LetterContactSummary { get; set; }
        public LetterHandlingSummary LetterHandlingSummary { get; set; }
    }
}
