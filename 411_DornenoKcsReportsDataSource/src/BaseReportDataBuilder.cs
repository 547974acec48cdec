/*
 * Gathers every figure for one contact-centre report into a BaseReportDataSource. GetData first
 * stores the period, department, location, weekend flag, role, group and user role in fields and
 * derives a ReportSettings object. It then reads the handler properties. Each property builds its
 * handler once from those fields, loads its data and caches it for the builder's lifetime. GetData
 * pulls contact-history lists once and passes them into the phone, email, letter and employee
 * handlers. The fields must therefore be set before any handler property is first read.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Dtos;
using log4net;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// Lazily builds and caches one handler per data area, all sharing a single persistence
    /// manager. Each handler is built once per builder instance from the field values current at
    /// its first access. Changing StartDate, EndDate or DepartmentName later does not reach a
    /// handler that already exists.
    /// </summary>
    public class BaseReportDataBuilder
    {
        /// <summary>
        /// Report-specific persistence manager created in the constructor and passed to every
        /// handler.
        /// </summary>
        private IPersistenceManager persistenceManager;

        private DateTime startDate;
        private DateTime endDate;
        private string location;
        private ReportSettings reportSettings;
        /// <summary>
        /// Starts empty, so handler properties read before GetData receive an empty department
        /// rather than null.
        /// </summary>
        private string departmentName = string.Empty;
        /// <summary>
        /// Set only by GetData and copied into handlers when they are created.
        /// </summary>
        private bool _includeWeekend;
        private string _role;
        private string _localGroup;
        private string _userRole;
        /// <summary>
        /// Handler caches, each null until its property is first read.
        /// </summary>
        private ContactHistoryHandler _contactHistoryHandler;
        private TaskHandler _taskHandler;
        private CaseAndDocumentHandler _caseAndDocumentHandler;
        private FaqHandler _faqHandler;
        private ProductHandler _productHandler;
        private ThemepageHandler _themepageHandler;
        private PhoneHandler _phoneHandler;
        private EmailHandler _emailHandler;
        private EmployeeHandler _employeeHandler;
        private LetterHandler _letterHandler;

        public BaseReportDataBuilder()
        {
            // Takes the report persistence manager from a fresh PersistenceManager rather than
            // using that instance directly.
            PersistenceManager persistenceMan = new PersistenceManager();
            persistenceManager = persistenceMan.ReportPersistenceManager();
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public string DepartmentName { get => departmentName; set => departmentName = value; }

        public ContactHistoryHandler ContactHistoryHandler
        {
            get
            {
                if (_contactHistoryHandler == null)
                {
                    // Besides the shared arguments, this handler also receives _role, which
                    // GetData has stripped of line breaks. It loads its contact-history list
                    // straight away, so later Get calls work on that loaded list.
                    _contactHistoryHandler = new ContactHistoryHandler(persistenceManager, startDate, endDate, departmentName, location, _includeWeekend, _role, _localGroup, _userRole);
                    _contactHistoryHandler.InitContactHistoryList();
                }
                return _contactHistoryHandler;
            }
        }
        public TaskHandler TaskHandler
        {
            get
            {
                if (_taskHandler == null)
                {
                    _taskHandler = new TaskHandler(persistenceManager, startDate, endDate, departmentName, location, _includeWeekend, _localGroup, _userRole);
                    _taskHandler.InitTaskList();
                }
                return _taskHandler;
            }
        }
        public CaseAndDocumentHandler CaseAndDocumentHandler
        {
            get
            {
                if (_caseAndDocumentHandler == null)
                {
                    // One handler covers both cases and documents, so both lists are loaded on
                    // creation.
                    _caseAndDocumentHandler = new CaseAndDocumentHandler(persistenceManager, startDate, endDate, departmentName, location, _includeWeekend, _localGroup, _userRole);
                    _caseAndDocumentHandler.InitCaseList();
                    _caseAndDocumentHandler.InitDocumentList();
                }
                return _caseAndDocumentHandler;
            }
        }
        public FaqHandler FaqHandler
        {
            get
            {
                if (_faqHandler == null)
                {
                    // The FAQ, product and theme-page handlers take no weekend flag.
                    _faqHandler = new FaqHandler(persistenceManager, startDate, endDate, departmentName, location, _localGroup, _userRole);
                    _faqHandler.InitFaqList();
                }
                return _faqHandler;
            }
        }
        public ProductHandler ProductHandler
        {
            get
            {
                if (_productHandler == null)
                {
                    _productHandler = new ProductHandler(persistenceManager, startDate, endDate, departmentName, location, _localGroup, _userRole);
                    _productHandler.InitProductList();
                }
                return _productHandler;
            }
        }
        public ThemepageHandler ThemepageHandler
        {
            get
            {
                if (_themepageHandler == null)
                {
                    _themepageHandler = new ThemepageHandler(persistenceManager, startDate, endDate, departmentName, location, _localGroup, _userRole);
                    _themepageHandler.InitThemepageList();
                }
                return _themepageHandler;
            }
        }
        public PhoneHandler PhoneHandler
        {
            get
            {
                if (_phoneHandler == null)
                {
                    _phoneHandler = new PhoneHandler(persistenceManager, startDate, endDate, departmentName, location, _includeWeekend, _localGroup, _userRole);
                    _phoneHandler.InitPhoneList();
                }
                return _phoneHandler;
            }
        }
        public EmailHandler EmailHandler
        {
            get
            {
                if (_emailHandler == null)
                {
                    _emailHandler = new EmailHandler(persistenceManager, startDate, endDate, departmentName, location, _includeWeekend, _localGroup, _userRole);
                    _emailHandler.InitEmailList();
                }
                return _emailHandler;
            }
        }
        public EmployeeHandler EmployeeHandler
        {
            get
            {
                // Reads reportSettings and the _contactHistoryHandler field directly rather than
                // the ContactHistoryHandler property. Both must already be set up when this runs.
                // GetData does this by creating the settings first and reading
                // ContactHistoryHandler before any EmployeeHandler use.
                if (_employeeHandler == null)
                {
                    // BaseOnType is "Employee" only when department, group and user role were all
                    // empty. In that case the department comes from
                    // reportSettings.EmployeeSummaryDepartment, because departmentName would be
                    // empty.
                    if (string.Compare(reportSettings.BaseOnType, "Employee", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        _employeeHandler = new EmployeeHandler(persistenceManager, startDate, endDate, reportSettings.EmployeeSummaryDepartment, location, _includeWeekend, _role, _localGroup, _userRole);
                    }
                    else
                    {
                        _employeeHandler = new EmployeeHandler(persistenceManager, startDate, endDate, departmentName, location, _includeWeekend, _role, _localGroup, _userRole);
                    }
                    // Reuses the contact-history list already loaded rather than querying again.
                    // It passes the EMPLOYEEPRODUCTIVITYSUMMARY section flag through.
                    _employeeHandler.InitEmployeeList(_contactHistoryHandler.cachedContactHistoryDtoList, reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"]);
                }
                return _employeeHandler;
            }
        }
        public LetterHandler LetterHandler
        {
            get
            {
                if (_letterHandler == null)
                {
                    // Created without a load call; data reaches it through the contact lists that
                    // GetData passes in.
                    _letterHandler = new LetterHandler(persistenceManager, startDate, endDate, departmentName, location, _includeWeekend, _role, _localGroup, _userRole);
                }
                return _letterHandler;
            }
        }

        /// <summary>
        /// Builds the report in one pass. It initialises the cache, derives settings, stores the
        /// parameters, creates the typed data source, then fills its properties area by area. Later
        /// steps reuse lists fetched in earlier ones.
        /// </summary>
        protected BaseReportDataSource GetData(ReportType reportType, DateTime startDate, DateTime endDate, string departmentName, string settings, string location, bool includeWeekend,
            string role, string localGroup, string userRole)
        {
            // Runs before any handler is created, so handlers built below see the cache set up for
            // this location.
            CacheManager.InitCache(location);
            reportSettings = new ReportSettings(settings);
            reportSettings.DepartmentName = departmentName;
            reportSettings.LocalGroup = localGroup;
            reportSettings.UserRole = userRole;
            // Picks the grouping basis by precedence: department, then group, then user role,
            // otherwise employee. For example, an empty department with localGroup "North" gives
            // "Group" even when userRole is also set.
            if(!string.IsNullOrEmpty(departmentName))
            {
                reportSettings.BaseOnType = "Department";
            }
            else if(!string.IsNullOrEmpty(localGroup))
            {
                reportSettings.BaseOnType = "Group";
            }
            else if (!string.IsNullOrEmpty(userRole))
            {
                reportSettings.BaseOnType = "UserRole";
            }
            else 
            {
                reportSettings.BaseOnType = "Employee";
            }
            // These assignments must come before the first handler property read below, since
            // handlers copy these fields when they are constructed.
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this.location = location;
            this._includeWeekend = includeWeekend;
            // Removes line feeds and carriage returns, so "Agent\r\n" becomes "Agent". A null or
            // empty role becomes string.Empty.
            this._role = !string.IsNullOrEmpty(role) ? role.Replace("\n", "").Replace("\r", "") : string.Empty;
            this._localGroup = localGroup;
            this._userRole = userRole;

            // These reads are the first access to the email, phone and letter handlers, so they
            // also create them with the fields just assigned. The per-section answer settings are
            // applied before any of their data is requested.
            this.EmailHandler.SetEmailAnswers(reportSettings.SectionSettings["EMAILMETRIC"]);
            this.PhoneHandler.SetAnswers(reportSettings.SectionSettings["PHONEMETRIC"]);
            this.LetterHandler.SetLetterAnswers(reportSettings.SectionSettings["LETTERMETRIC"]);

            BaseReportDataSource reportDataSource = null;
            // The period type decides only the concrete data-source class. It is also passed later
            // to EmailHandler.GetEmailsPerPeriod.
            switch (reportType)
            {
                case ReportType.Daily:
                    reportDataSource = new DailyReportDataSource();
                    break;
                case ReportType.Weekly:
                    reportDataSource = new WeeklyReportDataSource();
                    break;
                case ReportType.Monthly:
                    reportDataSource = new MonthlyReportDataSource();
                    break;
                case ReportType.Quarterly:
                    reportDataSource = new QuarterlyReportDataSource();
                    break;
            }

            // The contact lists are fetched once here and reused below for totals, norms, email,
            // phone and letter figures. This call also creates and loads ContactHistoryHandler,
            // which EmployeeHandler later depends on.
            List<ContactHistoryDto> contactHistoryDtoList = ContactHistoryHandler.GetContactsOfType(null, null);
            List<ContactHistoryDto> contactHistoryDtoListForPhone = ContactHistoryHandler.GetContactsOfType(ContactTypeOption.Phone, null);
            List<ContactHistoryDto> contactHistoryDtoListForEmail = ContactHistoryHandler.GetContactsOfType(ContactTypeOption.Email, null);
            List<ContactHistoryDto> contactHistoryDtoListForLetter = ContactHistoryHandler.GetContactsOfType(ContactTypeOption.Letter, null);
            List<ContactHistoryDto> failedContactHistoryDtoList = ContactHistoryHandler.GetContactsOfType(ContactTypeOption.CallbackAttempt, null);
            List<ContactHistoryDto> contactHistoryDtoListForSocialMedia = ContactHistoryHandler.GetContactsOfSocialMediaType();

            reportDataSource.ContactsPerChannel = ContactHistoryHandler.GetContactsPerChannel(contactHistoryDtoList);
            reportDataSource.ContactsPerHandling = ContactHistoryHandler.GetContactsHandling(contactHistoryDtoList);
            reportDataSource.ContactsPerHandlingTimeNormForPhone = ContactHistoryHandler.GetHandlingTimesNorm(contactHistoryDtoListForPhone, reportSettings.ContactsPerPhoneAverageTime, ContactTypeOption.Phone);
            // When no phone norm rows exist, the table shows the fixed text "0 (0%)" in both
            // values instead of calling the table builder.
            reportDataSource.ContactsPerHandlingTimeNormTableDataForPhone = reportDataSource.ContactsPerHandlingTimeNormForPhone.Count > 0 ? ContactHistoryHandler.GetHandlingTimesNormTableData(reportDataSource.ContactsPerHandlingTimeNormForPhone) : new ContactsPerPeriodWithPercentage { Value = "0 (0%)", Value1 = "0 (0%)" };
            reportDataSource.ContactsPerHandlingTimeNormForEmail = ContactHistoryHandler.GetHandlingTimesNorm(contactHistoryDtoListForEmail, reportSettings.ContactsPerEmailAverageHandlingTime, ContactTypeOption.Email);
            reportDataSource.ContactsPerHandlingTimeNormTableDataForEmail = reportDataSource.ContactsPerHandlingTimeNormForEmail.Count > 0 ? ContactHistoryHandler.GetHandlingTimesNormTableData(reportDataSource.ContactsPerHandlingTimeNormForEmail) : new ContactsPerPeriodWithPercentage { Value = "0 (0%)", Value1 = "0 (0%)" };
            reportDataSource.ContactsPerHandlingTimeNormForSocialMedia = ContactHistoryHandler.GetHandlingTimesNormForSocialMedia(contactHistoryDtoListForSocialMedia, reportSettings.ContactsPerFacebookAverageHandlingTime, reportSettings.ContactsPerTwitterAverageHandlingTime, reportSettings.ContactsPerWhatsAppAverageHandlingTime);
            reportDataSource.ContactsPerHandlingTimeNormTableDataForSocialMedia = ContactHistoryHandler.GetHandlingTimesNormTableDataForSocialMedia(contactHistoryDtoListForSocialMedia, reportSettings.ContactsPerFacebookAverageHandlingTime, reportSettings.ContactsPerTwitterAverageHandlingTime, reportSettings.ContactsPerWhatsAppAverageHandlingTime);
            reportDataSource.SocialMediaContactsMetric = ContactHistoryHandler.GetSocialMediaContactMetric(contactHistoryDtoListForSocialMedia);
            reportDataSource.ContactsPerCallbackAttempt = ContactHistoryHandler.GetContactsPerCallbackAttempt(failedContactHistoryDtoList);
            reportDataSource.ContactsPerQuestions = ContactHistoryHandler.GetContactsPerQuestion(contactHistoryDtoList, reportSettings.ContactsPerQuestionAnswer);
            reportDataSource.ContactsPerAnswers = ContactHistoryHandler.GetContactsPerAnswer(contactHistoryDtoList, reportSettings.ContactsPerQuestionAnswer);
            // The totals are just the counts of the lists fetched above. For example, 12
            // callback-attempt contacts give TotalFailedAttempts = 12.
            reportDataSource.TotalFailedAttempts = failedContactHistoryDtoList.Count;
            reportDataSource.TotalContactHistories = contactHistoryDtoList.Count;
            reportDataSource.TotalPhoneContacts = contactHistoryDtoListForPhone.Count;
            reportDataSource.TotalEmailContacts = contactHistoryDtoListForEmail.Count;

            SimpleValue createdTaskSimpleValue = TaskHandler.GetCreatedTaskCount(TaskType.CallbackNote);
            SimpleValue handleTaskSimpleValue = TaskHandler.GetHandledTaskCount(TaskType.CallbackNote);
            SimpleValue pendingTaskSimpleValue = TaskHandler.GetPendingTaskCount(TaskType.CallbackNote);

            // When created, handled and pending totals are all zero, the list is left empty.
            // Otherwise it holds all three, in the order created, handled, pending.
            if(createdTaskSimpleValue.Total == 0 && handleTaskSimpleValue.Total == 0 && pendingTaskSimpleValue.Total == 0)
            {
                reportDataSource.CallbackNoteStatusCounts = new List<SimpleValue>();
            }
            else
            {
                reportDataSource.CallbackNoteStatusCounts = new List<SimpleValue>()
                {
                    createdTaskSimpleValue,
                    handleTaskSimpleValue,
                    pendingTaskSimpleValue
                };
            }
            reportDataSource.CallbackNoteHandlingTime = TaskHandler.GetCallbackNoteServiceDuration(TaskType.CallbackNote, reportSettings.CallbackNoteAverageHandlingTime);
            reportDataSource.TotalCallbackNotesCreated = createdTaskSimpleValue.Total;

            reportDataSource.EmailsPerPeriod = EmailHandler.GetEmailsPerPeriod(reportType);
            // The handled total is derived from the per-period rows just computed, not from a
            // separate query.
            reportDataSource.TotalEmailsHandled = EmailHandler.TotalHandledEmails(reportDataSource.EmailsPerPeriod);
            reportDataSource.EmailWorkingTableData = EmailHandler.GetEmailWorkingData();
            reportDataSource.EmailCompletedInDurationTableData = EmailHandler.GetCompletedInDurationData();
            reportDataSource.EmailContactSummary = EmailHandler.GetEmailContactSummary(contactHistoryDtoListForEmail);
            // The answers loaded by ContactHistoryHandler are shared with the email summary. The
            // letter summary below uses them too.
            reportDataSource.EmailMailboxSummary = EmailHandler.GetEmailHandlingSummary(
                contactHistoryDtoListForEmail, reportSettings.ContactsPerEmailAverageHandlingTime,
                ContactHistoryHandler.ContactAnswers);

            reportDataSource.TopPopularProductItemList = ProductHandler.GetTopPopularItemList(reportSettings.PopuparProductCount);
            reportDataSource.TopPopularFaqItemList = FaqHandler.GetTopPopularItemList(reportSettings.PopuparFaqCount);
            reportDataSource.TopPopularThemeItemList = ThemepageHandler.GetTopPopularItemList(reportSettings.PopularThemepageCount);
            reportDataSource.TopPopularTagItemList = ContactHistoryHandler.GetPopularTagList(reportSettings.PopularTagsCount);
            // Each section flag chooses between real data and an empty list, so disabled sections
            // yield empty collections rather than null. EmployeeHandler is only created when at
            // least one of these flags is true. The question-answer summary depends on
            // CONTACTSPERQUESTIONANSWER instead. The channel-answer summary comes from
            // ContactHistoryHandler.
            reportDataSource.EmployeeSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? EmployeeHandler.GetEmployeeSummary() : new List<EmployeeSummary>();
            reportDataSource.ProductWiseEmployeeSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? EmployeeHandler.GetProductWiseEmployeeSummanry() : new List<TopicWiseEmployeeSummary>();
            reportDataSource.QuestionWiseEmployeeSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? EmployeeHandler.GetQuestionWiseEmployeeSummanry() : new List<TopicWiseEmployeeSummary>();
            reportDataSource.ThemepageWiseEmployeeSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? EmployeeHandler.GetThemepageWiseEmployeeSummanry() : new List<TopicWiseEmployeeSummary>();
            reportDataSource.QuestionWiseAnswerSummary = reportSettings.Sections["CONTACTSPERQUESTIONANSWER"] ? EmployeeHandler.GetQuestionWiseAnswerSummary() : new List<QuestionWiseAnswer>();
            reportDataSource.ChannelWiseAnswerSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? ContactHistoryHandler.GetChannelWiseAnswerSummary() : new List<ChannelWiseAnswer>();
            reportDataSource.QuestionAnswerWiseEmployeeSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? EmployeeHandler.GetQuestionAnswerWiseEmployeeSummary() : new List<QuestionAnswerWiseEmployee>();
            // With this section off, EmployeeChannelWiseSummary and EmployeeStatusWiseSummary are
            // not assigned and stay null. The neighbouring properties get empty lists instead.
            if (reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"])
            {
                EmployeeProductivityData employeeProductivityData = EmployeeHandler.GetEmployeeProductivityData();
                reportDataSource.EmployeeChannelWiseSummary = reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"] ? employeeProductivityData.ChannelsWiseEmployeeSummary : new List<ChannelsWiseEmployeeSummary>();
                reportDataSource.EmployeeStatusWiseSummary = reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"] ? employeeProductivityData.StatusWiseEmployeeSummary : new List<StatusWiseEmployeeSummary>();
            }
            reportDataSource.EmployeeEmailWiseSummary = reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"] ? EmployeeHandler.GetChannelWiseEmployeeSummary(ContactTypeOption.Email) : new List<ChannelWiseEmployeeSummary>();
            // Passes the phone list cached by PhoneHandler into the employee phone summary.
            // Reading PhoneHandler here returns the instance already created by GetData.
            reportDataSource.EmployeePhoneWiseSummary = reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"] ? EmployeeHandler.GetPhoneChannelWiseEmployeeSummary(PhoneHandler.cachedPhoneDtoList) : new List<ChannelWiseEmployeeSummary>();
            reportDataSource.EmployeeLetterWiseSummary = reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"] ? EmployeeHandler.GetChannelWiseEmployeeSummary(ContactTypeOption.Letter) : new List<ChannelWiseEmployeeSummary>();
            reportDataSource.EmployeeWiseEmailHandlingData = reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"] ? EmployeeHandler.GetEmployeeWiseEmailHandlingData() : new List<EmployeeWiseEmailHandlingSummary>();

            reportDataSource.PhoneTopic = PhoneHandler.GetPhoneTopic(contactHistoryDtoListForPhone);
            // The chart series is computed from the PhoneTopic result above, so the two always
            // describe the same data.
            reportDataSource.PhoneTopicForChart = PhoneHandler.GetPhoneTopicChart(reportDataSource.PhoneTopic);
            reportDataSource.PhoneCallInsights = PhoneHandler.GetPhoneCallInsights(contactHistoryDtoListForPhone);

            reportDataSource.LetterCountForTable = LetterHandler.GetTableCount(contactHistoryDtoListForLetter);
            // As with phone topics, the chart values are derived from the table counts just
            // computed.
            reportDataSource.LetterCountForChart = LetterHandler.GetLetterCountChart(reportDataSource.LetterCountForTable);
            reportDataSource.LetterContactSummary = LetterHandler.GetLetterContactSummary(contactHistoryDtoListForLetter);
            reportDataSource.LetterHandlingSummary = LetterHandler.GetLetterHandlingSummary(
                contactHistoryDtoListForLetter, reportSettings.ContactsPerLetterAverageHandlingTime,
                ContactHistoryHandler.ContactAnswers);

            return reportDataSource;
        }
    }
}
