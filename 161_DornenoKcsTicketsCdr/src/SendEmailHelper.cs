/*
 * Resolves ticket handlers (employees, task mailboxes and departments) to email addresses and
 * employee display names by querying an OData service, then uses them to send ticket notification
 * emails over the bus. Each lookup doubles single quotes in the id and URL-encodes it, builds a
 * filter URL, downloads the response with a KcsWebClient, strips the ?( and ); wrapper, and reads
 * either the first row or every row. GetHandlerEmailList and GetEmailAddress open one web client
 * and pass it to the private lookups. SendTicketHandlerNotificationEmail gets the handler list
 * from GetHandlerEmailList, renders a template through TemplateHelper and sends the request to the
 * email coordinator queue. The only state kept across calls is the static logger; everything else
 * comes from ApplicationSettings and HandlerSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Tickets.Core.Templates;
using Dorneno.Kcs.Tickets.Dtos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;

namespace Dorneno.Kcs.Tickets.Cdr
{
    /// <summary>
    /// Stateless static helper; every call builds its own web clients and settings objects.
    /// </summary>
    public class SendEmailHelper
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(SendEmailHelper));

        /// <summary>
        /// Employee handlers give one address each, mailbox handlers give the matching task
        /// mailbox's address, and department handlers give the address of every employee in that
        /// department. Handlers of any other type add nothing. A null sequence throws when the
        /// foreach starts.
        /// </summary>
        public static List<string> GetHandlerEmailList(IEnumerable<TicketHandlerDto> ticketHandlers)
        {
            var emailList = new List<string>();
            // One client serves every request in the loop and is disposed once all handlers are
            // processed.
            using (var webClient = new KcsWebClient())
            {
                foreach (var ticketHandler in ticketHandlers)
                {
                    if (ticketHandler.HandlerType == HandlerType.Employee)
                    {
                        var employeeEmail = GetEmailFromEmpId(webClient, ticketHandler.HandlerId);
                        if (!string.IsNullOrEmpty(employeeEmail))
                        {
                            emailList.Add(employeeEmail);
                        }
                    }//if condition end
                    else if (ticketHandler.HandlerType == HandlerType.Mailbox)
                    {
                        // This call is inside the loop, so the mailbox list is fetched again for
                        // each mailbox handler. Handlers whose id matches no mailbox are skipped.
                        var taskMailboxList = Common.GetAllTaskMailboxes();
                        if (taskMailboxList.Count > 0)
                        {
                            var taskMailbox =
                                taskMailboxList.Where(m => m.Id == ticketHandler.HandlerId).FirstOrDefault();

                            if (taskMailbox != null)
                            {
                                emailList.Add(taskMailbox.EmailAddress);
                            }
                        }
                    }//else if condition end
                    else if (ticketHandler.HandlerType == HandlerType.Department)
                    {
                        // A department handler can add many addresses, so AddRange is used instead
                        // of Add.
                        var emails =
                            GetEmployeesEmailsByDepartmentId(webClient, ticketHandler.HandlerId);
                        if (emails != null && emails.Any())
                        {
                            emailList.AddRange(emails);
                        }
                    }//else if condition end
                }//foreach condition end
            }//using end


            // Duplicates are removed with default string equality, which is case-sensitive. If an
            // employee is a handler and also belongs to a handler department, the address appears
            // once. "A@x" and "a@x" would both be kept.
            emailList = emailList.Distinct().ToList();
            return emailList;
        }

        /// <summary>
        /// Returns every non-empty EMAILADDRESS of employees whose DEPARTMENTID equals
        /// departmentId. An empty id returns an empty list without sending a request.
        /// </summary>
        private static List<string> GetEmployeesEmailsByDepartmentId(KcsWebClient kcsWebClient, string departmentId)
        {
            var emailAddresses = new List<string>();
            if (string.IsNullOrEmpty(departmentId))
                return emailAddresses;

            // The quotes are doubled before encoding because the value sits inside an OData string
            // literal. For example, O'Brien becomes O''Brien and then O%27%27Brien. If the steps
            // ran the other way round, the quote would already be %27 and would not be doubled.
            departmentId = WebUtility.UrlEncode(departmentId.Replace("'", "''"));

            // The %27 pairs are the literal quotes around the value, and $select limits each row
            // to the email column.
            var createContactUrl = string.Format(@"{0}Employees?$filter=DEPARTMENTID%20eq%20%27{1}%27&$select=EMAILADDRESS&callback=?",
                                                 ApplicationSettings.EnvironmentVariable.ODataBaseURL,
                                                 departmentId);
            var employeeData = kcsWebClient.DownloadString(createContactUrl);
            if (!string.IsNullOrEmpty(employeeData))
            {
                // TrimStart removes any leading run of '?' and '(' and TrimEnd removes any
                // trailing run of ')' and ';', so ?([...]); becomes [...]. A body that is not a
                // JSON array makes DeserializeObject throw, and the exception reaches the caller.
                JArray jsonObj =
                    JsonConvert.DeserializeObject<JArray>(employeeData.TrimStart(new char[] { '?', '(' })
                                                                      .TrimEnd(new char[] { ')', ';' }));
                if (jsonObj != null && jsonObj.Any())
                {
                    // Each element is cast to JObject, so an element that is not an object throws.
                    foreach (JObject val in jsonObj)
                    {
                        // A JSON null renders as an empty string, so this check also skips rows
                        // whose email value is null.
                        if (val["EMAILADDRESS"] != null && !string.IsNullOrEmpty((val["EMAILADDRESS"]).ToString()))
                        {
                            emailAddresses.Add((val["EMAILADDRESS"]).ToString());
                        }
                    }
                }
            }
            return emailAddresses;
        }

        /// <summary>
        /// Makes two requests. The first reads the DEPARTMENTID of the first employee with this id,
        /// and the second reads that department's email. If either step finds nothing, an empty
        /// string is returned.
        /// </summary>
        private static string GetDepartmentEmailFromEmpId(KcsWebClient kcsWebClient, string employeeId)
        {
            var departmentEmail = string.Empty;
            if (!string.IsNullOrEmpty(employeeId))
            {
                var departmentId = string.Empty;
                employeeId = WebUtility.UrlEncode(employeeId.Replace("'", "''"));
                var createContactUrl = string.Format(@"{0}Employees?$filter=ID%20eq%20%27{1}%27&$select=DEPARTMENTID&callback=?",
                    ApplicationSettings.EnvironmentVariable.ODataBaseURL, employeeId);
                var employeeData = kcsWebClient.DownloadString(createContactUrl);

                if (!string.IsNullOrEmpty(employeeData))
                {
                    JArray jsonObj =
                        JsonConvert.DeserializeObject<JArray>(employeeData.TrimStart(new char[] { '?', '(' })
                                                                          .TrimEnd(new char[] { ')', ';' }));
                    if (jsonObj != null && jsonObj.Any())
                    {
                        // Only the first matching row is used, even if the service returns
                        // several.
                        JObject val = (JObject)jsonObj[0];
                        if (val["DEPARTMENTID"] != null)
                        {
                            departmentId = val["DEPARTMENTID"].ToString();
                        }
                    }
                }
                // The second request is only sent when a department id was found.
                if (!string.IsNullOrEmpty(departmentId))
                {
                    departmentEmail = GetDepartmentEmailFromDeptId(kcsWebClient, departmentId);
                }
            }
            return departmentEmail;
        }
        /// <summary>
        /// Reads the "Email" property of the first department row. JObject lookups are
        /// case-sensitive, and the property name differs from the employee rows (EMAILADDRESS) and
        /// the mailbox rows (EmailAddress).
        /// </summary>
        private static string GetDepartmentEmailFromDeptId(KcsWebClient kcsWebClient, string departmentId)
        {
            var departmentEmail = string.Empty;
            if (!string.IsNullOrEmpty(departmentId))
            {
                departmentId = departmentId.Replace("'", "''");
                departmentId = WebUtility.UrlEncode(departmentId);
                var createContactUrl = string.Format(
                    @"{0}Departments?$filter=ID%20eq%20%27{1}%27&callback=?",
                    ApplicationSettings.EnvironmentVariable.ODataBaseURL, departmentId);

                // The full request URL, including the escaped id, is written to the debug log.
                _logger.Debug(@"Url from GetDepartmentById for department : " + createContactUrl);
                var departmentData = kcsWebClient.DownloadString(createContactUrl);
                if (!string.IsNullOrEmpty(departmentData))
                {
                    JArray jsonObj =
                        JsonConvert.DeserializeObject<JArray>(departmentData.TrimStart(new char[] { '?', '(' })
                                                                            .TrimEnd(new char[] { ')', ';' }));
                    if (jsonObj != null && jsonObj.Any())
                    {
                        JObject val = (JObject)jsonObj[0];
                        if (val["Email"] != null)
                        {
                            departmentEmail = val["Email"].ToString();
                        }
                    }
                }
            }

            return departmentEmail;
        }

        /// <summary>
        /// Queries the TaskMailboxes entity directly and does not use the
        /// Common.GetAllTaskMailboxes list that GetHandlerEmailList uses.
        /// </summary>
        private static string GetMailboxEmailFromMailboxId(KcsWebClient kcsWebClient, string mailboxId)
        {
            var mailboxEmail = string.Empty;
            if (!string.IsNullOrEmpty(mailboxId))
            {
                mailboxId = WebUtility.UrlEncode(mailboxId.Replace("'", "''"));
                var createContactUrl = string.Format(
                    @"{0}TaskMailboxes?$filter=ID%20eq%20%27{1}%27&callback=?",
                    ApplicationSettings.EnvironmentVariable.ODataBaseURL, mailboxId);

                _logger.Debug(@"Url from GetMailboxEmailFromMailboxId for mailbox : " + createContactUrl);
                var mailboxData = kcsWebClient.DownloadString(createContactUrl);
                if (!string.IsNullOrEmpty(mailboxData))
                {
                    JArray jsonObj =
                        JsonConvert.DeserializeObject<JArray>(mailboxData.TrimStart(new char[] { '?', '(' })
                                                                         .TrimEnd(new char[] { ')', ';' }));
                    if (jsonObj != null && jsonObj.Any())
                    {
                        JObject val = (JObject)jsonObj[0];
                        if (val["EmailAddress"] != null)
                        {
                            mailboxEmail = val["EmailAddress"].ToString();
                        }
                    }
                }
            }

            return mailboxEmail;
        }


        /// <summary>
        /// Returns the EMAILADDRESS of the first employee with this id, or an empty string when the
        /// id is empty, nothing comes back or the property is absent.
        /// </summary>
        private static string GetEmailFromEmpId(KcsWebClient kcsWebClient, string employeeId)
        {
            var employeeEmail = string.Empty;
            if (!string.IsNullOrEmpty(employeeId))
            {
                employeeId = WebUtility.UrlEncode(employeeId.Replace("'", "''"));
                var createContactUrl = string.Format(@"{0}Employees?$filter=ID%20eq%20%27{1}%27&$select=EMAILADDRESS&callback=?",
                    ApplicationSettings.EnvironmentVariable.ODataBaseURL, employeeId);
                var employeeData = kcsWebClient.DownloadString(createContactUrl);

                if (!string.IsNullOrEmpty(employeeData))
                {
                    JArray jsonObj =
                        JsonConvert.DeserializeObject<JArray>(employeeData.TrimStart(new char[] { '?', '(' })
                                                                          .TrimEnd(new char[] { ')', ';' }));
                    if (jsonObj != null && jsonObj.Any())
                    {
                        JObject val = (JObject)jsonObj[0];
                        if (val["EMAILADDRESS"] != null)
                        {
                            employeeEmail = val["EMAILADDRESS"].ToString();
                        }
                    }
                }
            }
            return employeeEmail;
        }

        /// <summary>
        /// Joins the display names of active employee handlers with "; " and adds each name only
        /// once. Inactive handlers and other handler types are ignored. Each name takes its own web
        /// request through GetEmployeeNameById. For example, active Ann, inactive Bob and active
        /// Ann again give "Ann".
        /// </summary>
        internal static string GetCurrentHandlerListText(List<TicketHandlerDto> handlerList)
        {
            var currentHandlerText = string.Empty;
            if (handlerList == null || !handlerList.Any())
                return currentHandlerText;
            foreach (var ticketHandler in handlerList)
            {
                if (ticketHandler.HandlerType == HandlerType.Employee && ticketHandler.IsActive)
                {
                    var employeeName = GetEmployeeNameById(ticketHandler.HandlerId);
                    // The first name starts the text. After that, a name is appended only if
                    // splitting the text on "; " does not already contain it.
                    if (string.IsNullOrEmpty(currentHandlerText))
                    {
                        currentHandlerText = employeeName;
                    }
                    else if (!currentHandlerText.Split(new[] { "; " }, StringSplitOptions.None).Contains(employeeName))
                    {
                        currentHandlerText = currentHandlerText + "; " + employeeName;
                    }
                }//if condition end
            }//foreach condition end
            return currentHandlerText;
        }

        /// <summary>
        /// Fetches the full employee rows for the id and applies the configured display format. It
        /// returns the first employee's StringRepresentation, or an empty string if no row comes
        /// back. A null id is treated as empty, so the filter compares ID with ''.
        /// </summary>
        internal static string GetEmployeeNameById(string employeeId)
        {
            EmployeeDto employeeDto = null;
            using (KcsWebClient webClient = new KcsWebClient())
            {
                IList<EmployeeDto> employees = null;
                var escapedEmployeeId = WebUtility.UrlEncode((employeeId ?? string.Empty).Replace("'", "''"));
                string url = string.Format(@"{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, escapedEmployeeId);
                var responseComboData = webClient.DownloadString(url);
                if (!string.IsNullOrEmpty(responseComboData))
                {
                    var employeesDtoList = new List<EmployeeDto>();
                    // The unwrapped body is bound directly to EmployeeDto objects instead of going
                    // through JArray.
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(responseComboData.TrimStart(new char[] { '?', '(' })
                                                                .TrimEnd(new char[] { ')', ';' }));
                    if (employees != null)
                        employeesDtoList = employees.ToList();

                    if (employeesDtoList != null && employeesDtoList.Any())
                    {
                        // The format has to be applied before StringRepresentation is read below,
                        // because that value depends on it.
                        SetGrammer(employeesDtoList);
                        employeeDto = employeesDtoList[0];
                    }
                }

            }
            return employeeDto != null ? employeeDto.StringRepresentation : string.Empty;
        }

        /// <summary>
        /// Reads the format stored under "EmployeeDto_Popup" and applies it to every DTO in the
        /// list. If no format is set, the DTOs are left unchanged.
        /// </summary>
        private static void SetGrammer(List<EmployeeDto> employeesDtoList)
        {
            using (ApplicationSettings appSettings = new ApplicationSettings())
            {
                string employeeNameGrammer = appSettings.GetObjectStringRepresentation("EmployeeDto_Popup");

                if (!string.IsNullOrEmpty(employeeNameGrammer))
                    employeesDtoList.ForEach(emp => emp.SetStringRepresentationValue(employeeNameGrammer));
            }
        }

        /// <summary>
        /// Returns the email of a single handler id and picks the lookup by handler type. An empty
        /// handlerId returns an empty string without looking at the tickets. Only the first ticket
        /// in the list is consulted.
        /// </summary>
        internal static string GetEmailAddress(List<TicketDto> ticketDtoList, string handlerId)
        {
            var emailAddress = string.Empty;
            if (!string.IsNullOrEmpty(handlerId))
            {
                var handlerType = HandlerType.Employee;
                TicketHandlerDto matchedHandler = null;
                // The handler of the first ticket whose id equals handlerId decides the handler
                // type; when none matches, the first handler decides it. With no handlers the type
                // stays Employee. An empty ticketDtoList throws here, and a null HandlerList on
                // that ticket throws as well.
                if (ticketDtoList[0].HandlerList.Count > 0 && ticketDtoList[0].HandlerList.Any())
                {
                    matchedHandler = ticketDtoList[0].HandlerList.FirstOrDefault(h => h.HandlerId == handlerId);
                    handlerType = (matchedHandler ?? ticketDtoList[0].HandlerList[0]).HandlerType;
                }

                // The client is shared by both requests of the department path and disposed after
                // the switch.
                using (KcsWebClient webClient = new KcsWebClient())
                {

                    // A handler type other than the three cases below leaves the address empty.
                    switch (handlerType)
                    {
                        case HandlerType.Employee:
                            emailAddress = GetEmailFromEmpId(webClient, handlerId);
                            break;
                        case HandlerType.Department:
                            // When handlerId names a department handler of the ticket, that
                            // department's email is looked up directly. Otherwise handlerId is
                            // treated as an employee id. The employee's department is looked up
                            // first, then that department's email, so this path makes two requests.
                            emailAddress = matchedHandler != null
                                ? GetDepartmentEmailFromDeptId(webClient, handlerId)
                                : GetDepartmentEmailFromEmpId(webClient, handlerId);
                            break;
                        case HandlerType.Mailbox:
                            // Goes straight to the OData TaskMailboxes entity, unlike the mailbox
                            // branch of GetHandlerEmailList.
                            emailAddress = GetMailboxEmailFromMailboxId(webClient, handlerId);
                            break;
                    }
                }
            }
            return emailAddress;
        }

        /// <summary>
        /// Sends up to two emails: a handler notification and, for new tickets only, a customer
        /// notification. Tickets without handlers or in state "afgesloten" send nothing. Exceptions
        /// thrown inside the try block are logged and not rethrown, so a failing lookup or send
        /// never reaches the caller.
        /// </summary>
        internal static async Task SendTicketHandlerNotificationEmail(TicketDto ticket, Message requestMessage, IBus bus,
                                                                      bool editMode)
        {
            // This check runs before the try block, so a null ticket throws to the caller rather
            // than being logged.
            if (ticket.HandlerList == null || ticket.HandlerList.Count == 0)
            {
                _logger.ErrorFormat("Cannot send notification email because there are no ticket handlers for ticket with id '{0}'!",
                                  ticket.Id);
                return;
            }
            // This is an exact, case-sensitive string comparison, so any other spelling or casing
            // of the state still sends.
            if(ticket.State == "afgesloten")
            {
                _logger.DebugFormat("Cannot send notification email because it is closed for ticket with id '{0}'!",
                                  ticket.Id);
                return ;
            }
            try
            {
                // Get the tickettype based on the id 
                TicketTypeDto ticketType = HandlerSettings.TicketsConfigurationDto.TicketTypes.FirstOrDefault(tt => tt.Id == ticket.TicketTypeId);
                // An unknown ticket type, or a type with no notifications configured, ends the
                // method silently without logging.
                if (ticketType == null || ticketType.EmailNotifications.Count == 0)
                {
                    return;
                }
                // Get the email template of the handler notification
                EmailNotificationDto emailTemplate = new EmailNotificationDto();
                // editMode picks the OnUpdation template and otherwise the OnCreation template.
                // FirstOrDefault uses the first matching entry if there are several.
                if (editMode)
                {
                    emailTemplate = ticketType.EmailNotifications.FirstOrDefault(et => et.Type == EmailNotificationType.OnUpdation);
                }
                else
                {
                    emailTemplate = ticketType.EmailNotifications.FirstOrDefault(et => et.Type == EmailNotificationType.OnCreation);
                }
                // A missing template also reaches the else branch below, which logs it as not
                // enabled.
                if (emailTemplate != null && emailTemplate.IsEnabled)
                {
                    string defaultEmailAddress = string.Empty;
                    if (!string.IsNullOrEmpty(HandlerSettings.TicketsConfigurationDto.TicketGroupTitle))
                    {
                        // The sender address is the part of TicketGroupTitle before the first '|'.
                        // For example, "a|b" gives "a", and a title without '|' is used whole.
                        defaultEmailAddress = HandlerSettings.TicketsConfigurationDto.TicketGroupTitle.Split('|')[0];
                    }

                    // Get list of current handlers
                    List<string> handlersToSend = SendEmailHelper.GetHandlerEmailList(ticket.HandlerList);

                    // Render the newly created/edited ticket
                    var sendEmailRequest = TemplateHelper.RenderTicketEmail(emailTemplate, ticket, defaultEmailAddress, handlersToSend);

                    // The outgoing request carries the incoming message's user, message id,
                    // culture and session.
                    sendEmailRequest.UserId = requestMessage.UserId;
                    sendEmailRequest.MessageId = requestMessage.MessageId;
                    sendEmailRequest.UICulture = requestMessage.UICulture;
                    sendEmailRequest.SessionId = requestMessage.SessionId;
                    sendEmailRequest.FromHandler = "Dorneno.Kcs.Tickets.Cdr";
                    // Only the handler notification sets ResponseNotRequired. The customer request
                    // below leaves it at its default.
                    sendEmailRequest.ResponseNotRequired = true;

                    // The send is awaited, so a failure jumps to the catch block and the customer
                    // email is not sent either.
                    await AldevikBus.Send(bus, ComponentQueueName.EMAIL_COORDINATOR, sendEmailRequest);
                }
                else
                {
                    _logger.DebugFormat("Email template is not enabled for tickettype {0}", ticketType.Title);
                }


                // Send email to the contact. This is currently on the NEW case

                // Get the email template of the contact notification
                emailTemplate = ticketType.EmailNotifications.FirstOrDefault(et => et.Type == EmailNotificationType.Customer);
                // The customer email only goes out for new tickets. It is sent even when the
                // handler template is missing or disabled.
                if (!editMode && emailTemplate != null && emailTemplate.IsEnabled)
                {
                    string defaultEmailAddress = string.Empty;
                    if (!string.IsNullOrEmpty(HandlerSettings.TicketsConfigurationDto.TicketGroupTitle))
                    {
                        defaultEmailAddress = HandlerSettings.TicketsConfigurationDto.TicketGroupTitle.Split('|')[0];
                    }

                    // Get the contact email address
                    List<string> handlersToSend = new List<string> { ticket.ContactEmail };

                    // Render the newly created ticket
                    var sendEmailRequest = TemplateHelper.RenderTicketEmail(emailTemplate, ticket, defaultEmailAddress, handlersToSend);

                    sendEmailRequest.UserId = requestMessage.UserId;
                    sendEmailRequest.MessageId = requestMessage.MessageId;
                    sendEmailRequest.UICulture = requestMessage.UICulture;
                    sendEmailRequest.SessionId = requestMessage.SessionId;
                    sendEmailRequest.FromHandler = "Dorneno.Kcs.Tickets.Cdr";

                    // Uses the same coordinator queue and the same context copying as the handler
                    // notification above.
                    await AldevikBus.Send(bus, ComponentQueueName.EMAIL_COORDINATOR, sendEmailRequest);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the method returns normally, so the caller cannot
                // tell whether either email was sent.
                _logger.Error(ex);
            }
        }
    }
}
