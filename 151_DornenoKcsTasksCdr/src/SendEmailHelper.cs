/*
 * Builds task notification emails and sends them either as actionable messages or as requests on
 * the message bus to the email coordinator queue. SendEmail collects recipient addresses from the
 * handlers of the first task history entry and builds a fresh DTO from the task entity, overlaid
 * with fields from the incoming DTO. It then serializes that DTO to XML with a greeting and
 * signature and runs two XSLT passes whose stylesheets come from HandlerSettings.AppSettings.
 * GetEmailDtoForAutoHandle and GetEmailDtoForTaskReminder use the same serialization and template
 * steps but only return the request for the caller to send. The static HandlerSettings is shared
 * state, and the four-argument constructor overwrites its AppSettings for the whole process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.IO;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Serialization;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Messages;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Reports.DataSource;
using Task = Dorneno.Kcs.Tasks.Entities.Task;
using Dorneno.ActionableMessages.Client.Interfaces;
using System.Globalization;
using Dorneno.ActionableMessages.Model;
using log4net;

namespace Dorneno.Kcs.Tasks.Cdr
{
    /// <summary>
    /// An instance is bound to one incoming request message, whose user, message, culture and
    /// session identifiers are stamped onto every request this instance puts on the bus.
    /// </summary>
    public class SendEmailHelper
    {
        /// <summary>
        /// Used only when actionable messages are disabled, to send the request to the email
        /// coordinator queue.
        /// </summary>
        private readonly IBus _bus;
        /// <summary>
        /// Created by the two-argument constructor and injected by the four-argument one; it is
        /// used only when HandlerSettings.ActionableMessagesEnabled is true.
        /// </summary>
        private IActionableMessageSender _actionableMessageSender;
        private readonly ILog _logger = LogManager.GetLogger(typeof(SendEmailHelper));
        /// <summary>
        /// Read only in SendEmailRequest, where its UserId, MessageId, UICulture and SessionId are
        /// copied onto the outgoing bus request.
        /// </summary>
        private Message requestMessage;
        public Message RequestMessage { get { return this.requestMessage; } }
        /// <summary>
        /// Leaves HandlerSettings.AppSettings as it already is, so the XSLT templates read later
        /// must already be loaded by some other code in the process.
        /// </summary>
        public SendEmailHelper(Message requestMessage, IBus bus)
        {
            this.requestMessage = requestMessage;
            _bus = bus;
            this._actionableMessageSender = new Dorneno.ActionableMessages.Client.ActionableMessageSender();
        }

        /// <summary>
        /// Assigning to the static HandlerSettings.AppSettings replaces the settings seen by every
        /// other user of HandlerSettings, not only this instance. GetMailContent looks up its
        /// template keys in this dictionary.
        /// </summary>
        public SendEmailHelper(Message requestMessage, Dictionary<string, string> settings, IBus bus, IActionableMessageSender sender)
        {
            this.requestMessage = requestMessage;
            HandlerSettings.AppSettings = settings;
            _bus = bus;
            this._actionableMessageSender = sender;
        }
        
        /// <summary>
        /// Sends an email to the handlers of the task specified in the TaskDto parameter. 
        /// </summary>
        /// <param name="taskEntity"></param>
        /// <param name="taskDto"></param>
        public void SendEmail(Task taskEntity, TaskDto taskDto)
        {
            // A null DTO, or a recipient list that comes back empty, ends the method before the
            // entity is converted, so nothing is sent and no error is raised.
            if (taskDto != null)
            {
                string toHandlerEmailList = GetHandlerEmailList(taskDto);
                if (!string.IsNullOrEmpty(toHandlerEmailList))
                {
                    // The email DTO is rebuilt from the entity rather than reused, and only the
                    // creator, main entity object, handler text and customer identifiers are
                    // copied over from the incoming DTO.
                    var taskDtoForEmail = Task.ToDto(taskEntity);
                    if (taskDtoForEmail != null)
                    {
                        taskDtoForEmail.CreatedBy = taskDto.CreatedBy;
                        taskDtoForEmail.MainEntityObject = taskDto.MainEntityObject;
                        taskDtoForEmail.CurrentHandlerTextList = taskDto.CurrentHandlerTextList;

                        SendEmailRequest kcsSendEmailRequest = new SendEmailRequest();
                        // Only CallbackNote, where the caller's choice is kept, and Appointment,
                        // which is forced to true, set SendAsAppointment. Every other task type
                        // keeps the request's default value.
                        switch (taskDto.TaskType)
                        {
                            //rebus in json parse doesnt parse null values
                            case TaskType.CallbackNote:
                                kcsSendEmailRequest.SendAsAppointment = taskDto.SendAsAppointment;
                                break;
                            case TaskType.Appointment:
                                kcsSendEmailRequest.SendAsAppointment = true;
                                break;
                        }
                        _logger.Debug("Send callback as appointment is set to: " + kcsSendEmailRequest.SendAsAppointment.ToString());

                        // Meeting rooms reach the request only when the Exchange web service is
                        // enabled. Otherwise any rooms on the DTO are ignored.
                        if (HandlerSettings.IsExchangeWebServiceEnabled)
                        {
                            _logger.Debug("Sending Email through exchange..");
                            kcsSendEmailRequest.SendThroughExchange = true;
                            if (taskDto.MeetingRoomList != null && taskDto.MeetingRoomList.Any())
                            {
                                List<string> meetingRoomemails = new List<string>();
                                foreach (var meetingRoomDto in taskDto.MeetingRoomList)
                                {
                                    // Room addresses are added as they are, with no validation,
                                    // unlike handler addresses, which pass through ParseEmailList.
                                    meetingRoomemails.Add(meetingRoomDto.EmailAddress);
                                }

                                kcsSendEmailRequest.MeetingRoomList = meetingRoomemails;
                            }
                        }

                        // These dates are set for every task type, not only appointments. A null
                        // value converts to DateTime.MinValue, and the invariant culture fixes the
                        // expected text format regardless of the server locale.
                        kcsSendEmailRequest.AppointmentStart = Convert.ToDateTime(taskDto.CallBetweenStartDate, CultureInfo.InvariantCulture);
                        kcsSendEmailRequest.AppointmentEnd = Convert.ToDateTime(taskDto.CallBetweenEndDate, CultureInfo.InvariantCulture);
                        // Information requests carry their full history with creator names into
                        // the template. Every other type gets at most one synthetic entry holding
                        // the reason, free text and creator of the first incoming history entry.
                        if (taskDto.TaskType == TaskType.InformationRequest)
                        {
                            taskDtoForEmail.TaskHistoryList = GetTaskHistoryList(taskEntity);
                        }
                        else if (taskDto.TaskHistoryList != null && taskDto.TaskHistoryList.Count > 0)
                        {
                            taskDtoForEmail.TaskHistoryList = new List<TaskHistoryDto>();
                            taskDtoForEmail.TaskHistoryList.Add(new TaskHistoryDto()
                            {
                                Reason = taskDto.TaskHistoryList[0].Reason,
                                ReasonFreeText = taskDto.TaskHistoryList[0].ReasonFreeText,
                                CreatedBy = taskDto.TaskHistoryList[0].CreatedBy
                            });
                        }

                        taskDtoForEmail.CustomerBSN = taskDto.CustomerBSN;
                        taskDtoForEmail.CustomerKVKNumber = taskDto.CustomerKVKNumber;
                        taskDtoForEmail.CustomerDateOfBirth = taskDto.CustomerDateOfBirth;
                        // If none of the addresses survive validation, EmailDetail stays null and
                        // SendEmailRequest returns without sending anything.
                        GetEmailDetailsForTaskHandler(kcsSendEmailRequest, toHandlerEmailList, taskDtoForEmail, taskDto);

                        kcsSendEmailRequest.SendEmailRequestFrom = SendEmailRequestFrom.Task;
                        // Blocks until the async send completes. GetAwaiter().GetResult() rethrows
                        // the original exception rather than wrapping it in an AggregateException.
                        SendEmailRequest(kcsSendEmailRequest, taskDto).GetAwaiter().GetResult();
                    }
                }
            }
        }

        /// <summary>
        /// Converts the entity history to DTOs and labels each entry with its creator's display
        /// text, looked up in the full employee list by CreatedById. When no employee matches, the
        /// raw id is used instead. If the employee list is null or empty the labels are left as
        /// ToDto produced them, but sorting still happens. A null or empty history is returned
        /// unchanged.
        /// </summary>
        private List<TaskHistoryDto> GetTaskHistoryList(Task taskEntity)
        {
            List<TaskHistoryDto> taskHistoryDtoList = TaskHistory.ToDto(taskEntity.TaskHistoryList);

            if (taskHistoryDtoList != null && taskHistoryDtoList.Any())
            {
                List<EmployeeDto> employeeList = Global.GetAllEmployees();

                if (employeeList != null && employeeList.Any())
                {
                    foreach (TaskHistoryDto taskHistory in taskHistoryDtoList)
                    {
                        // A linear search per history entry, so the cost grows with entries times
                        // employees.
                        EmployeeDto employee = employeeList.FirstOrDefault(e => e.Id == taskHistory.CreatedById);
                        if (employee != null)
                        {
                            taskHistory.StringRepresentation = employee.StringRepresentation;
                        }
                        else
                        {
                            taskHistory.StringRepresentation = taskHistory.CreatedById;
                        }
                    }
                }

                // Sorts oldest first by DateRecorded. OrderBy is stable, so entries with equal
                // dates keep their converted order.
                taskHistoryDtoList = taskHistoryDtoList.OrderBy(th => th.DateRecorded).ToList();
            }

            return taskHistoryDtoList;
        }

        /// <summary>
        /// SendEmail waits for this async method, so a failure in AldevikBus.Send surfaces in
        /// SendEmail and its caller.
        /// </summary>
        private async System.Threading.Tasks.Task SendEmailRequest(SendEmailRequest request, TaskDto taskDto)
        {
            // A request with no recipients is dropped silently. This is where an address list
            // emptied by ParseEmailList ends up.
            if (request.EmailDetail == null
                || request.EmailDetail.Header == null
                || request.EmailDetail.Header.To == null
                || request.EmailDetail.Header.To.Count == 0)
            {
                return;
            }

            // In the actionable branch the request is handed to ActionableMessageSenderHelper
            // together with label/value pairs, and it is neither stamped with the request message
            // identity nor put on the bus.
            if (HandlerSettings.ActionableMessagesEnabled == true)
            {
                // Values are taken from the original taskDto, not the rebuilt email DTO, and null
                // strings become empty. taskDto.CreatedBy must itself be non-null, because only
                // its StringRepresentation is guarded.
                var requestProperties = new List<LabelValue>
                {
                    new LabelValue(){Label = "Naam Persoon/Organisatie:",     Value = taskDto.CustomerOrOrganizationName ?? "" },
                    new LabelValue(){Label = "Adres:",                        Value = taskDto.ContactAddress ?? "" },
                    new LabelValue(){Label = "Telefoonnummer:",               Value = taskDto.ContactPhoneNumber ?? "" },
                    new LabelValue(){Label = "Omschrijving vraag:",           Value = taskDto.CustomerQuestion ?? "" },
                    new LabelValue(){Label = "Terugbellen op:",               Value = taskDto.CallBetweenStartDate + " - " + taskDto.CallBetweenEndDate},
                    new LabelValue(){Label = "Aangemaakt door:",              Value = taskDto.CreatedBy.StringRepresentation ?? "" },
                    new LabelValue(){Label = "Aangemaakt op:",                Value = taskDto.CreatedDate.ToString() ?? "" }
                };
                ActionableMessageSenderHelper messageSender = new ActionableMessageSenderHelper(_actionableMessageSender);
                messageSender.ActionableMessagesSender(request, requestProperties, taskDto);
            }
            else
            {
                // Copies the identity of the incoming message so the email coordinator can relate
                // the send to the original user and session.
                request.UserId = requestMessage.UserId;
                request.MessageId = requestMessage.MessageId;
                request.UICulture = requestMessage.UICulture;
                request.SessionId = requestMessage.SessionId;
                // A fresh GUID per send, so two sends of the same task get different UniqueIds.
                request.UniqueId = Guid.NewGuid().ToString();
                request.FromHandler = "Dorneno.Kcs.Tasks.Cdr";
                // No reply is expected from the email coordinator, so this method finishes as soon
                // as the send is handed to the bus.
                request.ResponseNotRequired = true;
                // Awaited, so a send failure propagates through SendEmail's GetResult to its
                // caller.
                await AldevikBus.Send(_bus, ComponentQueueName.EMAIL_COORDINATOR, request);
            }
        }
        /// <summary>
        /// This method will get from the Dto to which email address the email should be sent.
        /// All kind of responsable objects will be taken into account.
        /// </summary>
        /// <param name="taskDto"></param>
        /// <returns></returns>
        protected virtual string GetHandlerEmailList(TaskDto taskDto)
        {
            string toHandlerEmailList = string.Empty;
            
            if(taskDto!=null && taskDto.TaskHistoryList != null && taskDto.TaskHistoryList.Count > 0 && taskDto.TaskHistoryList[0] != null
                && taskDto.TaskHistoryList[0].TaskHandlerList != null && taskDto.TaskHistoryList[0].TaskHandlerList.Count>0) 
            {
                // A handled information request notifies only its creator, replacing all handlers.
                // The lookup returns an address only when that employee's notification flag is
                // set.
                if (taskDto.TaskType == TaskType.InformationRequest && taskDto.CurrentStatus == TaskStatus.Handled)
                {
                    // Disposed at the end of the block, so the client lives only for this one
                    // lookup.
                    using (KcsWebClient kcsWebClient = new KcsWebClient())
                    {
                        string emailAddress = GetEmailFromEmpId(kcsWebClient, taskDto.CreatedById);
                        if (!string.IsNullOrEmpty(emailAddress))
                        {
                            toHandlerEmailList = toHandlerEmailList + emailAddress + ";";
                        }
                    }
                }
                else
                {
                    List<TaskHandlerDto> taskHandlerDtoList = taskDto.TaskHistoryList[0].TaskHandlerList;

                    // One client is shared by every lookup in the handler loop and disposed after
                    // it.
                    using (KcsWebClient kcsWebClient = new KcsWebClient())
                    {
                        foreach (TaskHandlerDto taskHandlerDto in taskHandlerDtoList)
                        {
                            if (taskHandlerDto.HandlerObject != null)
                            {
                                if (taskHandlerDto.HandlerType == TaskHandlerType.Employee)
                                {
                                    // A fully loaded EmployeeDto is trusted for its address and
                                    // notification flag. Otherwise the id is looked up over OData,
                                    // which applies the same flag.
                                    var employeeDto = taskHandlerDto.HandlerObject as EmployeeDto;
                                    if (employeeDto != null)
                                    {
                                        if (employeeDto.EnabledNotification)
                                        {
                                            // Appended even when EmailAddress is empty. That
                                            // leaves an empty segment, which ParseEmailList later
                                            // drops if IsValidEmail rejects it.
                                            toHandlerEmailList = toHandlerEmailList + employeeDto.EmailAddress + ";";
                                        }
                                    }
                                    else if (taskHandlerDto.HandlerObject!=null)
                                    {
                                        string emailAddress = GetEmailFromEmpId(kcsWebClient, taskHandlerDto.HandlerObject.Id);
                                        if (!string.IsNullOrEmpty(emailAddress))
                                        {
                                            toHandlerEmailList = toHandlerEmailList + emailAddress + ";";
                                        }
                                    }
                                }
                                else if (taskHandlerDto.HandlerType == TaskHandlerType.Mailbox)
                                {
                                    if (taskHandlerDto.HandlerObject != null)
                                    {
                                        // The full mailbox list is fetched again for each mailbox
                                        // handler and matched by id. A mailbox id with no match
                                        // contributes nothing.
                                        List<TaskMailboxDto> taskMailboxList = Global.GetAllTaskMailboxes();
                                        if (taskMailboxList.Count > 0)
                                        {
                                            TaskMailboxDto taskMailbox = taskMailboxList.Where(m => m.Id == taskHandlerDto.HandlerObject.Id).FirstOrDefault();

                                            if (taskMailbox != null)
                                            {
                                                toHandlerEmailList = toHandlerEmailList + taskMailbox.EmailAddress + ";";
                                            }
                                        }
                                    }
                                }
                                else if (taskHandlerDto.HandlerType == TaskHandlerType.Department)
                                {
                                    // Read per department handler. A missing or unparseable
                                    // setting leaves the flag false, so by default each employee
                                    // of the department is mailed rather than the department
                                    // address.
                                    bool sendCallBackToDepartment;
                                    using (ApplicationSettings appSettings = new ApplicationSettings())
                                    {
                                        bool.TryParse(appSettings.GetApplicationSetting("SENDCALLBACKTODEPARTMENT"), out sendCallBackToDepartment);
                                    }

                                    BaseDto departmentDto = taskHandlerDto.HandlerObject; ;
                                    if (sendCallBackToDepartment)
                                    {
                                        _logger.Debug("Sending email to Department Email");
                                        var depDto = taskHandlerDto.HandlerObject as DepartmentDto;
                                        if (depDto != null)
                                        {
                                            // A loaded DepartmentDto supplies its address
                                            // directly. Otherwise the address is fetched by id
                                            // over OData.
                                            toHandlerEmailList = toHandlerEmailList + depDto.Email + ";";
                                        }
                                        else if (taskHandlerDto.HandlerObject != null)
                                        {
                                            var emailAddress = GetDepartmentEmailFromDeptId(kcsWebClient, taskHandlerDto.HandlerObject.Id);
                                            if (!string.IsNullOrEmpty(emailAddress))
                                            {
                                                toHandlerEmailList = toHandlerEmailList + emailAddress + ";";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Takes every employee of the department with a non-empty
                                        // address. No notification flag is consulted on this path.
                                        List<string> emailAddressList = GetEmployeesEmailsByDepartmentId(kcsWebClient, departmentDto.Id);
                                        if (emailAddressList != null && emailAddressList.Any())
                                        {
                                            // Appends each address followed by a separator, for
                                            // example "a@x;" plus ["b@y", "c@z"] gives
                                            // "a@x;b@y;c@z;".
                                            toHandlerEmailList = emailAddressList.Aggregate(toHandlerEmailList, (current, email) => current + email + ";");
                                        }
                                    }
                                }
                                else if (taskHandlerDto.HandlerType == TaskHandlerType.Email)
                                {
                                    // For the Email handler type, HandlerId itself holds the
                                    // address.
                                    if (!string.IsNullOrEmpty(taskHandlerDto.HandlerId))
                                    {
                                        toHandlerEmailList = toHandlerEmailList + taskHandlerDto.HandlerId + ";";
                                    }
                                }
                            }
                        }
                    }
                }

                // Removes all trailing separators, for example "a@x;b@y;" becomes "a@x;b@y". Inner
                // empty segments are left in place.
                toHandlerEmailList = toHandlerEmailList.TrimEnd(';');
            }
            return toHandlerEmailList;
        }
        /// <summary>
        /// Builds the email details of the request for the task handlers.
        /// </summary>
        /// <param name="sendEmailRequest"></param>
        /// <param name="toHandlerEmailList"></param>
        /// <param name="taskDtoForEmail"></param>
        private void GetEmailDetailsForTaskHandler(SendEmailRequest sendEmailRequest, string toHandlerEmailList, TaskDto taskDtoForEmail, TaskDto taskDto)
        { 
            // Re-filters the list so that only addresses accepted by IsValidEmail reach the
            // recipient list.
            toHandlerEmailList = ParseEmailList(toHandlerEmailList);
                
            if (!string.IsNullOrEmpty(toHandlerEmailList) && taskDtoForEmail != null)
            {
                string templateName;
                // The greeting gets an empty name. With a configured greeting "Hello" the node
                // text is "Hello ,".
                string serializedTaskXml = SerializeObj(taskDtoForEmail, "");

                //Checking the type of the Dto to identify TaskDto is a Change Request or Task and 
                //assigns the TemplateName so that email template can be fetched accordingly

                if (taskDtoForEmail.TaskType == TaskType.ReportImprovement)
                {
                    templateName = "ReportImprovement";
                }
                else if (taskDtoForEmail.TaskType == TaskType.InformationRequest)
                {
                    templateName = "INFORMATIONREQUEST";
                }
                else if (taskDtoForEmail.CreateTaskAction == CreateTaskAction.ThroughNote)
                {
                    templateName = taskDtoForEmail.GetType().Name;
                }
                else
                {
                    templateName = "TASK";
                }

                //Start Building Email Request
                string mailContent = GetMailContent(serializedTaskXml, templateName);

                sendEmailRequest.EmailDetail = new EmailDto
                {
                    Header = new EmailHeaderDto
                    {
                        To = toHandlerEmailList.Split(';').ToList(),
                        Subject = GetMailSubject(taskDtoForEmail, true)
                    },
                    Body = new EmailBodyDto
                    {
                        IsBodyHtml = true,
                        Body = mailContent
                    },
                    EmailImportance = taskDto.Priority ?? 0
                };

                // Each attachment is copied field by field into the email's own DTO type. The list
                // is created only if the new EmailDetail does not already have one.
                if (taskDto.AttachmentList != null && taskDto.AttachmentList.Any())
                {
                    if (sendEmailRequest.EmailDetail.AttachmentList == null)
                    {
                        sendEmailRequest.EmailDetail.AttachmentList = new List<EmailAttachmentDto>();
                    }
                    foreach (AttachmentDto taskAttachment in taskDto.AttachmentList)
                    {
                        EmailAttachmentDto attachment = new EmailAttachmentDto()
                        {
                            Content = taskAttachment.Content,
                            OnServer = taskAttachment.OnServer,
                            IsAttachment = taskAttachment.IsAttachment,
                            FileName = taskAttachment.FileName,
                            Name = taskAttachment.Name
                        };

                        sendEmailRequest.EmailDetail.AttachmentList.Add(attachment);
                    }
                }
                    //End Building Email Request
            }
        }
        /// <summary>
        /// Helper function to validate email addresses to be sent to. If valid, it is added as a CSV in a string.
        /// If no valid email address is found, an empty string is returned.
        /// </summary>
        /// <param name="emailAddressList"></param>
        /// <returns></returns>
        private string ParseEmailList(string emailAddressList)
        {
            string toHandlerEmailList = string.Empty;
            if (!string.IsNullOrEmpty(emailAddressList))
            {
                string[] emailArray = emailAddressList.Split(';');
                if (emailArray.Length > 0)
                {
                    foreach (string email in emailArray)
                    {
                        if (StringFunctions.IsValidEmail(email))
                        {
                            toHandlerEmailList = toHandlerEmailList + email + ";";
                        }
                    }
                }
                if (!string.IsNullOrEmpty(toHandlerEmailList))
                {
                    toHandlerEmailList = toHandlerEmailList.TrimEnd(';');
                }
            }
            return toHandlerEmailList;
        }
        /// <summary>
        /// Get the subject of the system email
        /// </summary>
        /// <param name="taskDto"></param>
        /// <returns></returns>
        private string GetMailSubject(TaskDto taskDto, bool includeReferenceNumber = false)
        {
            string subject = string.Empty;
            
            // Note-created tasks choose the subject by type and always get the contact person
            // appended, plus the reference number when requested.
            if (taskDto.CreateTaskAction == CreateTaskAction.ThroughNote)
            {
                if (taskDto.TaskType == TaskType.ReportImprovement)
                {
                    subject = HandlerSettings.EmailReportImprovementSubject;
                }
                else if (taskDto.TaskType == TaskType.Appointment)
                {
                    subject = HandlerSettings.EmailAppointmentSubject;
                }
                else
                {
                    subject = HandlerSettings.EmailSubject;
                }
                subject = GetFormattedSubject(subject, taskDto, includeReferenceNumber);
            }
            //1 indicates Change For Update
            else if (taskDto.CreateTaskAction == CreateTaskAction.ChangeSpecificElements)
            {
                // For change actions only information requests are formatted. Other types get the
                // plain task subject with no contact person or reference.
                if (taskDto.TaskType == TaskType.InformationRequest)
                {
                    subject = GetFormattedSubject(HandlerSettings.EmailInformationRequestSubject, taskDto, includeReferenceNumber);
                }
                else
                {
                    subject = HandlerSettings.EmailTaskSubject;
                }
            }
            return subject;
        }
        /// <summary>
        /// Appends the contact person and, when requested and positive, the reference number. For
        /// example subject "S", contact "C" and reference 42 give "S - C [#42#] ", including the
        /// trailing space. A null contact leaves "S - ".
        /// </summary>
        private string GetFormattedSubject(string subject, TaskDto taskDto, bool includeReferenceNumber)
        {
            subject = subject + " - " + taskDto.ContactPerson;

            // Both conditions are evaluated, and the reference is added only when the number is
            // above zero and the caller asked for it.
            if (taskDto.ReferenceNumber > 0 & includeReferenceNumber)
            {
                subject = subject + " [#" + taskDto.ReferenceNumber + "#] ";
            }
            return subject;
        }
        /// <summary>
        /// Method to generate email content from XML
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private string GetMailContent(string xml, string typeName)
        {
            string mailContent = string.Empty;
            if (HandlerSettings.AppSettings.ContainsKey("EMail" + typeName + "MainXSLTTemplate") && HandlerSettings.AppSettings.ContainsKey("EMail" + typeName + "ContentXSLTTemplate"))
            {
                string mainTemplate = HandlerSettings.AppSettings["EMail" + typeName + "MainXSLTTemplate"];
                string innerTemplate = HandlerSettings.AppSettings["EMail" + typeName + "ContentXSLTTemplate"];
                if (!string.IsNullOrEmpty(mainTemplate) && !string.IsNullOrEmpty(innerTemplate))
                {
                    _logger.DebugFormat("XML IN:\r\n----\r\n{0}\r\n----", xml);
                    _logger.DebugFormat("XSL IN:\r\n----\r\n{0}\r\n----", mainTemplate);
                    string template = StringFunctions.Transform(mainTemplate, xml);
                    _logger.DebugFormat("TEMPLATE:\r\n----\r\n{0}\r\n----", template);
                    _logger.DebugFormat("XSL:\r\n----\r\n{0}\r\n----", innerTemplate);
                    mailContent = StringFunctions.Transform(innerTemplate, template);
                    mailContent = HtmlParser.DecodeSpecialCharacters(mailContent);
                    _logger.DebugFormat("MAIL CONTENT:\r\n----\r\n{0}\r\n----", mailContent);
                }
            }
            return mailContent;
        }

        /// <summary>
        /// Wraps the single DTO in a list so it goes through the root-element serializer, and
        /// renders it with the "AutoHandle" templates. The contact address is used unvalidated. The
        /// request is marked for external email but not sent, and it is not stamped with the
        /// request message identity.
        /// </summary>
        public SendEmailRequest GetEmailDtoForAutoHandle(TaskDto taskDto, string contactEmail)
        {
            string serializedXml = SerializeObj(new List<TaskDto> { taskDto }, ""); 
            string mailContent = GetMailContent(serializedXml, "AutoHandle");

            return new SendEmailRequest
            {
                EmailDetail = new EmailDto
                {
                    Header = new EmailHeaderDto
                    {
                        To = new List<string> {contactEmail},
                        Subject = HandlerSettings.EmailAutoHandleSubject
                    },
                    Body = new EmailBodyDto
                    {
                        IsBodyHtml = true,
                        Body = mailContent
                    }
                },
                SendViaExternalEmail = true,
                SendEmailRequestFrom = SendEmailRequestFrom.Task
            };
        }
        /// <summary>
        /// Builds the reminder email request for the responsible handler of the given tasks.
        /// </summary>
        /// <param name="taskDtoList"></param>
        public SendEmailRequest GetEmailDtoForTaskReminder(List<TaskDto> taskDtoList, string employeeId, string sessionId, bool isFirstReminder)
        {
            SendEmailRequest sendEmailRequest = new SendEmailRequest();

            string templateName = string.Empty;
            string subject = string.Empty;

            string responsibleEmailAddress = string.Empty;
            
            if (!string.IsNullOrEmpty(employeeId) && taskDtoList != null && taskDtoList.Count > 0)
            {
                // Defaults to Employee when the first task has no handler. The first task's
                // TaskHistoryList must be non-null, because its Count is read without a guard.
                var taskHandlerType = TaskHandlerType.Employee;

                if (taskDtoList[0].TaskHistoryList.Count > 0 && taskDtoList[0].TaskHistoryList[0].TaskHandlerList.Count > 0)
                {
                    taskHandlerType = taskDtoList[0].TaskHistoryList[0].TaskHandlerList[0].HandlerType;
                }

                // employeeId is treated as an employee, department or mailbox id depending on the
                // first task's first handler. Any other handler type, such as Email, leaves the
                // address empty, so no email detail is built.
                switch (taskHandlerType)
                {
                    case TaskHandlerType.Employee:
                        {
                            responsibleEmailAddress = Global.FetchEmployeePropertyUsingEmployeeId(employeeId, "EmailAddress");
                        }
                        break;
                    case TaskHandlerType.Department:
                        {
                            responsibleEmailAddress = Global.FetchEmailFromDepartmentById(employeeId);
                        }
                        break;
                    case TaskHandlerType.Mailbox:
                        {
                            responsibleEmailAddress = Global.FetchEmailFromMailboxById(employeeId);
                        }
                        break;
                }
            

                if (StringFunctions.IsValidEmail(responsibleEmailAddress) && taskDtoList != null && taskDtoList.Count > 0)
                {
                    // Individual reminders take their subject from the first task through
                    // GetMailSubject, which can be empty for actions other than ThroughNote and
                    // ChangeSpecificElements. Otherwise the first or second reminder template and
                    // subject are chosen from the flag.
                    if (HandlerSettings.IsIndividualReminderEnabled)
                    {
                        templateName = "TASKINDIVIDUALREMINDER";
                        subject = GetMailSubject(taskDtoList[0], true);
                    }
                    else 
                    {
                        if (isFirstReminder)
                        {
                            templateName = "TaskReminder1";
                            subject = HandlerSettings.FirstReminderSubject;
                        }
                        else
                        {
                            templateName = "TaskReminder2";
                            subject = HandlerSettings.SecondReminderSubject;
                        }
                    }

                    // The whole task list is serialized into one document, so the reminder
                    // templates see every task under a single root.
                    string serializedXml = SerializeObj(taskDtoList, ""); 
                    string mailContent = GetMailContent(serializedXml, templateName);

                    sendEmailRequest.EmailDetail = new EmailDto
                    {
                        Header = new EmailHeaderDto
                        {
                            To = new List<string> { responsibleEmailAddress },
                            Subject = subject
                        },
                        Body = new EmailBodyDto
                        {
                            IsBodyHtml = true,
                            Body = mailContent
                        }
                    };
                }
            }
            return sendEmailRequest;
        }

        /// <summary>
        /// Serializes each DTO with XmlSerializer by its runtime type and concatenates the results
        /// inside a root element. After the last item, Greeting and Signature elements are appended
        /// as the last children of root. Two DTOs give root containing both serialized elements,
        /// then Greeting, then Signature. A null or empty list returns an empty string.
        /// </summary>
        private static string SerializeObj(List<TaskDto> taskDtoList, string name)
        {
            StringBuilder xmlBuilderFinal = new StringBuilder();
            if (taskDtoList != null && taskDtoList.Count > 0)
            {
                xmlBuilderFinal.Append("<root>");
                int cnt = taskDtoList.Count;
                int i = 0;
                foreach (var taskDto in taskDtoList)
                {
                    i = i + 1;
                    StringBuilder xmlBuilder = new StringBuilder();
                    XmlWriterSettings settings = new XmlWriterSettings();
                    // Without this, each fragment would carry its own XML declaration, and the
                    // concatenated text could not be loaded as one document.
                    settings.OmitXmlDeclaration = true;                    

                    var xs = new System.Xml.Serialization.XmlSerializer(taskDto.GetType());
                    using (var writer = XmlWriter.Create(xmlBuilder, settings))
                    {
                        xs.Serialize(writer, taskDto);
                    }
                    xmlBuilderFinal.Append(xmlBuilder.ToString());
                    // Reparsing happens once, after the last item, when the closing tag has made
                    // the text a complete document.
                    if (i == cnt)
                    {
                        xmlBuilderFinal.Append("</root>");
                        System.Xml.XmlDocument doc = new XmlDocument();
                        doc.LoadXml(xmlBuilderFinal.ToString());
                        System.Xml.XmlElement greetingNode = doc.CreateElement("Greeting");
                        // No name is passed by any caller in this class, so the greeting ends in "
                        // ,".
                        greetingNode.InnerText = HandlerSettings.EMailGreeting + " " + name + ",";
                        System.Xml.XmlElement signatureNode = doc.CreateElement("Signature");
                        signatureNode.InnerText = HandlerSettings.EmailSignature;

                        if (doc.SelectSingleNode("root") != null)
                        {
                            doc.SelectSingleNode("root").AppendChild(greetingNode);
                            doc.SelectSingleNode("root").AppendChild(signatureNode);
                        }
                        // The builder is replaced with the document text so that the appended
                        // greeting and signature are part of the returned string.
                        xmlBuilderFinal.Clear();
                        xmlBuilderFinal.Append(doc.InnerXml);
                    }
                }
            }
            return xmlBuilderFinal.ToString();
        }
        /// <summary>
        /// Serializes one DTO with ObjectSerializer, passing the BaseDto-derived types found in the
        /// Tasks DTO assemblies. It then appends Greeting and Signature, using the
        /// report-improvement texts for that task type and the default texts otherwise.
        /// </summary>
        private string SerializeObj(TaskDto taskDto, string name)
        {
            XmlDocument doc = new XmlDocument();
            // Rescans and loads the DTO assemblies from disk on each call.
            List<Type> cachedAssemblies = GetCachedDerivedBaseDtoAssemblies();
            var xml = ObjectSerializer.SerializeToString(taskDto, cachedAssemblies);
            doc.LoadXml(xml);

            System.Xml.XmlElement greetingNode = doc.CreateElement("Greeting");
            if (taskDto.TaskType == TaskType.ReportImprovement)
            {
                greetingNode.InnerText = HandlerSettings.EmailReportImprovementGreeting + " " + name + ",";
            }
            else
            {
                greetingNode.InnerText = HandlerSettings.EMailGreeting + " " + name + ",";
            }

            System.Xml.XmlElement signatureNode = doc.CreateElement("Signature");

            if (taskDto.TaskType == TaskType.ReportImprovement)
            {
                signatureNode.InnerText = HandlerSettings.EmailReportImprovementSignature;
            }
            else
            {
                signatureNode.InnerText = HandlerSettings.EmailSignature; 
            }
            // The nodes are attached to the top-level element named after the runtime type. If the
            // serializer names the root differently, no greeting or signature is added and the XML
            // is returned without them.
            var name1 = taskDto.GetType().Name;
            if (doc.SelectSingleNode(name1) != null)
            {
                System.Xml.XmlNode xmlNode1 = doc.SelectSingleNode(name1);
                if (xmlNode1 != null) xmlNode1.AppendChild(greetingNode);

                System.Xml.XmlNode xmlNode = doc.SelectSingleNode(name1);
                if (xmlNode != null) xmlNode.AppendChild(signatureNode);
            }
            return doc.InnerXml;
        }
        /// <summary>
        /// Loads every assembly in the application base directory whose file name matches the Tasks
        /// DTO pattern, then returns all types that derive from the Reports BaseDto, directly or
        /// indirectly. BaseDto itself is excluded. Any exception, including one from GetTypes, is
        /// logged and an empty list is returned, because the result is assigned only after every
        /// step has succeeded.
        /// </summary>
        public List<Type> GetCachedDerivedBaseDtoAssemblies()
        {
            List<Type> derivedTypes = new List<Type>();
            try
            {
                // Add Reference Data Type Infos
                string[] fileNames = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Dorneno.Kcs.Tasks.Dtos.*.dll");
                List<System.Reflection.Assembly> assemblies = new List<System.Reflection.Assembly>();
                for (int i = 0; i < fileNames.Length; i++)
                {
                    if (!string.IsNullOrEmpty(fileNames[i]))
                    {
                        System.Reflection.AssemblyName name = System.Reflection.AssemblyName.GetAssemblyName(fileNames[i]);
                        if (name != null)
                        {
                            assemblies.Add(AppDomain.CurrentDomain.Load(name));
                        }
                    }
                }
                if (assemblies.Count > 0)
                {
                    derivedTypes = assemblies.SelectMany(asm => asm.GetTypes()).Where(type => type.IsSubclassOf(typeof(Dorneno.Kcs.Reports.Dtos.BaseDto))).ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return derivedTypes;

        }

        /// <summary>
        /// Queries the OData Employees set for all employees with this department id and returns
        /// their non-empty addresses. An empty id returns an empty list without a request.
        /// </summary>
        private List<string> GetEmployeesEmailsByDepartmentId(KcsWebClient kcsWebClient, string departmentId)
        {
            List<string> employeeEmailAddress = new List<string>();
            if (String.IsNullOrEmpty(departmentId))
            {
                return employeeEmailAddress;
            }
            //New query
            departmentId = departmentId.Replace("'", "''");
            departmentId = WebUtility.UrlEncode(departmentId);

            // callback=? asks for a padded JSON response. The trims below strip a leading "?(" and
            // a trailing ");" so the remainder parses as a JSON array.
            string getEmployee = string.Format("{0}Employees?$filter=DEPARTMENTID%20eq%20%27{1}%27&$select=EMAILADDRESS&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, departmentId);
            string result = kcsWebClient.DownloadString(getEmployee);

            if (!String.IsNullOrEmpty(result))
            {
                JArray jArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                if (jArray != null && jArray.Any())
                {
                   foreach (var _jObject in jArray)
                   {
                       var jObject = (JObject)_jObject;

                       // Rows without an address, or with an empty one, are skipped, so the list
                       // holds only addresses that were present.
                       if (jObject["EMAILADDRESS"] != null && !string.IsNullOrEmpty(jObject["EMAILADDRESS"].ToString()))
                       {
                           employeeEmailAddress.Add(jObject["EMAILADDRESS"].ToString());
                       }
                   }
                }
            }

            return employeeEmailAddress;
        }

        /// <summary>
        /// Same query pattern against the Departments set. Only the "Email" property of the first
        /// matching row is used, and an empty string is returned when the id is empty or nothing
        /// matches.
        /// </summary>
        private string GetDepartmentEmailFromDeptId(KcsWebClient kcsWebClient, string departmentId)
        {
            string email = string.Empty;
            if (!string.IsNullOrEmpty(departmentId))
            {
                departmentId = departmentId.Replace("'", "''");
                departmentId = WebUtility.UrlEncode(departmentId);
                string getEmployee = string.Format(@"{0}Departments?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, departmentId);
                _logger.Debug("Url from GetDepartmentById for department : " + getEmployee);
                string result = kcsWebClient.DownloadString(getEmployee);
                if (!string.IsNullOrEmpty(result))
                {
                    JArray jArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                    if (jArray != null && jArray.Any())
                    {
                        JObject jObject = (JObject)jArray[0];
                        if (jObject["Email"] != null)
                        {
                            email = jObject["Email"].ToString();
                        }
                    }
                }
            }
            return email;
        }
        /// <summary>
        /// The persistence manager is opened only to read the database type, which selects the
        /// column name for the notification flag: ISENABLEDNOTIFICATION on Informix,
        /// ENABLEDNOTIFICATION otherwise. Only the first row is used.
        /// </summary>
        private string GetEmailFromEmpId(KcsWebClient kcsWebClient, string employeeId)
        {
            string email = string.Empty;
            if (!string.IsNullOrEmpty(employeeId))
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = persistenceManager.NativePersistenceManager())
                    {
                        string enabledNotification = pm.DatabaseType == DatabaseType.Informix ? "ISENABLEDNOTIFICATION" : "ENABLEDNOTIFICATION";
                        string encodedEmployeeId = WebUtility.UrlEncode(employeeId.Replace("'", "''"));
                        string getEmployee = string.Format(@"{0}Employees?$filter=ID%20eq%20%27{1}%27&$select=EMAILADDRESS, {2}&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, encodedEmployeeId, enabledNotification);
                        string result = kcsWebClient.DownloadString(getEmployee);
                        if (!string.IsNullOrEmpty(result))
                        {
                            JArray jArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart('?', '(').TrimEnd(')', ';'));
                            if (jArray != null && jArray.Any())
                            {
                                JObject jObject = (JObject)jArray[0];
                                // The flag counts as set for "1" or any casing of "true". Every
                                // other value, such as "0" or "false", leaves the result empty.
                                bool isEnabledNotification = jObject[enabledNotification].ToString() == "1" || jObject[enabledNotification].ToString().ToUpperInvariant() == "TRUE";

                                // Both operands are evaluated, and the address is returned only
                                // when the field exists and notifications are enabled.
                                if (jObject["EMAILADDRESS"] != null & isEnabledNotification)
                                {
                                    email = jObject["EMAILADDRESS"].ToString();
                                }
                            }
                        }
                    }
                }
            }
            return email;
        }

    }
}
