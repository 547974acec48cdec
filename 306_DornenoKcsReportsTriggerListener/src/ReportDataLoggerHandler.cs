/*
 * Receives five kinds of reporting messages from a Rebus bus and writes their data into the report
 * database through PersistenceManager.ReportPersistenceManager(). Generic report requests carry a
 * DTO that ConvertToSpecificEntity turns into an entity by its type name.
 * CreateOrUpdateReportEntity then routes it to a per-type routine that counts views per user and
 * day, upserts by a business key, replaces child records, or saves it as is. Employee requests
 * pull departments, managers and employees from an OData service and store flattened Employee
 * rows, while phone requests store calls and their attach or detach activity. Every public Handle
 * runs its work on Task.Run and catches and logs exceptions instead of rethrowing them, and the
 * per-type routines share one static lock around their lookup and save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Core.Entities;
using Newtonsoft.Json;
using EmployeeDto = Dorneno.Kcs.Employees.Dtos.EmployeeDto;
using DepartmentDto = Dorneno.Kcs.Employees.Dtos.DepartmentDto;
using ManagerDto = Dorneno.Kcs.Employees.Dtos.ManagerDto;
using NHibernate.Linq;

namespace Dorneno.Kcs.Reports.TriggerListener
{
    using ContactHistory = Dorneno.Kcs.Reports.Entities.ContactHistory;
    using Email = Dorneno.Kcs.Reports.Entities.Email;

    [Schema(Core.Global.ClassType.Handler)]
    public sealed class ReportDataLoggerHandler : IHandleMessages<LogReportDataRequest>, IHandleMessages<LogUnsuccessfulAttemptsRequest>, IHandleMessages<LogEmployeeDataRequest>,
        IHandleMessages<LogNewPhoneCallIdRequest>, IHandleMessages<LogPhoneActivityRequest>
    {
        /// <summary>
        /// Created once per handler instance in the constructor; every catch block in this class
        /// writes its exception here at Error level.
        /// </summary>
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        /// <summary>
        /// Static, so the lock is shared by every handler instance in the process; it serializes
        /// each lookup-then-save sequence below so two messages for the same key cannot both miss
        /// the lookup and insert twice. It does not coordinate separate processes.
        /// </summary>
        private static Object rootObject = new Object();

        public ReportDataLoggerHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ReportDataLoggerHandler));
        }

        #region ILogReportDataRequestHandler Methods

        /// <summary>
        /// Handles a generic report request: a null message is ignored, otherwise the DTO and
        /// action go to CreateOrUpdateReportEntity. Exceptions thrown inside Task.Run surface at
        /// the await and land in the catch, which logs them and completes normally, so the bus does
        /// not see the message as failed.
        /// </summary>
        public async Task Handle(LogReportDataRequest message)
        {
            try
            {
                await Task.Run(() =>
                {
                    if (message != null)
                    {
                      CreateOrUpdateReportEntity(message.EntityDto, message.Action);
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Converts the DTO to an entity, opens a report persistence scope, and dispatches on the
        /// entity's runtime type. Types without a dedicated routine (cases, documents, phones,
        /// emails, phone activities) fall to the last branch. A DTO whose type name
        /// ConvertToSpecificEntity does not know yields null and nothing is written.
        /// </summary>
        private void CreateOrUpdateReportEntity(BaseDto entityDto, LogReportAction action)
        {
            if (entityDto == null) { return; }
            _logger.Debug(string.Format("CreateOrUpdateReportEntity request -- entity:{0} , entityId:{1} , action:{2}",
                entityDto.GetType().Name, entityDto.Id, action.ToString()));
            BaseEntity entity = ConvertToSpecificEntity(entityDto);
            if (entity != null)
            {
                using (var pm = new PersistenceManager())
                {
                    using (IPersistenceManager persistenceManager = pm.ReportPersistenceManager())
                    {
                        // Product and Faq share one counting routine; each type check is
                        // exclusive, so an entity takes exactly one branch.
                        if (entity is Product || entity is Faq)
                        {
                            UpdateProductOrFaqCount(entity, persistenceManager, action);
                        }
                        else if (entity is ReportTask)
                        {
                            UpdateTaskEntity(entity, entityDto, persistenceManager, action);
                        }
                        else if (entity is ContactHistory)
                        {
                            UpdateContactHistory(entity, persistenceManager, action);
                        }
                        else if (entity is Themepage)
                        {
                            UpdateThemepageCount(entity, persistenceManager, action);
                        }
                        else if (entity is EmployeeStatus)
                        {
                            UpdateEmployeeStatus(entity, persistenceManager, action);
                        }
                        else if (entity is EmailCount)
                        {
                            UpdateEmailCount(entity, persistenceManager, action);
                        }
                        else if (entity is LetterCount)
                        {
                            UpdateLetterCount(entity, persistenceManager, action);
                        }
                        else
                        {
                            // Generic entities are saved only for Insert and Update; a Delete
                            // action for these types writes and removes nothing.
                            if (action == LogReportAction.Insert || action == LogReportAction.Update)
                            {
                                persistenceManager.Save(entity);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one row per mailbox per calendar date, matched by case-insensitive Mailbox and by
        /// OnDateTime.Date, ignoring time of day; for example 'Sales' at 09:15 and 'SALES' at 17:40
        /// on the same date match. The action parameter is not consulted, so Delete also saves.
        /// </summary>
        private void UpdateEmailCount(BaseEntity entity, IPersistenceManager persistenceManager, LogReportAction action)
        {
            try {
                EmailCount emailCount = entity as EmailCount;
                lock (rootObject)
                {
                    if (emailCount != null)
                    {
                        // List() loads every EmailCount row before filtering, so the
                        // case-insensitive and date comparisons run in memory rather than in the
                        // query. If more than one row matches, SingleOrDefault throws, the catch
                        // logs it, and nothing is saved.
                        EmailCount foundEmailCount =
                            persistenceManager.StatelessSession.QueryOver<EmailCount>()
                                .List().Where(t => t.Mailbox.ToLower() == emailCount.Mailbox.ToLower()
                                                    && t.OnDateTime.Date == emailCount.OnDateTime.Date).SingleOrDefault();
                        if (foundEmailCount != null)
                            {
                            // Carrying the stored row's Id over ties the save to that existing
                            // row; with no match the entity keeps the Id it arrived with.
                            emailCount.Id = foundEmailCount.Id;
                        }
                        persistenceManager.Save(emailCount);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Same upsert as UpdateEmailCount, keyed on LetterBox compared case-insensitively and the
        /// date part of OnDateTime; the action is not consulted.
        /// </summary>
        private void UpdateLetterCount(BaseEntity entity, IPersistenceManager persistenceManager, LogReportAction action)
        {
            try
            {
                LetterCount letterCount = entity as LetterCount;
                lock (rootObject)
                {
                    if (letterCount != null)
                    {
                        // Loads all LetterCount rows and filters in memory; a duplicate match
                        // throws inside SingleOrDefault and is only logged.
                        LetterCount foundLetterCount =
                            persistenceManager.StatelessSession.QueryOver<LetterCount>()
                                .List().Where(t => t.LetterBox.ToLower() == letterCount.LetterBox.ToLower()
                                                    && t.OnDateTime.Date == letterCount.OnDateTime.Date).SingleOrDefault();
                        if (foundLetterCount != null)
                        {
                            letterCount.Id = foundLetterCount.Id;
                        }
                        persistenceManager.Save(letterCount);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Upserts or deletes by ContactHistoryId, the business key carried in the DTO, rather than
        /// by the entity Id. Delete removes the stored row if one exists and does nothing
        /// otherwise; any other action saves the incoming record under the stored Id when one was
        /// found.
        /// </summary>
        private void UpdateContactHistory(BaseEntity entity, IPersistenceManager persistenceManager, LogReportAction action)
        {
            try
            {
                ContactHistory contactHistory = entity as ContactHistory;
                lock (rootObject)
                {
                    if (contactHistory != null )
                    {
                        // Unlike the count routines, this filter is part of the QueryOver query,
                        // so only the matching row is fetched.
                        ContactHistory foundContactHistory =
                            persistenceManager.StatelessSession.QueryOver<ContactHistory>()
                                .Where(t => t.ContactHistoryId == contactHistory.ContactHistoryId)
                                .SingleOrDefault();
                        if (action == LogReportAction.Delete)
                        {
                            if (foundContactHistory != null)
                            {
                                persistenceManager.Delete(foundContactHistory);
                            }
                        }
                        else
                        {
                            if (foundContactHistory != null)
                            {
                                contactHistory.Id = foundContactHistory.Id;
                            }
                            persistenceManager.Save(contactHistory);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Saves every incoming status as converted, with no lookup and whatever the action, Delete
        /// included.
        /// </summary>
        private void UpdateEmployeeStatus(BaseEntity entity, IPersistenceManager persistenceManager, LogReportAction action)
        {
            try
            {
                EmployeeStatus employeeStatus = entity as EmployeeStatus;
                lock (rootObject)
                {
                    if (employeeStatus != null)
                    {
                        persistenceManager.Save(employeeStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
       
        /// <summary>
        /// Replaces a task together with its handler rows. The stored task is found by TaskId;
        /// Delete removes it through DeleteTask, while Insert and Update reuse its Id, delete its
        /// existing TaskHandler rows, save the task, then save the DTO's handlers with TaskId set
        /// to the task's Id.
        /// </summary>
        private void UpdateTaskEntity(BaseEntity entity, BaseDto entityDto, IPersistenceManager persistenceManager, LogReportAction action)
        {
            try
            {
                ReportTask task = entity as ReportTask;
                TaskDto taskDto = entityDto as TaskDto;
                if (task != null)
                {
                    lock (rootObject)
                    {
                        ReportTask foundTask =
                            persistenceManager.StatelessSession.QueryOver<ReportTask>()
                                .Where(t => t.TaskId == task.TaskId)
                                .SingleOrDefault();
                        // On Delete only the task row is removed in this branch; TaskHandler rows
                        // are not touched here.
                        if (action == LogReportAction.Delete)
                        {
                            DeleteTask(persistenceManager, foundTask);
                        }
                        else
                        {
                            // The handler list is taken from the DTO, and the entity's own list is
                            // cleared so handlers are written only by the loop below, each after
                            // the task itself.
                            var taskHandlerList = TaskHandler.FromDto(taskDto.TaskHandlerList);
                            task.TaskHandlerList = null;
                            if (foundTask != null)
                            {
                                task.Id = foundTask.Id;
                                // Old handler rows go before the new set is saved, so after an
                                // update the stored handlers are the DTO's set rather than old
                                // plus new; a task with no stored match has none to remove.
                                DeleteTaskHandlers(persistenceManager, task.Id);
                            }
                            persistenceManager.Save(task);
                            if (taskHandlerList != null && taskHandlerList.Any())
                            {
                                foreach (TaskHandler taskHandler in taskHandlerList)
                                {
                                    // Each handler is linked through TaskId, read from task.Id
                                    // after the task has been saved.
                                    taskHandler.TaskId = task.Id;
                                    persistenceManager.Save(taskHandler);  
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Deletes every TaskHandler whose TaskId equals the given id; a null or empty id does
        /// nothing. Failures are logged here and not rethrown, so UpdateTaskEntity goes on to save
        /// the task either way.
        /// </summary>
        private void DeleteTaskHandlers(IPersistenceManager persistenceManager, string taskId)
        {
            try
            {
                if (!string.IsNullOrEmpty(taskId))
                {
                    IList<TaskHandler> foundRecords =
                        persistenceManager.StatelessSession.QueryOver<TaskHandler>()
                            .Where(t => t.TaskId == taskId)
                            .List<TaskHandler>();
                    if (foundRecords != null && foundRecords.Any())
                    {
                        foreach (TaskHandler handler in foundRecords)
                        {
                            persistenceManager.Delete(handler);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// A null task means no stored row matched and nothing happens; delete errors are logged
        /// here rather than passed up.
        /// </summary>
        private void DeleteTask(IPersistenceManager persistenceManager, ReportTask foundTask)
        {
            try
            {
                if (foundTask != null)
                {
                    persistenceManager.Delete(foundTask);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Counts views per trimmed Detail text, per UserId, per day. For Insert or Update it looks
        /// for today's row with that key; if found, its Count goes up by one and ViewedDate moves
        /// to now, otherwise the incoming entity is saved with its Count raised by one. Delete does
        /// nothing.
        /// </summary>
        private void UpdateProductOrFaqCount(BaseEntity entity, IPersistenceManager persistenceManager, LogReportAction action)
        {
            try
            {
                lock (rootObject)
                {
                    if (action == LogReportAction.Insert || action == LogReportAction.Update)
                    {
                        // The window runs from local midnight today to 23:59:59 today, so rows
                        // viewed on earlier days never match and each new day starts a fresh
                        // count.
                        DateTime startDate = DateTime.Today;
                        DateTime endDate = startDate.Add(new TimeSpan(23, 59, 59));
                        if (entity is Product)
                        {
                            Product product = entity as Product;
                            Product foundProduct = persistenceManager.StatelessSession.QueryOver<Product>()
                                        .Where(p => p.Detail == product.Detail.Trim() && p.UserId == product.UserId && p.ViewedDate.Value >= startDate && p.ViewedDate.Value <= endDate)
                                        .SingleOrDefault();
                            if (foundProduct != null)
                            {
                                ++foundProduct.Count;
                                foundProduct.ViewedDate = DateTime.Now;
                                // ProductId and ObjectSource are filled in only when the stored
                                // row lacks them and the request has them; values already stored
                                // are kept.
                                if (!string.IsNullOrEmpty(product.ProductId) && string.IsNullOrEmpty(foundProduct.ProductId)) { 
                                    foundProduct.ProductId = product.ProductId; 
                                }
                                if (!string.IsNullOrEmpty(product.ObjectSource) && string.IsNullOrEmpty(foundProduct.ObjectSource)) {
                                    foundProduct.ObjectSource = product.ObjectSource;
                                }
                                // Reassigning entity lets the single Save below write whichever
                                // object was chosen, the stored row or the incoming one.
                                entity = foundProduct;
                            }
                            else
                            {
                                // Count is raised on the incoming object, so a DTO arriving with
                                // Count 0 is stored as 1.
                                ++product.Count;
                                // Detail is trimmed before saving so later lookups, which compare
                                // against the trimmed request text, find this row; for example '
                                // Widget ' is stored as 'Widget'.
                                product.Detail = product.Detail.Trim();
                                entity = product;
                            }
                        }
                        else if (entity is Faq)
                        {
                            Faq faq = entity as Faq;
                            Faq foundFaq = persistenceManager.StatelessSession.QueryOver<Faq>()
                                        .Where(f => f.Detail == faq.Detail.Trim() && f.UserId == faq.UserId && f.ViewedDate >= startDate && f.ViewedDate <= endDate)
                                        .SingleOrDefault();
                            if (foundFaq != null)
                            {
                                ++foundFaq.Count;
                                foundFaq.ViewedDate = DateTime.Now;
                                // FaqId and ObjectSource follow the same fill-only-when-empty rule
                                // as the product fields above.
                                if (!string.IsNullOrEmpty(faq.FaqId) && string.IsNullOrEmpty(foundFaq.FaqId)) { 
                                    foundFaq.FaqId = faq.FaqId; 
                                }
                                if (!string.IsNullOrEmpty(faq.ObjectSource) && string.IsNullOrEmpty(foundFaq.ObjectSource)) {
                                    foundFaq.ObjectSource = faq.ObjectSource;
                                }
                                entity = foundFaq;
                            }
                            else
                            {
                                ++faq.Count;
                                faq.Detail = faq.Detail.Trim();
                                entity = faq;
                            }
                        }
                        persistenceManager.Save(entity);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Counts theme page views per ThemepageId, UserId and day, using the same day window and
        /// increment rules as UpdateProductOrFaqCount; Delete does nothing and no Detail text is
        /// part of the key.
        /// </summary>
        private void UpdateThemepageCount(BaseEntity entity, IPersistenceManager persistenceManager, LogReportAction action)
        {
            try
            {
                lock (rootObject)
                {
                    if (action == LogReportAction.Insert || action == LogReportAction.Update)
                    {
                        DateTime startDate = DateTime.Today;
                        DateTime endDate = startDate.Add(new TimeSpan(23, 59, 59));
                        Themepage themepage = entity as Themepage;
                        Themepage foundThemepage = persistenceManager.StatelessSession.QueryOver<Themepage>()
                                                        .Where(p => p.ThemepageId == themepage.ThemepageId && p.UserId == themepage.UserId
                                                                    && p.ViewedDate.Value >= startDate && p.ViewedDate.Value <= endDate)
                                                        .SingleOrDefault();
                        if (foundThemepage != null)
                        {
                            ++foundThemepage.Count;
                            foundThemepage.ViewedDate = DateTime.Now;
                            if (!string.IsNullOrEmpty(foundThemepage.ObjectSource)) { foundThemepage.ObjectSource = entity.ObjectSource; }
                            entity = foundThemepage;
                        }
                        else
                        {
                            ++themepage.Count;
                            entity = themepage;
                        }
                        persistenceManager.Save(entity);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Picks the entity factory by the upper-cased short type name of the DTO, so the match
        /// ignores namespace and case, and a subclass with a different name matches no case. Any
        /// name not listed leaves the result null, which callers treat as nothing to write.
        /// </summary>
        private BaseEntity ConvertToSpecificEntity(BaseDto entityDto)
        {
            BaseEntity entity = null;
            switch (entityDto.GetType().Name.ToUpperInvariant())
            {
                case "CASEENTITYDTO":
                    entity = CaseEntity.FromDto(entityDto as CaseEntityDto);
                    break;
                case "DOCUMENTDTO":
                    entity = Document.FromDto(entityDto as DocumentDto);
                    break;
                case "FAQDTO":
                    entity = Faq.FromDto(entityDto as FaqDto);
                    break;
                case "PRODUCTDTO":
                    entity = Product.FromDto(entityDto as ProductDto);
                    break;
                case "PHONEDTO":
                    entity = Phone.FromDto(entityDto as PhoneDto);
                    break;
                case "TASKDTO":
                    entity = ReportTask.FromDto(entityDto as TaskDto);
                    break;
                case "CONTACTHISTORYDTO":
                    entity = ContactHistory.FromDto(entityDto as ContactHistoryDto);
                    break;
                case "EMAILDTO":
                    entity = Email.FromDto(entityDto as EmailDto);
                    break;
                case "THEMEPAGEDTO":
                    entity = Themepage.FromDto(entityDto as ThemepageDto);
                    break;
                case "EMPLOYEESTATUSDTO":
                    entity = EmployeeStatus.FromDto(entityDto as EmployeeStatusDto);
                    break;
                case "EMAILCOUNTDTO":
                    entity = EmailCount.FromDto(entityDto as EmailCountDto);
                    break;
                // Reached by the phone handlers below as well as by generic report requests.
                case "PHONEACTIVITYDTO":
                    entity = PhoneActivity.FromDto(entityDto as PhoneActivityDto);
                    break;
                case "LETTERCOUNTDTO":
                    entity = LetterCount.FromDto(entityDto as LetterCountDto);
                    break;
            }
            return entity;
        }
        #endregion

        #region ILogUnsuccessfulAttemptsRequestHandler Methods
        /// <summary>
        /// Stores a batch of unsuccessful attempts with one Save call on the converted list; a null
        /// message, null list or empty list writes and logs nothing.
        /// </summary>
        public async Task Handle(LogUnsuccessfulAttemptsRequest message)
        {
            try
            {
                await Task.Run(() =>
                {
                    if (message != null && message.UnsuccessfulAttemptsDtoList != null && message.UnsuccessfulAttemptsDtoList.Count > 0)
                    {

                        _logger.Debug("Started Logging Records related with Knowledge Card .......");
                        IList<UnsuccessfulAttempts> unsuccessfulAttempts = UnsuccessfulAttempts.FromDto(message.UnsuccessfulAttemptsDtoList);
                        using (var pm = new PersistenceManager())
                        {
                            using (IPersistenceManager persistenceManager = pm.ReportPersistenceManager())
                            {
                                persistenceManager.Save(unsuccessfulAttempts);
                            }
                        }
                        _logger.Debug("Done .......");
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        #endregion

        #region LogEmployeeDataRequest Methods
        /// <summary>
        /// Copies employees from the OData service into the report store; the message content is
        /// not read. Departments and managers are fetched first because each employee is then
        /// joined to them by DepartmentId and ManagerId, and employees whose ids are empty or not
        /// found keep a null Department or Manager.
        /// </summary>
        public async Task Handle(LogEmployeeDataRequest message)
        {
            try
            {
                await Task.Run(() =>
                {
                    using (var web = new KcsWebClient())
                    {
                        IList<DepartmentDto> departmentList = null;
                        IList<EmployeeDto> employeeList = null;
                        IList<ManagerDto> managerList = null;

                        // The response is expected wrapped as a callback call, which the trims
                        // below remove before deserializing.
                        string uri = string.Format("{0}Departments?callback=?", EnvironmentVariable.ODataBaseURL);
                        string json = web.DownloadString(uri);
                        if (!string.IsNullOrEmpty(json))
                        {
                            // TrimStart and TrimEnd remove any run of the listed characters, so a
                            // body like ?([{...}]); becomes [{...}]. An empty body leaves the list
                            // null, and the department lookup is then skipped for every employee.
                            departmentList = JsonConvert.DeserializeObject<DepartmentDto[]>(json.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                        }

                        uri = string.Format("{0}Managers?callback=?", EnvironmentVariable.ODataBaseURL);
                        json = web.DownloadString(uri);
                        if (!string.IsNullOrEmpty(json))
                        {
                            managerList = JsonConvert.DeserializeObject<ManagerDto[]>(json.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                        }

                        uri = string.Format("{0}Employees?callback=?", EnvironmentVariable.ODataBaseURL);
                        json = web.DownloadString(uri);
                        if (!string.IsNullOrEmpty(json))
                        {
                            employeeList = JsonConvert.DeserializeObject<EmployeeDto[]>(json.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                            // Each employee is matched by Id against the lists already downloaded;
                            // Find returns null when no entry has that Id.
                            foreach (EmployeeDto employeeDto in employeeList)
                            {
                                if (!string.IsNullOrEmpty(employeeDto.DepartmentId) && departmentList != null)
                                {
                                    employeeDto.Department = departmentList.ToList().Find(dept => dept.Id == employeeDto.DepartmentId);
                                }
                                if (!string.IsNullOrEmpty(employeeDto.ManagerId) && managerList != null)
                                {
                                    employeeDto.Manager = managerList.ToList().Find(manager => manager.Id == employeeDto.ManagerId);
                                }
                            }
                        }

                        // Runs only when the employee download produced at least one row; all
                        // employees are saved through one persistence scope.
                        if (employeeList != null && employeeList.Count > 0)
                        {
                            using (var pm = new PersistenceManager())
                            {
                                using (IPersistenceManager persistenceManager = pm.ReportPersistenceManager())
                                {
                                    foreach (var employeeDto in employeeList)
                                    {
                                        // Flattens the joined DTO into an Employee row, copying
                                        // department and manager Id and Name only when the join
                                        // found them.
                                        var employee = new Employee();
                                        employee.Id = employeeDto.Id;
                                        if (employeeDto.Department != null)
                                        {
                                            employee.DepartmentId = employeeDto.Department.Id;
                                            employee.DepartmentName = employeeDto.Department.Name;
                                        }
                                        if (employeeDto.Manager != null)
                                        {
                                            employee.ManagerId = employeeDto.Manager.Id;
                                            employee.ManagerName = employeeDto.Manager.Name;
                                        }
                                        employee.LogonUserName = employeeDto.LogOnUserName;
                                        employee.Surname = employeeDto.Surname;
                                        employee.FirstName = employeeDto.FirstName;
                                        employee.Prefix = employeeDto.Prefix;
                                        employee.Initials = employeeDto.Initials;
                                        employee.EmailAddress = employeeDto.EmailAddress;
                                        employee.ClusterName = employeeDto.ClusterName;
                                        employee.ClusterAbbr = employeeDto.ClusterAbbr;
                                        employee.ObjectSource = employeeDto.ObjectSource;
                                        employee.Location = employeeDto.Location;

                                        persistenceManager.Save(employee);
                                    }
                                }
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        #endregion

        /// <summary>
        /// Records a handler taking or changing a call. For Insert the Phone is built from the DTO;
        /// for other actions the stored Phone is looked up by CallId, and if none exists nothing is
        /// written. The HandlerId is set and the phone saved, then a PhoneActivity for the call is
        /// saved in the same scope.
        /// </summary>
        public async Task Handle(LogNewPhoneCallIdRequest message)
        {
            try
            {
                await Task.Run(() => {
                    if(message != null)
                    {
                        // GetPhoneEntityById opens its own persistence scope, separate from the
                        // one below.
                        Phone phoneEntity = (message.Action == LogReportAction.Insert)? Phone.FromDto(message.PhoneDto) : GetPhoneEntityById(message.PhoneDto.CallId);
                        if (phoneEntity != null)
                        {
                            using (var pm = new PersistenceManager())
                            {
                                using (IPersistenceManager persistenceManager = pm.ReportPersistenceManager())
                                {
                                    phoneEntity.HandlerId = message.PhoneDto.HandlerId;
                                    persistenceManager.Save(phoneEntity);
                                    // Insert is logged as DETACH and every other action as ATTACH;
                                    // PhoneId is read from phoneEntity after its save.
                                    var phoneActivityDto = new PhoneActivityDto
                                    {
                                        CallId = message.PhoneDto.CallId,
                                        ActionTime = DateTime.Now,
                                        Action = (message.Action == LogReportAction.Insert) ? CallStatusEnum.DETACH: CallStatusEnum.ATTACH,
                                        ActionData = "",
                                        PhoneId = phoneEntity.Id
                                    };
                                    // Built through the PHONEACTIVITYDTO case of
                                    // ConvertToSpecificEntity and saved directly, without the
                                    // dispatch in CreateOrUpdateReportEntity.
                                    var entity = ConvertToSpecificEntity(phoneActivityDto);
                                    persistenceManager.Save(entity);
                                }
                            }
                        }
                    }
                }); 
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Adds a phone activity only when it changes the call's state. The Phone is found by
        /// CallId, its Id is written onto the DTO, and the newest stored activity for that phone is
        /// compared with the incoming Action.
        /// </summary>
        public async Task Handle(LogPhoneActivityRequest message)
        {
            try
            {
                await Task.Run(() => {
                    if (message != null && !string.IsNullOrEmpty(message.PhoneActivity.CallId))
                    {
                        using (var pm = new PersistenceManager())
                        {
                            using (IPersistenceManager persistenceManager = pm.ReportPersistenceManager())
                            {
                                Phone foundPhone =
                                persistenceManager.StatelessSession.QueryOver<Phone>()
                                                    .Where(t => (t.CallId == message.PhoneActivity.CallId))
                                                    .SingleOrDefault();
                                if (foundPhone != null)
                                {
                                    message.PhoneActivity.PhoneId = foundPhone.Id;
                                    // Ordering by ActionTime descending and taking the first
                                    // element yields the latest activity. If that is ATTACH and
                                    // the request is ATTACH again, nothing is written; a DETACH
                                    // would be inserted.
                                    var lastRecord = persistenceManager.StatelessSession.QueryOver<PhoneActivity>().Where(t => (t.PhoneId == foundPhone.Id)).OrderBy(x => x.ActionTime).Desc.List().ToArray()[0];
                                    if (lastRecord.Action != message.PhoneActivity.Action) 
                                    { 
                                        // CreateOrUpdateReportEntity opens its own persistence
                                        // scope while this one is still open, and saves through
                                        // its generic branch since PhoneActivity has no dedicated
                                        // routine.
                                        CreateOrUpdateReportEntity(message.PhoneActivity, LogReportAction.Insert); 
                                    }
                                }
                            }
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns the Phone with the given CallId, or null when none matches; more than one match
        /// makes SingleOrDefault throw, which the calling handler logs. The returned entity
        /// outlives the scope it was read in.
        /// </summary>
        private Phone GetPhoneEntityById(string callId)
        {
            Phone foundPhone;
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager persistenceManager = pm.ReportPersistenceManager())
                {
                    foundPhone =
                    persistenceManager.StatelessSession.QueryOver<Phone>()
                                        .Where(t => (t.CallId == callId)).SingleOrDefault();
                }
            }
            return foundPhone;
        }
    }
}
