/*
 * Handles CacheEmployeeResponse bus messages by merging each incoming employee with the record
 * found through the OData service and writing the result to the cache store. Handle filters each
 * incoming employee, looks up the stored record by id or, failing that, by email address, and
 * picks the fields to apply from CacheEmployeeDataType. None replaces the whole record, while
 * Note, Skill and Picture update only that part of a record that already exists. The lookups build
 * JSONP filter URLs and also fetch the department and manager over the same web client.
 * SaveEmployee then writes the batch through one cache session, saving each department and manager
 * only once per batch.
 */
namespace Dorneno.Kcs.Employees.Coordinator
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;


    using Dorneno.Kcs.Configuration;
    using static Dorneno.Kcs.Configuration.ApplicationSettings;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Entities;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.Employees.Dtos;
    using Dorneno.Kcs.Employees.Entities;
    using Dorneno.Kcs.Employees.Messages;

    using Newtonsoft.Json;

    /// <summary>
    /// Resolved by the container for each CacheEmployeeResponse; all helpers except
    /// GetDistinctSkills and RestoringOldDocumentData are static and keep no state between messages
    /// apart from the logger.
    /// </summary>
    public class CacheEmployeeHandler : Rebus.Handlers.IHandleMessages<CacheEmployeeResponse>
    {

        /// <summary>
        /// Static, so every instance and the static helpers share one logger; it is assigned in the
        /// constructor and again in CacheNativeEmployee, because that static entry point can run
        /// before any instance exists.
        /// </summary>
        static log4net.ILog _logger;

        public CacheEmployeeHandler()
        {
            _logger = log4net.LogManager.GetLogger(typeof(CacheEmployeeHandler));
        }

        /// <summary>
        /// A null message or an empty Employees list ends the call without saving anything.
        /// Otherwise the whole batch is processed on a thread-pool thread and saved once at the
        /// end.
        /// </summary>
        public async Task Handle(CacheEmployeeResponse message)
        {
            await Task.Run(
                () =>
                    {
                        if (null == message || !message.Employees.Any())
                        {
                            return;
                        }
                        _logger.Debug(string.Format("Received CacheEmployeeResponse message and data type of message is = {0}",
                            message.CacheEmployeeDataType.ToString()));
                        var employeeFromWebApi = new List<EmployeeDto>();
                        foreach (var employee in message.Employees)
                        {
                            // An employee is skipped when it has no email address, or when a full
                            // replace (None) arrives with neither a first name nor a surname.
                            // Partial updates only need the email address.
                            if (string.IsNullOrEmpty(employee.EmailAddress)
                                || (string.IsNullOrEmpty(employee.Surname) && string.IsNullOrEmpty(employee.FirstName)
                                    && message.CacheEmployeeDataType == CacheEmployeeDataType.None))
                            {
                                _logger.Debug("Employee is not cached due to email address or id or surname or firstname empty");
                                continue;
                            }

                            EmployeeDto employeeFromKcsDb;

                            // The id lookup takes precedence, and the email lookup is used only
                            // when Id is empty. A failed email lookup is logged and yields null,
                            // while exceptions from the id lookup reach this loop.
                            if (!string.IsNullOrEmpty(employee.Id))
                            {
                                _logger.Debug(string.Format("Finding employee by id = {0}", employee.Id));
                                employeeFromKcsDb = GetEmployeeById(employee.Id);
                            }
                            else
                            {
                                _logger.Debug(string.Format("Finding employee by email address = {0}", employee.EmailAddress.ToLowerInvariant()));
                                employeeFromKcsDb = GetEmployeeByEmail(employee.EmailAddress);
                            }

                            if (null != employeeFromKcsDb)
                            {
                                // For a full replace, the incoming DTO becomes the record.
                                // Picture, note, working hours and skills it leaves empty are
                                // filled from the stored one, so its own Department and Manager go
                                // on to SaveEmployee.
                                if (message.CacheEmployeeDataType == CacheEmployeeDataType.None)
                                {
                                    _logger.Debug("Cache Type is None, replacing employee");
                                    employeeFromKcsDb = RestoringOldDocumentData(employee, employeeFromKcsDb);
                                    employeeFromKcsDb.IsDeleted = employee.IsDeleted;

                                }
                            }
                            else
                            {
                                // An unknown employee is cached only on a full replace. For Note,
                                // Skill or Picture, employeeFromKcsDb stays null and the employee
                                // is dropped, because a partial update needs an existing record.
                                if (message.CacheEmployeeDataType == CacheEmployeeDataType.None)
                                {
                                    employeeFromKcsDb = employee;
                                }
                            }

                            if (null != employeeFromKcsDb)
                            {
                                // None has no case, because its merge already happened above. Each
                                // other type copies just its one field from the incoming DTO onto
                                // the record.
                                switch (message.CacheEmployeeDataType)
                                {
                                    case CacheEmployeeDataType.Note:
                                        _logger.Debug(string.Format("Updating note to [{0}]", employee.Note));
                                        employeeFromKcsDb.Note = employee.Note;
                                        break;
                                    case CacheEmployeeDataType.Skill:
                                        {
                                            // An empty or null incoming skill list leaves the
                                            // stored skills untouched.
                                            if (employee.Skills != null && employee.Skills.Any())
                                            {
                                                _logger.Debug(string.Format("Updating skills to [{0}]", employee.EmailAddress));
                                                var employeeSkills = employee.Skills;
                                                // Stored skills live in SkillsJson, so they are
                                                // deserialized first. If SkillsJson is empty, any
                                                // Skills list already on the looked-up DTO is used
                                                // instead.
                                                if (!string.IsNullOrEmpty(employeeFromKcsDb.SkillsJson))
                                                {
                                                    employeeFromKcsDb.Skills = JsonConvert.DeserializeObject<SkillDto[]>(employeeFromKcsDb.SkillsJson).ToList();
                                                }
                                                if (employeeFromKcsDb.Skills != null && employeeFromKcsDb.Skills.Any())
                                                {
                                                    // This appends to employee.Skills itself, since
                                                    // employeeSkills is the same list, and incoming
                                                    // skills stay ahead of stored ones.
                                                    employeeSkills.AddRange(employeeFromKcsDb.Skills);

                                                }
                                                // Distinct by Name keeps the first entry, so
                                                // incoming skills win. For example, incoming
                                                // [A(new), B] plus stored [A(old), C] gives [A(new),
                                                // B, C].
                                                employeeFromKcsDb.Skills = GetDistinctSkills(employeeSkills);
                                            }

                                            break;
                                        }
                                    case CacheEmployeeDataType.Picture:
                                        _logger.Debug($"Picture data of employee {employeeFromKcsDb.EmailAddress } has been Updated to: {employeeFromKcsDb.PictureData}  ");
                                        employeeFromKcsDb.PictureData = employee.PictureData;
                                        break;
                                }
                                employeeFromWebApi.Add(employeeFromKcsDb);
                            }
                        }

                        // Runs even when every employee was skipped; SaveEmployee returns at once
                        // for an empty list.
                        SaveEmployee(employeeFromWebApi);
                    });
        }

        /// <summary>
        /// Returns the first OData match with its department and manager attached, or null when the
        /// response is empty or has no rows. The client is disposed after the nested department and
        /// manager lookups, which reuse it.
        /// </summary>
        private static EmployeeDto GetEmployeeById(string employeeId)
        {
            IList<EmployeeDto> employees = null;
            using (var client = new KcsWebClient())
            {
                // Single quotes are doubled for the OData string literal and then URL-encoded. The
                // quotes and spaces around the value are already written as %27 and %20.
                string url = String.Format
                (
                "{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?",
                    EnvironmentVariable.ODataBaseURL,
                    WebUtility.UrlEncode(employeeId.Replace("'", "''"))
                );
                _logger.Debug("Url from GetEmployeeById " + url);
                string jsonCallBack = client.DownloadString(url);
                if (!string.IsNullOrEmpty(jsonCallBack))
                {
                    // The callback=? parameter makes the service wrap the JSON in a JSONP call.
                    // Trimming leading '?' and '(' and trailing ')' and ';' turns a body like
                    // ?([...]); into the bare array [...].
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(jsonCallBack.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                }

                if (employees == null || !employees.Any())
                {
                    return null;
                }

                employees[0].Department = GetDepartmentById(client, employees[0].DepartmentId);
                employees[0].Manager = GetManagerById(client, employees[0].ManagerId);
                return employees[0];
            }
        }

        /// <summary>
        /// Returns null without a request when managerId is null or empty. Any exception is logged
        /// and also yields null, so a manager failure never stops the employee lookup.
        /// </summary>
        private static ManagerDto GetManagerById(KcsWebClient client, string managerId)
        {
            ManagerDto managerDto = null;
            try
            {
                if (!string.IsNullOrEmpty(managerId))
                {
                    managerId = managerId.Replace("'", "''");
                    managerId = WebUtility.UrlEncode(managerId);
                    string url = String.Format
                    (
                    "{0}Managers?$filter=ID%20eq%20%27{1}%27&callback=?",
                        EnvironmentVariable.ODataBaseURL,
                        managerId
                    );
                    _logger.Debug("Url from GetManagerById for manager : " + url);
                    string jsonCallBack = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(jsonCallBack))
                    {
                        var managers = JsonConvert.DeserializeObject<ManagerDto[]>(jsonCallBack.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                        if (managers != null && managers.Any())
                        {
                            managerDto = managers[0];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // managerId has already been escaped and encoded at this point, so the log shows
                // the encoded form.
                _logger.Error("Exception in GetManagerById : manager: " + managerId);
                _logger.Error(e);
            }

            return managerDto;
        }

        /// <summary>
        /// Unlike the id lookup, the whole request is wrapped in try/catch, so a failed request or
        /// bad JSON returns null. The caller then treats the employee as not found.
        /// </summary>
        private static EmployeeDto GetEmployeeByEmail(string emailAddress)
        {
            IList<EmployeeDto> employees = null;
            EmployeeDto employee = null;
            try
            {
                using (var client = new KcsWebClient())
                {
                    // Uses Uri.EscapeDataString instead of WebUtility.UrlEncode, so a space
                    // becomes %20 rather than '+'.
                    string url = String.Format
                    (
                    "{0}Employees?$filter=EMAILADDRESS%20eq%20%27{1}%27&callback=?",
                        EnvironmentVariable.ODataBaseURL,
                        Uri.EscapeDataString(emailAddress.Replace("'", "''"))
                    );
                    _logger.Debug("Url from GetEmployeeByEmail " + url);
                    string jsonCallBack = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(jsonCallBack))
                    {
                        employees = JsonConvert.DeserializeObject<EmployeeDto[]>(jsonCallBack.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                    }

                    if (employees != null && employees.Any())
                    {
                        employees[0].Department = GetDepartmentById(client, employees[0].DepartmentId);
                        employees[0].Manager = GetManagerById(client, employees[0].ManagerId);
                        employee = employees[0];
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Exception while fetching data for EmailAddress: " + emailAddress);
                _logger.Error(ex);
            }

            return employee;
        }

        /// <summary>
        /// Same pattern as GetManagerById against the Departments set. It returns the first match,
        /// and null for an empty id, no rows or any exception.
        /// </summary>
        private static DepartmentDto GetDepartmentById(KcsWebClient client, string departmentId)
        {
            DepartmentDto departmentDto = null;
            try
            {
                if (!string.IsNullOrEmpty(departmentId))
                {
                    departmentId = departmentId.Replace("'", "''");
                    departmentId = WebUtility.UrlEncode(departmentId);
                    string url = String.Format
                    (
                    "{0}Departments?$filter=ID%20eq%20%27{1}%27&callback=?",
                        EnvironmentVariable.ODataBaseURL,
                        departmentId
                    );
                    _logger.Debug("Url from GetDepartmentById for department : " + url);
                    string jsonCallBack = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(jsonCallBack))
                    {
                        var departments = JsonConvert.DeserializeObject<DepartmentDto[]>(jsonCallBack.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                        if (departments != null && departments.Any())
                        {
                            departmentDto = departments[0];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error("Exception in GetDepartmentById : Department: " + departmentId);
                _logger.Error(e);
            }

            return departmentDto;
        }

        /// <summary>
        /// Writes one fixed administrator employee and its department straight to the cache. This
        /// bypasses Handle's checks, because that entry has no email address and would be skipped
        /// there.
        /// </summary>
        public static void CacheNativeEmployee()
        {
            _logger = log4net.LogManager.GetLogger(typeof(CacheEmployeeHandler));
            DepartmentDto departmentDto = new DepartmentDto
            {
                Id = "6007529E1EA99840B5B410485BC635D0",
                Name = "KCS Admin"

            };
            // The employee's DepartmentId matches departmentDto.Id, so SaveEmployee saves the
            // department together with the employee.
            EmployeeDto employee = new EmployeeDto
            {
                Id = "ac47b52f48d749168362245833f47307",
                LogOnUserId = "ac47b52f48d749168362245833f47307",
                DepartmentId = "6007529E1EA99840B5B410485BC635D0",
                LogOnUserName = "Administrator",
                FirstName = "Administrator",
                Surname = "",
                ObjectSource = "Dorneno.Kcs.Employees.Native",
                RelatedEntityFqdn = EntityFqdn.User,
                
                Department = departmentDto
               
            };
            SaveEmployee(new List<EmployeeDto>() { employee });
        }

        /// <summary>
        /// Null or empty input does nothing. departmentList and managerList remember what this call
        /// has already saved, so duplicates are detected only within one batch, not against records
        /// from earlier calls.
        /// </summary>
        private static void SaveEmployee(IReadOnlyCollection<EmployeeDto> employeeList)
        {
            List<DepartmentDto> departmentList = new List<DepartmentDto>();
            List<ManagerDto> managerList = new List<ManagerDto>();
            if (employeeList != null && employeeList.Count > 0)
            {
                // All employees of the batch go through one persistence manager and one cache
                // session, which are disposed when the loop ends.
                using (var persistenceManager = new PersistenceManager())
                {
                    using (var session = persistenceManager.CachePersistenceManager())
                    {
                        foreach (var employee in employeeList)
                        {
                            try
                            {
                                // An entity without an id cannot be stored, so it is skipped
                                // before any department or manager is saved for it.
                                var entity = Employee.FromDto(employee);
                                if (null == entity || string.IsNullOrEmpty(entity.Id))
                                {
                                    continue;
                                }

                                if (employee.Department != null && !string.IsNullOrEmpty(employee.Department.Id))
                                {
                                    // Ids are compared case-insensitively, so ABC and abc count as
                                    // the same department.
                                    var check = departmentList.Find(innerItem => string.Compare(innerItem.Id, employee.Department.Id, StringComparison.OrdinalIgnoreCase) == 0);
                                    if (check == null)
                                    {
                                        _logger.DebugFormat("Not found department with Id: {0} for employee: {1}",
                                            employee.Department.Id,
                                            employee.LogOnUserName);
                                        departmentList.Add(employee.Department);
                                        session.Save(Department.FromDto(employee.Department));
                                    }
                                    else
                                    {
                                        // A repeat department is not saved again. The entity
                                        // points at the id of the first copy, lower-cased, while a
                                        // first occurrence is saved with its id unchanged.
                                        entity.Department.Id = check.Id?.ToLowerInvariant() ?? check.Id;
                                        _logger.DebugFormat("Found department with Id: {0} for employee: {1}",
                                            employee.Department.Id,
                                            employee.LogOnUserName);
                                    }
                                }
                                else { entity.Department = null; }

                                // Same first-occurrence rule as departments, except that a repeat
                                // manager's id is copied without changing its case.
                                if (employee.Manager != null && !string.IsNullOrEmpty(employee.Manager.Id))
                                {
                                    var check = managerList.Find(innerItem => string.Compare(innerItem.Id, employee.Manager.Id, StringComparison.OrdinalIgnoreCase) == 0);
                                    if (check == null)
                                    {
                                        _logger.Debug("Employee Name " + employee.LogOnUserName);
                                        _logger.Debug("Department Id " + employee.Manager.Id);
                                        _logger.Debug("Department Name " + employee.Manager.Name);
                                        managerList.Add(employee.Manager);
                                        session.Save(Manager.FromDto(employee.Manager));
                                    }
                                    else
                                    {
                                        entity.Manager.Id = check.Id;
                                    }
                                }
                                else
                                {
                                    // Without a manager DTO or id, the entity's manager reference
                                    // is cleared rather than left as FromDto built it.
                                    entity.Manager = null;
                                }

                                // Skills are stored as a JSON string on the entity. With no
                                // skills, SkillsJson stays as Employee.FromDto set it.
                                if (employee.Skills != null && employee.Skills.Count > 0)
                                {
                                    entity.SkillsJson = JsonConvert.SerializeObject(Skill.FromDto(employee.Skills));
                                }

                                session.Save(entity);
                            }
                            catch (Exception e)
                            {
                                // A failure for one employee is logged and the loop continues with
                                // the next, so one bad record does not stop the batch.
                                _logger.Error(e);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for an empty list. A null list throws from Any. Otherwise it returns one
        /// skill per Name, in order of first appearance.
        /// </summary>
        public List<SkillDto> GetDistinctSkills(List<SkillDto> employeeSkills)
        {
            if (!employeeSkills.Any())
            {
                return null;
            }

            return employeeSkills.GroupBy(skill => skill.Name).Select(obj => obj.First()).ToList();

        }


        /// <summary>
        /// Returns newDocumentData itself, modified in place. Each field is taken from the old
        /// record only when the old value is non-empty and the new one is empty, so a non-empty new
        /// value always wins.
        /// </summary>
        private EmployeeDto RestoringOldDocumentData(EmployeeDto newDocumentData, EmployeeDto oldDocumentData)
        {
            // We do not want the existing data stored in Employee.Picture, Employee.Note, Employee.WorkingHours and Employee.Skills to be overwritten by empty values.
            // Hence we restore the old data
            if (!string.IsNullOrEmpty(oldDocumentData.PictureData) && string.IsNullOrEmpty(newDocumentData.PictureData))
            {
                _logger.Debug("Keeping old pictureData");
                newDocumentData.PictureData = oldDocumentData.PictureData;
            }

            if (!string.IsNullOrEmpty(oldDocumentData.Note) && string.IsNullOrEmpty(newDocumentData.Note))
            {
                _logger.Debug("Keeping old note");
                newDocumentData.Note = oldDocumentData.Note;
            }

            if (!string.IsNullOrEmpty(oldDocumentData.WorkingHours) && string.IsNullOrEmpty(newDocumentData.WorkingHours))
            {
                _logger.Debug("Keeping old working hours");
                newDocumentData.WorkingHours = oldDocumentData.WorkingHours;
            }
            // Old skills are restored only when both lists exist and the new one is empty. A null
            // new list is not filled.
            if (oldDocumentData.Skills != null && newDocumentData.Skills != null && oldDocumentData.Skills.Any() && !newDocumentData.Skills.Any())
            {
                _logger.Debug("Keeping old skills");
                newDocumentData.Skills = oldDocumentData.Skills;
            }


            return newDocumentData;
        }
    }
}
