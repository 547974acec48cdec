using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.SupportClasses.Aspose;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System.Xml;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    /// <summary>
    /// This class implements the asynchronous bus messages handler CreateReportHandler.
    /// This will handle generating the report for the contact history screen list view.
    /// This will convert the list of dto in a table and then pass that table to aspose to generate a document.
    /// As of now the document format supported is pdf and docx.
    /// </summary>
    public class CreateReportHandler : IHandleMessages<CreateReportRequest>
    {
        /// <summary>
        /// Represents the logger to log information.
        /// </summary>
        private ILog _logger;

        /// <summary>
        /// Instance of a class implementing IBus interface ( Rebus - Bus )
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// This will be the maximum character to exlude after the maximum characters in the populating string in pdf.
        /// This condition has been made to overcome the design issue of pdf because the parent table is fixed of width of page.
        /// </summary>

        private const int NoOfCharactersToLimit = 100;

        /// <summary>
        /// Excel supports maximum of char Limit of 32,767
        /// show text that are upto 30000
        /// </summary>
        private const int NoOfCharactersToLimitExcel = 30000;

        /// <summary>
        /// Dictonary for employee department
        /// </summary>
        private Dictionary<string, string> employeeDepartment = new Dictionary<string, string>();
        /// <summary>
        /// Creates the handler.
        /// </summary>
        /// <param name="bus">The bus used to send the response.</param>
        public CreateReportHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CreateReportHandler));
        }
        /// <summary>
        /// Decide what to do with the received message. This is the entry method of the handler.
        /// The search query has been asynchronously fetched and now the data table gets built.
        /// The built table will be then passed to aspose io string to load in it and generate a document or report.
        /// Then the downloadable ticket gets generated after report being created.
        /// Then the response of message containing the ticketId is returned.
        /// </summary>
        /// <param name="message">The bus message of type CreateReportRequest.</param>
        public async Task Handle(CreateReportRequest message)
        {
            // Every exception in the handler is logged and a response without a ticket is sent,
            // so the message is not retried by the bus.
            try
            {
                Resources.CultureLanguageId = message.UICulture;
                // Rows come back already masked for private fields and sorted newest first; an
                // empty id list gives an empty collection.
                IEnumerable<ContactMoment> contactHistoryList = GetContactHistoryList(message.EntityIdList, message.UserId);
                // This call also fills employeeDepartment as a side effect, so it must run before
                // GetDataTable reads department names.
                List<BaseDto> employeeDtoList = GetAllEmployees();
                DownloadTicket ticket = new DownloadTicket();
                ConvertDocumentInfo info = new ConvertDocumentInfo()
                {
                    SessionId = message.SessionId,
                    TableData = GetDataTable(message, contactHistoryList, message.DocumentFormat, employeeDtoList),
                    InputString = "",
                    InputFormat = DocumentFormat.Other,
                    OutputFormat = message.DocumentFormat,
                    ChangePageSize = false,
                    NewPageSize = "A4"
                };
                // Only PDF, XLS and XLSX produce a file; any other format leaves the empty ticket
                // created above and still sends a response.
                switch (message.DocumentFormat)
                {
                    case DocumentFormat.Pdf:
                        Tuple<string, string, string, string> data1 = new Tuple<string, string, string, string>(Resources.ToString("ContactHistoryList"), message.LogOnName, DateTime.Now.ToString("dd MMM yyyy HH:mm", new CultureInfo(message.UICulture)), message.SearchQuery);
                        ticket = new ConvertDocument()
                            .ConvertToDownloadTicket(info, data1);
                        break;
                    case DocumentFormat.Xls:
                    case DocumentFormat.Xlsx:
                        // The last cell reference moves one column right (N4 to O4) when local
                        // groups exist, because GetDataTable then adds the extra LocalGroup
                        // column.
                        Tuple<string, string, string, string, string, string> data2 = new Tuple<string, string, string, string, string, string>(Resources.ToString("ContactHistoryList"), message.LogOnName, DateTime.Now.ToString("dd MMM yyyy HH:mm", new CultureInfo(message.UICulture)), message.SearchQuery, "A2", CacheManager.LocalGroupList.Any() ? "O4" : "N4");
                        ticket = new ConvertDocumentToExcel()
                            .ConvertToDownloadTicket(info, data2);
                        break;
                }
                await CreateReportResponse(ticket, message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await CreateReportResponse(null, message);
            }
        }

        /// <summary>
        /// Get all contct history using the contact history id list.
        /// </summary>
        /// <param name="contactHistoryIdList">List of contact history id to get the contact histories.</param>
        /// <param name="userId">User Id of the user accessing the UI.</param> 
        /// <returns>Collection of the contact moments.</returns>
        private IEnumerable<ContactMoment> GetContactHistoryList(List<string> contactHistoryIdList, string userId)
        {
            // This throws on a null list, so the null check further down can never see null.
            contactHistoryIdList = contactHistoryIdList.Distinct().ToList();
            List<ContactMoment> contactHistoryList = new List<ContactMoment>();
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    if (contactHistoryIdList != null && contactHistoryIdList.Count > 0)
                    {
                        IQuery query = cdrPersistenceManager.Session.CreateQuery("select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm where cm.Id in (:IdList)");
                        // A timeout of -1 is passed to NHibernate; large id lists are queried in
                        // several batches, so a single batch can run long.
                        query.SetTimeout(-1);
                        contactHistoryList = new List<ContactMoment>();
                        // The 100-character limit is reused here as the batch size. For example,
                        // 250 ids give three queries of 100, 100 and 50 ids, which keeps each IN
                        // list bounded.
                        List<List<string>> contactHistoryIdBatches = contactHistoryIdList.ChunkBy(NoOfCharactersToLimit).ToList();
                        var privateMarkedFields = AuthorizationManager.GetPrivateFieldList(EntityFqdn.ContactHistory, userId, GetType().Namespace);
                        var localGroupPrivilegeDtos = Global.GetLocalGroupPrivilegeListFromUserId(userId);
                        foreach (List<string> ids in contactHistoryIdBatches)
                        {
                            query.SetParameterList("IdList", ids);
                            IList<ContactMoment> queryResult = query.List<ContactMoment>();
                            // Masking is skipped entirely when the user has no private fields.
                            if (!string.IsNullOrWhiteSpace(privateMarkedFields))
                            {
                                foreach (var contactMoment in queryResult)
                                {
                                    // When the user holds local group privileges, only moments
                                    // whose handler is under partial view rights are masked. With
                                    // no such privileges, every moment is masked.
                                    if (localGroupPrivilegeDtos.Any())
                                    {
                                        if (AuthorizationManager.HasPartialViewRights(localGroupPrivilegeDtos, contactMoment.Handler.UserId))
                                        {
                                            ContactMoment.ToPrivateEntity(contactMoment, privateMarkedFields);
                                        }
                                    }
                                    else
                                    {
                                        ContactMoment.ToPrivateEntity(contactMoment, privateMarkedFields);
                                    }
                                }
                            }
                            contactHistoryList.AddRange(queryResult.ToList());
                        }
                        // Batching loses the overall order, so the combined list is sorted again
                        // here; moments without a start date go last.
                        contactHistoryList = contactHistoryList.OrderByDescending(x => x.StartDate).ToList();
                    }
                }
            }
            return contactHistoryList;
        }
        /// <summary>
        /// Get table containing the data to be inserted within the aspose document.
        /// Here the contact history data dto has been converted to list of object containing the exact data.
        /// This table of data will then be used by aspose io converter to load in its data source and create equivalent structured document.
        /// </summary>
        /// <param name="contactHistoryList">The contact history list object containing all the relevant contact histories.</param>
        /// <param name="documentFormat">The format in which document is to be created.</param>
        private DataTable GetDataTable(CreateReportRequest message, IEnumerable<ContactMoment> contactHistoryList, DocumentFormat documentFormat, List<BaseDto> employeeDtoList)
        {

            // This check must agree with the one in Handle. Both the column layout and the
            // spreadsheet range depend on it.
            var isLocalGroup = CacheManager.LocalGroupList.Any();
            Dictionary<string, string> tagsList = Reports.DataSource.Helper.GetTagsList();
            DataTable contactHistoryTable = new DataTable("ContactHistories");
            contactHistoryTable.Columns.Add(Resources.ToString("SessionId"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("Channel"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("Handler"), typeof(string));
            if (isLocalGroup)
            {
                contactHistoryTable.Columns.Add(Resources.ToString("LocalGroup"), typeof(string));
            }
            contactHistoryTable.Columns.Add(Resources.ToString("Department"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("ContactPerson"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("ContactedOn"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("HandledDate"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("RequiredCallbackDate"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("Duration") + " [dd:hh:MM]", typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("Question"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("QuestionRemark"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("Answer"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("AnswerRemark"), typeof(string));
            contactHistoryTable.Columns.Add(Resources.ToString("Tags"), typeof(string));
            // Cells are written by position, so the order of the col++ assignments below must
            // match the order of the Columns.Add calls above. Otherwise values shift into the
            // wrong headers.
            int col = 0;
            string contactType;
            foreach (ContactMoment ch in contactHistoryList)
            {
                col = 0;
                BaseDto employee = employeeDtoList.Find(emp => emp.Id == ch.Handler.UserId);
                object[] row = new object[contactHistoryTable.Columns.Count];
                contactType = "ContactType_" + ch.ContactType;
                row[col++] = ch.Id;
                row[col++] = Resources.ToString(contactType);
                row[col++] = employee != null ? employee.StringRepresentation?.Trim(',') : "";
                if (isLocalGroup)
                {
                    row[col++] = string.Join(", ", CacheManager.GetLocalGroups(ch.Handler.UserId));
                }
                // A department is shown only when the employee was resolved and GetAllEmployees
                // recorded a department for that id.
                row[col++] = employee != null && employeeDepartment != null && employeeDepartment.ContainsKey(employee.Id) && employeeDepartment[employee.Id] != null ? employeeDepartment[employee.Id] : "";
                row[col++] = ch.ContactPerson;
                if (ch.StartDate.HasValue)
                {
                    row[col++] = ch.StartDate.Value.ToString("dd MMM yyyy HH:mm", new CultureInfo(message.UICulture));
                }
                else
                {
                    row[col++] = "";
                }
                if (ch.EndDate.HasValue)
                {
                    row[col++] = ch.EndDate.Value.ToString("dd MMM yyyy HH:mm", new CultureInfo(message.UICulture));
                }
                else
                {
                    row[col++] = "";
                }
                if (ch.RequiredCallbackDate.HasValue)
                {
                    row[col++] = ch.RequiredCallbackDate.Value.ToString("dd MMM yyyy", new CultureInfo(message.UICulture));
                }
                else
                {
                    row[col++] = "";
                }
                if (ch.StartDate.HasValue && ch.EndDate.HasValue)
                {
                    TimeSpan duration = ch.EndDate.Value.Subtract(ch.StartDate.Value);
                    // The parts are not zero-padded, and hours beyond 23 roll into days. For
                    // example, 26 h 5 min shows as "1:2:5".
                    row[col++] = duration.Days.ToString() + ":" + duration.Hours.ToString() + ":" + duration.Minutes.ToString();
                }
                else
                {
                    row[col++] = "";
                }
                if (!string.IsNullOrEmpty(ch.Subject))
                {
                    if (documentFormat == DocumentFormat.Xls || documentFormat == DocumentFormat.Xlsx)
                    {
                        // Text of limit length or more is cut to limit-1 characters plus "...".
                        // For example, a 150-character PDF subject becomes 99 characters and
                        // "...", which is 102 in total.
                        row[col++] = ch.Subject.Length < NoOfCharactersToLimitExcel ? ch.Subject : ch.Subject.Substring(0, NoOfCharactersToLimitExcel - 1) + "...";
                    }
                    else
                    {
                        row[col++] = ch.Subject.Length < NoOfCharactersToLimit ? ch.Subject : ch.Subject.Substring(0, NoOfCharactersToLimit - 1) + "...";
                    }
                }
                else
                {
                    row[col++] = "";
                }
                if (!string.IsNullOrEmpty(ch.SubjectFreeText))
                {
                    // This overwrites the entity's own value with plain text before it is
                    // truncated, so the limit applies to the text without markup.
                    ch.SubjectFreeText = HtmlParser.ToPlaintext(ch.SubjectFreeText);
                    if (documentFormat == DocumentFormat.Xls || documentFormat == DocumentFormat.Xlsx)
                    {
                        row[col++] = ch.SubjectFreeText.Length < NoOfCharactersToLimitExcel ? ch.SubjectFreeText : ch.SubjectFreeText.Substring(0, NoOfCharactersToLimitExcel - 1) + "...";
                    }
                    else
                    {
                        row[col++] = ch.SubjectFreeText.Length < NoOfCharactersToLimit ? ch.SubjectFreeText : ch.SubjectFreeText.Substring(0, NoOfCharactersToLimit - 1) + "...";
                    }
                }
                else
                {
                    row[col++] = "";
                }
                if (!string.IsNullOrEmpty(ch.Memo))
                {
                    if (documentFormat == DocumentFormat.Xls || documentFormat == DocumentFormat.Xlsx)
                    {
                        row[col++] = ch.Memo.Length < NoOfCharactersToLimitExcel ? ch.Memo : ch.Memo.Substring(0, NoOfCharactersToLimitExcel - 1) + "...";
                    }
                    else
                    {
                        row[col++] = ch.Memo.Length < NoOfCharactersToLimit ? ch.Memo : ch.Memo.Substring(0, NoOfCharactersToLimit - 1) + "...";
                    }
                }
                else
                {
                    row[col++] = "";
                }
                if (!string.IsNullOrEmpty(ch.MemoFreeText))
                {
                    if (documentFormat == DocumentFormat.Xls || documentFormat == DocumentFormat.Xlsx)
                    {
                        row[col++] = ch.MemoFreeText.Length < NoOfCharactersToLimitExcel ? ch.MemoFreeText : ch.MemoFreeText.Substring(0, NoOfCharactersToLimitExcel - 1) + "...";
                    }
                    else
                    {
                        row[col++] = ch.MemoFreeText.Length < NoOfCharactersToLimit ? ch.MemoFreeText : ch.MemoFreeText.Substring(0, NoOfCharactersToLimit - 1) + "...";
                    }
                }
                else
                {
                    row[col++] = "";
                }

                row[col++] = Reports.DataSource.Helper.GetTagNamesFromId(ch.Tags, tagsList);

                contactHistoryTable.Rows.Add(row);
            }
            return contactHistoryTable;
        }
        /// <summary>
        /// Create the response message containing the ticket id.
        /// The ticket id will be mapped with the generated ticket before returning the response.
        /// This is important because the client will be using this ticket id to download the generated report or document.
        /// </summary>
        /// <param name="ticket">The ticket containing the information regarding the generated report or document.</param>
        /// <param name="message">The request message to get the information such as session id, which is to be passed to the response.</param>
        private async Task CreateReportResponse(DownloadTicket ticket, CreateReportRequest message)
        {
            CreateReportResponse createReportResponse = new CreateReportResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = message.SessionId
            };
            CreateReportResponse response = createReportResponse.InstantiateFrom<CreateReportRequest, CreateReportResponse>(message);
            // With a null ticket the response is still sent, only without file or ticket fields.
            if (ticket != null)
            {
                response.FileNameOnServer = ticket.LocalFileName;
                response.DownloadTicketId = ticket.TicketId;
            }
            await AldevikBus.Send(_bus, HubQueueName.CONTACTHISTORY, response);
        }


        /// <summary>
        /// Get all employees from the OData service
        /// </summary>        
        /// <returns>List of employees, empty when none were returned.</returns>
        private List<BaseDto> GetAllEmployees()
        {
            List<BaseDto> employees = new List<BaseDto>();
            JArray jArray = null;
            using (var webClient = new KcsWebClient())
            {
                // The service answers in JSONP form, so the wrapper characters are stripped below
                // before the JSON array is parsed.
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);
                string payload = webClient.DownloadString(url);
                if (string.IsNullOrEmpty(payload))
                {
                    // An empty list is returned, so the report is built without employee names.
                    return employees;
                }
                jArray = JsonConvert.DeserializeObject<JArray>(payload.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                if (jArray == null || !jArray.Any())
                {
                    return employees;
                }
            }
            var employeeGrammer = string.Empty;
            var employeeNameGrammer = this.GetGrammer(out employeeGrammer);
            var departments = this.GetDepartments();
            foreach (var token in jArray)
            {
                var employee = (JObject)token;
                try
                {
                    if (employee != null)
                    {
                        var employeeData = new BaseDto();
                        employeeData.Id = employee["Id"] != null ? employee["Id"].ToString() : string.Empty;
                        // Departments are fetched once. The first department found per employee id
                        // is kept, and duplicate ids do not overwrite it.
                        if (!employeeDepartment.ContainsKey(employeeData.Id) && departments != null && departments.Count > 0)
                        {
                            var departmentId = employee["DepartmentId"];
                            if (departmentId != null)
                            {
                                var departmentObject = departments.FirstOrDefault(o => o["Id"] != null && o["Id"].ToString() == departmentId.ToString());
                                if (departmentObject != null && departmentObject["Name"] != null)
                                {
                                    employeeDepartment.Add(employeeData.Id, departmentObject["Name"].ToString());
                                }
                            }
                        }
                        this.SetGrammer(employee, employeeData, employeeNameGrammer, employeeGrammer);
                        employees.Add(employeeData);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
            }
            return employees;
        }


        /// <summary>
        /// Get department
        /// </summary>
        /// <returns>The departments returned by the OData service.</returns>
        private JArray GetDepartments()
        {
            JArray jArray = null;
            using (var webClient = new KcsWebClient())
            {
                var url = string.Format("{0}Departments?callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                var payload = webClient.DownloadString(url);
                // An empty payload still reaches the deserializer. The caller tolerates a null or
                // empty result.
                if (payload != null)
                {
                    jArray = JsonConvert.DeserializeObject<JArray>(payload.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }
            }
            return jArray;
        }

        /// <summary>
        /// Get the employee name grammer and the predefined place holders
        /// </summary>
        /// <param name="employeeNameGrammer">Out parameter to get the employee grammer</param>
        /// <returns>List of predefined place holders</returns>
        private List<string> GetGrammer(out string employeeNameGrammer)
        {
            var retval = new List<string>();
            using (var applicationSettings = new ApplicationSettings())
            {
                employeeNameGrammer = applicationSettings.GetObjectStringRepresentation("EmployeeDto_Popup");
                retval = Dorneno.Kcs.ContactHistory.Cdr.Global.GetPlaceholders(employeeNameGrammer);
            }
            return retval;
        }

        /// <summary>
        /// Method to set dependent grammer based on returned employee
        /// </summary>
        /// <param name="employee">Employee information returned in the OData call</param>
        /// <param name="employeeData">Instance of employeeData</param>
        /// <param name="employeeNameGrammer">Employee predefined place holders</param>
        /// <param name="employeeGrammer">Object string representation</param>
        private void SetGrammer(JObject employee, BaseDto employeeData, List<string> employeeNameGrammer, string employeeGrammer)
        {
            if (employee != null)
            {
                Dorneno.Kcs.ContactHistory.Cdr.Global.SetStringRepresentationValue(employee, employeeData, employeeNameGrammer, employeeGrammer);
            }
        }


        /// <summary>
        /// Private string to hold Source Nice Name
        /// </summary>
        private static string _sourceNiceName = string.Empty;

        /// <summary>
        /// Method to find Source nice name
        /// </summary>        
        private void GetSourceNicename()
        {
            using (var applicationSettings = new ApplicationSettings())
            {
                string settings = applicationSettings.GetApplicationSetting("ContactHistoryIntegrationSettings");
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(settings);
                XmlNode n = doc.SelectSingleNode("//ParentHandler/ChildHandler[@Name='Dorneno.Kcs.ContactHistory.Cdr']");
                if (n != null && n.Attributes != null && n.Attributes["ToolTipText"] != null)
                    _sourceNiceName = n.Attributes["ToolTipText"].Value;
                // The default applies whenever the node or its attribute is missing or empty. The
                // value is kept in a static field shared by all instances.
                if (string.IsNullOrEmpty(_sourceNiceName))
                    _sourceNiceName = "Native";
            }
        }
    }
}
