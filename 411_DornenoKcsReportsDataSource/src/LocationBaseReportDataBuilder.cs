/*
 * Turns contact-centre activity into a per-location report for one period by filling a weekly,
 * monthly or quarterly data source with tables, graph series and totals. GetData first stores the
 * dates, department, local group, weekend flag and role in fields, then reads the handler
 * properties. Each property builds its handler on first read from those field values and loads
 * that handler's list, so the fields must be set before any handler is touched. Contact lists are
 * taken from the contact-history handler, narrowed to entries that carry a location, and handed
 * back to that handler's per-location aggregations. Employee figures are produced only when the
 * settings enable the EMPLOYEESUMMARY section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Reports.DataSource
{
    /// <summary>
    /// Holds one set of report parameters and a cache of handlers built from them. A handler, once
    /// built, keeps the values it was given, so a second GetData call on the same instance reuses
    /// handlers made with the first call's dates, department and role.
    /// </summary>
    public class LocationBaseReportDataBuilder
    {
        /// <summary>
        /// Obtained once in the constructor and handed to every handler, so all handlers read
        /// through the same report persistence manager.
        /// </summary>
        IPersistenceManager persistenceManager = null;

        /// <summary>
        /// Both dates stay at DateTime.MinValue until they are set through the properties or by
        /// GetData. Handlers copy them when they are built, so changing a date afterwards does not
        /// reach a handler that already exists.
        /// </summary>
        DateTime startDate = new DateTime();
        DateTime endDate = new DateTime();

        /// <summary>
        /// Stays null until GetData parses the settings string. The EmployeeHandler property
        /// dereferences it, so that property can only be read after GetData has assigned it.
        /// </summary>
        private ReportSettings reportSettings = null;
        /// <summary>
        /// These values have no public setters. Only GetData assigns the weekend flag, role and
        /// local group before handing them to the handlers.
        /// </summary>
        private bool _includeWeekend = false;
        private string _role = null;
        private string _localGroup = null;
        private string _userRole = null;
        /// <summary>
        /// Starts as an empty string rather than null. GetData overwrites it with whatever
        /// department name it is given, including null.
        /// </summary>
        private string departmentName = String.Empty;

        /// <summary>
        /// A null field means that handler has not been built yet. The matching property fills it
        /// on first read and returns the same instance from then on.
        /// </summary>
        ContactHistoryHandler _contactHistoryHandler = null;
        TaskHandler _taskHandler = null;
        CaseAndDocumentHandler _caseAndDocumentHandler = null;
        FaqHandler _faqHandler = null;
        ProductHandler _productHandler = null;
        ThemepageHandler _themepageHandler = null;
        UnsuccessfulAttemptsHandler _unsuccessfulAttemptsHandler = null;
        PhoneHandler _phoneHandler = null;
        EmailHandler _emailHandler = null;
        EmployeeHandler _employeeHandler = null;

        /// <summary>
        /// Asks a new PersistenceManager for its report persistence manager and keeps that for
        /// every handler created later.
        /// </summary>
        public LocationBaseReportDataBuilder()
        {
            PersistenceManager reportpersistencemanager = new PersistenceManager();
            persistenceManager = reportpersistencemanager.ReportPersistenceManager();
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

        public String DepartmentName
        {
            get { return departmentName; }
            set { departmentName = value; }
        }

        /// <summary>
        /// Builds the contact-history handler from the current field values and loads its list
        /// once. Every table in GetData, and EmployeeHandler's initialisation, reuse that loaded
        /// list. Apart from EmployeeHandler, this is the only handler that receives the stored
        /// role.
        /// </summary>
        public ContactHistoryHandler ContactHistoryHandler
        {
            get
            {
                if (_contactHistoryHandler == null)
                {
                    _contactHistoryHandler = new ContactHistoryHandler(persistenceManager, startDate, endDate, departmentName, null, _includeWeekend, _role, _localGroup, _userRole);
                    _contactHistoryHandler.InitContactHistoryList();
                }
                return _contactHistoryHandler;
            }
        }

        /// <summary>
        /// Built without the role. It receives the weekend flag, local group and user role, and
        /// loads its task list once on first read.
        /// </summary>
        public TaskHandler TaskHandler
        {
            get
            {
                if (_taskHandler == null)
                {
                    _taskHandler = new TaskHandler(persistenceManager, startDate, endDate, departmentName, null, _includeWeekend, _localGroup, _userRole);
                    _taskHandler.InitTaskList();
                }
                return _taskHandler;
            }
        }

        /// <summary>
        /// Loads both the case list and the document list on first read. Later reads use those
        /// lists as they were loaded, without reloading.
        /// </summary>
        public CaseAndDocumentHandler CaseAndDocumentHandler
        {
            get
            {
                if (_caseAndDocumentHandler == null)
                {
                    _caseAndDocumentHandler = new CaseAndDocumentHandler(persistenceManager, startDate, endDate, departmentName, null, _includeWeekend, _localGroup, _userRole);
                    _caseAndDocumentHandler.InitCaseList();
                    _caseAndDocumentHandler.InitDocumentList();
                }
                return _caseAndDocumentHandler;
            }
        }

        /// <summary>
        /// Receives neither the weekend flag nor the role, so FAQ figures depend only on the
        /// period, department and group values.
        /// </summary>
        public FaqHandler FaqHandler
        {
            get
            {
                if (_faqHandler == null)
                {
                    _faqHandler = new FaqHandler(persistenceManager, startDate, endDate, departmentName, null, _localGroup, _userRole);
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
                    _productHandler = new ProductHandler(persistenceManager, startDate, endDate, departmentName, null, _localGroup, _userRole);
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
                    _themepageHandler = new ThemepageHandler(persistenceManager, startDate, endDate, departmentName, null, _localGroup, _userRole);
                    _themepageHandler.InitThemepageList();
                }
                return _themepageHandler;
            }
        }

        /// <summary>
        /// The narrowest constructor in this class, taking only the persistence manager, the dates,
        /// the department and the local group.
        /// </summary>
        public UnsuccessfulAttemptsHandler UnsuccessfulAttemptsHandler
        {
            get
            {
                if (_unsuccessfulAttemptsHandler == null)
                {
                    _unsuccessfulAttemptsHandler = new UnsuccessfulAttemptsHandler(persistenceManager, startDate, endDate, departmentName, _localGroup);
                    _unsuccessfulAttemptsHandler.InitUnsuccessfulAttemptsList();
                }
                return _unsuccessfulAttemptsHandler;
            }
        }

        public PhoneHandler PhoneHandler
        {
            get
            {
                if (_phoneHandler == null)
                {
                    _phoneHandler = new PhoneHandler(persistenceManager, startDate, endDate, departmentName, null, _includeWeekend, _localGroup, _userRole);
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
                    _emailHandler = new EmailHandler(persistenceManager, startDate, endDate, departmentName, null, _includeWeekend, _localGroup, _userRole);
                    _emailHandler.InitEmailList();
                }
                return _emailHandler;
            }
        }

        /// <summary>
        /// Picks which department to pass to the handler from the settings' base type, then seeds
        /// the handler with the contact histories already cached by the contact-history handler.
        /// </summary>
        public EmployeeHandler EmployeeHandler
        {
            get
            {
                if (_employeeHandler == null)
                {
                    // The comparison ignores case. The base type is "Employee" when GetData
                    // received neither a department nor a local group, and in that case the
                    // department comes from the settings' EmployeeSummaryDepartment instead of the
                    // empty department name.
                    if (String.Compare(reportSettings.BaseOnType, "Employee", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        _employeeHandler = new EmployeeHandler(persistenceManager, startDate, endDate, reportSettings.EmployeeSummaryDepartment, null, _includeWeekend, _role, _localGroup, _userRole);
                    }
                    else
                    {
                        _employeeHandler = new EmployeeHandler(persistenceManager, startDate, endDate, departmentName, null, _includeWeekend, _role, _localGroup, _userRole);
                    }
                    // Reads the _contactHistoryHandler field directly instead of through its
                    // property, so the contact-history handler must already have been built.
                    // GetData guarantees this by reading ContactHistoryHandler before any employee
                    // figures. The productivity-summary section flag is passed along to the
                    // handler's initialisation.
                    _employeeHandler.InitEmployeeList(_contactHistoryHandler.cachedContactHistoryDtoList, reportSettings.Sections["EMPLOYEEPRODUCTIVITYSUMMARY"]);
                }
                return _employeeHandler;
            }
        }

        /// <summary>
        /// Initialises CacheManager with null before each report. The CacheManager.LocationList it
        /// exposes later decides whether the location-filtered lists and totals carry any data.
        /// </summary>
        protected void InitializeSources()
        {
            CacheManager.InitCache(null);
        }

        /// <summary>
        /// Initialises the cache, parses the settings, stores the parameters in fields and creates
        /// the period-specific result object. It then fills every report property from the
        /// handlers, building each handler lazily on its first use in this sequence.
        /// </summary>
        protected LocationBaseReportDataSource GetData(ReportType reportType, DateTime startDate, DateTime endDate, String departmentName, String settings, bool includeWeekend, String role, String localGroup)
        {
            InitializeSources();

            // The raw settings string is parsed by ReportSettings. The department and local group
            // are then copied onto it so later handler calls can read them from the settings.
            reportSettings = new ReportSettings(settings);
            reportSettings.DepartmentName = departmentName;
            reportSettings.LocalGroup = localGroup;

            // Precedence is department, then local group, then employee. For example, department
            // "Sales" with local group "North" gives "Department", an empty department with
            // "North" gives "LocalGroup", and both empty gives "Employee".
            if (!string.IsNullOrEmpty(departmentName))
                reportSettings.BaseOnType = "Department";
            else if (!string.IsNullOrEmpty(localGroup))
                reportSettings.BaseOnType = "LocalGroup";
            else
                reportSettings.BaseOnType = "Employee";

            // These assignments must happen before the first handler property is read, because
            // each handler captures the field values at the moment it is built.
            this.startDate = startDate;
            this.endDate = endDate;
            this.departmentName = departmentName;
            this._localGroup = localGroup;
            this._includeWeekend = includeWeekend;
            // Removes line breaks from the role before it is stored; for example "Agent\r\n"
            // becomes "Agent". A null or empty role is stored as an empty string.
            this._role = !string.IsNullOrEmpty(role) ? role.Replace("\n", "").Replace("\r", "") : string.Empty;

            LocationBaseReportDataSource reportData = null;

            // Only the three period values create an object. For any other ReportType, reportData
            // stays null and the first property assignment below throws a NullReferenceException.
            switch (reportType)
            {
                case ReportType.Weekly:
                    {
                        reportData = new WeeklyLocationReportDataSource();
                        break;
                    }
                case ReportType.Monthly:
                    {
                        reportData = new MonthlyLocationReportDataSource();
                        break;
                    }
                case ReportType.Quarterly:
                    {
                        reportData = new QuarterlyLocationReportDataSource();
                        break;
                    }
            }

            // This is the first handler read in GetData, so the contact-history handler is built
            // here. A non-empty result keeps only entries with a non-empty Location when the cache
            // lists any locations. Otherwise it becomes an empty list, so every location table
            // built from it is empty.
            List<ContactHistoryDto> contactsPerLocation = this.ContactHistoryHandler.GetContactsOfType(null);
            if (contactsPerLocation != null && contactsPerLocation.Count > 0)
                contactsPerLocation = (CacheManager.LocationList != null && CacheManager.LocationList.Any() ? contactsPerLocation.Where(t => !string.IsNullOrEmpty(t.Location)).ToList() : new List<ContactHistoryDto>());

            // Uses the same location filter for phone contacts only. The filtered list feeds the
            // phone norm table and the TotalPhoneContacts count.
            List<ContactHistoryDto> contactsPerPhoneLocation = this.ContactHistoryHandler.GetContactsOfType(ContactTypeOption.Phone);
            if (contactsPerPhoneLocation != null && contactsPerPhoneLocation.Count > 0)
                contactsPerPhoneLocation = (CacheManager.LocationList != null && CacheManager.LocationList.Any() ? contactsPerPhoneLocation.Where(t => !string.IsNullOrEmpty(t.Location)).ToList() : new List<ContactHistoryDto>());

            // Uses the same location filter for email contacts. The result feeds the email norm
            // table and TotalEmailContacts.
            List<ContactHistoryDto> contactsPerEmailLocation = this.ContactHistoryHandler.GetContactsOfType(ContactTypeOption.Email);
            if (contactsPerEmailLocation != null && contactsPerEmailLocation.Count > 0)
                contactsPerEmailLocation = (CacheManager.LocationList != null && CacheManager.LocationList.Any() ? contactsPerEmailLocation.Where(t => !string.IsNullOrEmpty(t.Location)).ToList() : new List<ContactHistoryDto>());

            // Callback attempts are filtered the same way. Their count becomes
            // TotalFailedAttempts.
            List<ContactHistoryDto> callbackAttemptsPerLocation = this.ContactHistoryHandler.GetContactsOfType(ContactTypeOption.CallbackAttempt);
            if (callbackAttemptsPerLocation != null && callbackAttemptsPerLocation.Count > 0)
                callbackAttemptsPerLocation = (CacheManager.LocationList != null && CacheManager.LocationList.Any() ? callbackAttemptsPerLocation.Where(t => !string.IsNullOrEmpty(t.Location)).ToList() : new List<ContactHistoryDto>());

            // Social-media contacts come from their own getter and pass through the same location
            // filter before the social-media norm tables use them.
            List<ContactHistoryDto> socialMediaContactPerLocation = this.ContactHistoryHandler.GetContactsOfSocialMediaType();
            if (socialMediaContactPerLocation != null && socialMediaContactPerLocation.Count > 0)
                socialMediaContactPerLocation = (CacheManager.LocationList != null && CacheManager.LocationList.Any() ? socialMediaContactPerLocation.Where(t => !string.IsNullOrEmpty(t.Location)).ToList() : new List<ContactHistoryDto>());

            // Calls the same per-period aggregation twice, with true for the table data and false
            // for the graph data. Both work from the handler's own list rather than the filtered
            // lists.
            reportData.ContactsPerPeriod = this.ContactHistoryHandler.GetContactsPerLocationPeriod(reportType, true);
            reportData.ContactsPerPeriodGraph = this.ContactHistoryHandler.GetContactsPerLocationPeriod(reportType, false);

            reportData.ContactsPerChannel = this.ContactHistoryHandler.GetContactsPerLocationChannelTable(contactsPerLocation);
            // The graph is not derived from the table. It reshapes a separate per-channel
            // aggregation of the same filtered contacts through ToLocationPerPeriodList.
            reportData.ContactsPerChannelGraph = this.ContactHistoryHandler.ToLocationPerPeriodList(this.ContactHistoryHandler.GetContactsPerLocationChannel(contactsPerLocation));

            reportData.ContactsPerHandling = this.ContactHistoryHandler.GetContactsHandlingPerLocation(contactsPerLocation);
            // The graph is derived directly from the handling table just computed, so the two
            // always match.
            reportData.ContactsPerHandlingGraph = this.ContactHistoryHandler.ToLocationPerPeriodList(reportData.ContactsPerHandling);

            // Handling times per period take only the contact type and the period. Passing true
            // converts the result into the handling-time graph series.
            reportData.ContactsPerHandlingTimeForPhone = this.ContactHistoryHandler.GetHandlingTimesPerLocationPeriod(ContactTypeOption.Phone, reportType);
            reportData.ContactsPerHandlingTimeForPhoneGraph = this.ContactHistoryHandler.ToLocationPerPeriodList(reportData.ContactsPerHandlingTimeForPhone, true);

            reportData.ContactsPerHandlingTimeForEmail = this.ContactHistoryHandler.GetHandlingTimesPerLocationPeriod(ContactTypeOption.Email, reportType);
            reportData.ContactsPerHandlingTimeForEmailGraph = this.ContactHistoryHandler.ToLocationPerPeriodList(reportData.ContactsPerHandlingTimeForEmail, true);

            // The phone norm compares filtered phone contacts with the settings'
            // ContactsPerPhoneAverageTime. Both the table and the graph are computed from the same
            // list and average.
            reportData.ContactsPerHandlingTimeNormForPhone = this.ContactHistoryHandler.GetHandlingTimesLocationNormTable(contactsPerPhoneLocation, reportSettings.ContactsPerPhoneAverageTime, ContactTypeOption.Phone);
            reportData.ContactsPerHandlingTimeNormForPhoneGraph = this.ContactHistoryHandler.ToLocationPerPeriodList(this.ContactHistoryHandler.GetHandlingTimesLocationNorm(contactsPerPhoneLocation, reportSettings.ContactsPerPhoneAverageTime, ContactTypeOption.Phone), false);

            // The email norm works like the phone norm but uses
            // ContactsPerEmailAverageHandlingTime.
            reportData.ContactsPerHandlingTimeNormForEmail = this.ContactHistoryHandler.GetHandlingTimesLocationNormTable(contactsPerEmailLocation, reportSettings.ContactsPerEmailAverageHandlingTime, ContactTypeOption.Email);
            reportData.ContactsPerHandlingTimeNormForEmailGraph = this.ContactHistoryHandler.ToLocationPerPeriodList(this.ContactHistoryHandler.GetHandlingTimesLocationNorm(contactsPerEmailLocation, reportSettings.ContactsPerEmailAverageHandlingTime, ContactTypeOption.Email), false);

            reportData.ContactsPerCallbackAttempt = this.ContactHistoryHandler.GetContactsPerLocationCallbackAttempt(callbackAttemptsPerLocation);

            reportData.ContactsPerQuestions = this.ContactHistoryHandler.GetContactsPerLocationQuestion(contactsPerLocation);
            reportData.ContactsPerAnswers = this.ContactHistoryHandler.GetContactsPerLocationAnswer(contactsPerLocation);
            // Role figures combine the filtered contacts with the role list held by the
            // contact-history handler.
            reportData.ContactsPerRoles = this.ContactHistoryHandler.GetContactsPerLocationRole(contactsPerLocation, this.ContactHistoryHandler.ContactHistoryRoleList);

            // All four totals count the location-filtered lists, so each is 0 when the cache lists
            // no locations.
            reportData.TotalFailedAttempts = callbackAttemptsPerLocation.Count;
            reportData.TotalContactHistories = contactsPerLocation.Count;
            reportData.TotalPhoneContacts = contactsPerPhoneLocation.Count;
            reportData.TotalEmailContacts = contactsPerEmailLocation.Count;

            List<LocationPhoneSummary> phoneTopics = this.PhoneHandler.GetLocationPhoneTopic(reportType);
            reportData.PhoneTopic = phoneTopics;
            // The result object is new, so the += starts from 0 and the total equals the sum over
            // all locations. For example, locations with 3 forwarded plus 2 direct and 1 plus 4
            // give 10.
            reportData.TotalCallsMade += phoneTopics.Sum(locationPhoneSummary => (locationPhoneSummary.TotalForwarded + locationPhoneSummary.TotalDirectHandled));

            reportData.EmailsPerPeriod = this.EmailHandler.GetEmailsPerLocationPeriod(reportType);
            // The handled-email total is calculated from the per-period list just stored, not
            // queried separately.
            reportData.TotalEmailsHandled = this.EmailHandler.TotalHandledEmails(reportData.EmailsPerPeriod);

            reportData.CallbackNotePerPeriod = this.TaskHandler.GetCallbackNotePerLocationPeriod(reportType, TaskType.CallbackNote);
            reportData.CallbackNoteStatusCountsGraph = this.TaskHandler.ToLocationPerPeriodList(this.TaskHandler.GetCallbackNotePerLocationPeriodGraph(reportType, TaskType.CallbackNote));
            // When no locations are cached, a new SimpleValue is used instead, and its Total
            // defaults to 0.
            SimpleValue totalCallbackNotesCreated = CacheManager.LocationList != null && CacheManager.LocationList.Any() ? this.TaskHandler.GetCreatedTaskCount(TaskType.CallbackNote) : new SimpleValue();
            reportData.CallbackNoteHandlingTime = this.TaskHandler.GetCallbackNoteLocationServiceDuration(TaskType.CallbackNote, reportSettings.CallbackNoteAverageHandlingTime);
            reportData.TotalCallbackNotesCreated = totalCallbackNotesCreated.Total;

            reportData.CreatedCasesAndDocumentsCount = this.CaseAndDocumentHandler.GetCaseAndDocumentLocationTopic(reportType);
            reportData.CreatedCasesAndDocumentsCountGraph = this.CaseAndDocumentHandler.ToLocationPerPeriodList(reportData.CreatedCasesAndDocumentsCount);
            // Case and document totals are likewise forced to 0 when the cache lists no locations.
            reportData.TotalCases = CacheManager.LocationList != null && CacheManager.LocationList.Any() ? this.CaseAndDocumentHandler.GetCasesCount() : 0;
            reportData.TotalDocuments = CacheManager.LocationList != null && CacheManager.LocationList.Any() ? this.CaseAndDocumentHandler.GetDocumentsCount() : 0;

            // Product items and unsuccessful attempts share the PopuparProductCount limit. FAQ
            // items and theme pages use their own count settings.
            List<LocationPopularItem> popularProductItemList = this.ProductHandler.GetTopLocationPopularItemList(reportSettings.PopuparProductCount);
            List<LocationPopularItem> unsuccessfulAttempstList = this.UnsuccessfulAttemptsHandler.GetTopLocationUnsuccessfulAttempstList(reportSettings.PopuparProductCount);
            List<LocationPopularItem> popularFaqItemList = this.FaqHandler.GetTopLocationPopularItemList(reportSettings.PopuparFaqCount);
            List<LocationPopularItem> popularThemeItemList = this.ThemepageHandler.GetTopLocationPopularItemList(reportSettings.PopularThemepageCount);

            // The product handler converts the product, unsuccessful-attempt and FAQ lists. Only
            // the theme list is converted by the themepage handler.
            reportData.TopPopularProductItemList = this.ProductHandler.ToLocationPerPeriodList(popularProductItemList);
            reportData.TopUnsuccessfulAttempstList = this.ProductHandler.ToLocationPerPeriodList(unsuccessfulAttempstList);
            reportData.TopPopularFaqItemList = this.ProductHandler.ToLocationPerPeriodList(popularFaqItemList);
            reportData.TopPopularThemeItemList = this.ThemepageHandler.ToLocationPerPeriodList(popularThemeItemList);

            // Each employee figure is computed only when the EMPLOYEESUMMARY section is enabled,
            // and an empty list is stored otherwise. When the section is off, these lines never
            // read EmployeeHandler, so the employee handler is not built.
            reportData.EmployeeSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? this.EmployeeHandler.GetEmployeeLocationSummary() : new List<EmployeeLocationSummary>();
            reportData.ProductWiseLocationEmployeeSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? this.EmployeeHandler.GetProductWiseLocationEmployeeSummanry() : new List<TopicWiseEmployeeSummary>();
            reportData.QuestionWiseLocationEmployeeSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? this.EmployeeHandler.GetQuestionWiseLocationEmployeeSummanry() : new List<TopicWiseEmployeeSummary>();
            reportData.ThemepageWiseLocationEmployeeSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? this.EmployeeHandler.GetThemepageWiseLocationEmployeeSummanry() : new List<TopicWiseEmployeeSummary>();
            reportData.QuestionWiseLocationAnswerSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? this.EmployeeHandler.GetQuestionWiseAnswerLocationSummary() : new List<QuestionWiseAnswer>();

            // The channel-wise answer summary comes from the contact-history handler but is
            // controlled by the same employee-summary flag.
            reportData.ChannelWiseAnswerLocationSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? this.ContactHistoryHandler.GetChannelWiseAnswerLocationSummary() : new List<ChannelWiseAnswer>();
            reportData.QuestionAnswerWiseLocationEmployeeSummary = reportSettings.Sections["EMPLOYEESUMMARY"] ? this.EmployeeHandler.GetQuestionAnswerWiseLocationEmployeeSummary() : new List<QuestionAnswerWiseEmployee>();

            // The overload given the Facebook, Twitter and WhatsApp average handling times, cast
            // to double, produces the norm table. The overload given only the contacts produces
            // the metric table.
            reportData.ContactsPerHandlingTimeNormTableDataForSocialMedia = this.ContactHistoryHandler.GetLocationBaseHandlingTimesNormSocialMedia(socialMediaContactPerLocation,
                (double)reportSettings.ContactsPerFacebookAverageHandlingTime, (double)reportSettings.ContactsPerTwitterAverageHandlingTime, (double)reportSettings.ContactsPerWhatsAppAverageHandlingTime);
            reportData.SocialMediaMetricTableData = this.ContactHistoryHandler.GetLocationBaseHandlingTimesNormSocialMedia(socialMediaContactPerLocation);
            // Counts a fresh, unfiltered call to the social-media getter. Unlike the other totals,
            // this count is not reduced by the location filter.
            reportData.TotalMessagesMade = this.ContactHistoryHandler.GetContactsOfSocialMediaType().Count;
            // The graph uses another handler method with the same three averages passed without a
            // cast, and false for the conversion flag.
            reportData.ContactsPerHandlingTimeNormForSocialMediaGraph = this.ContactHistoryHandler.ToLocationPerPeriodList(this.ContactHistoryHandler.GetHandlingTimesSocialMediaLocationWise(socialMediaContactPerLocation,
                reportSettings.ContactsPerFacebookAverageHandlingTime, reportSettings.ContactsPerTwitterAverageHandlingTime, reportSettings.ContactsPerWhatsAppAverageHandlingTime), false);

            reportData.ContactsPerHandlingTimeForSocialMedia = this.ContactHistoryHandler.GetHandlingTimesPerLocationPeriod(ContactTypeOption.SocialMedia, reportType);
            reportData.ContactsPerHandlingTimeForSocialMediaGraph = this.ContactHistoryHandler.ToLocationPerPeriodList(reportData.ContactsPerHandlingTimeForSocialMedia, true);

            // Returned as the base type, and the public period methods cast it back to the
            // specific subclass.
            return reportData;
        }
    }
}
