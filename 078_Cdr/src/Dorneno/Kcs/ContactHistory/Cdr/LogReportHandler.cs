/*
 * Turns a created or edited contact moment into a reports dto and sends it as a
 * LogReportDataRequest to the reports trigger listener queue. Handle picks Update or Insert from
 * the edit flag, and CreateLogReportDataRequest reloads the stored contact moment and copies its
 * fields. Helpers derive the handle type, the linked product and theme page ids, the phone id and
 * a display name for whoever the moment was forwarded to. Those names come from the OData service
 * over HTTP. A failure there is logged and leaves the name empty instead of stopping the report.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
	public class LogReportHandler
	{
		ILog _logger;
		readonly IBus _bus;

		public IBus Bus {
			get { return _bus; }
		}
		
		public LogReportHandler (IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger (typeof(LogReportHandler));
		}

		public async System.Threading.Tasks.Task Handle (CreateContactHistoryResponse message)
		{
			LogReportAction action = (message.IsEditMode) ? LogReportAction.Update : LogReportAction.Insert;
			// This returns null when the contact moment id no longer resolves, and then nothing
			// is sent.
			LogReportDataRequest logReportDataRequest = CreateLogReportDataRequest (message.EntityId, message.UserId, action, message.CallId);
			if (logReportDataRequest == null) {
				_logger.Warn ("Contact moment not found: " + message.EntityId);
				return;
			}
			
			await AldevikBus.Send (Bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportDataRequest);
		}

		/// <summary>
		/// Returns Indirect only when the first linked object whose type matches the callback note
		/// name, ignoring case, has exactly one contact history; a count of 2, for example, gives
		/// Direct. Once a callback note is found, later objects are not examined.
		/// </summary>
		private ContactHandleType GetHandleType(ContactMomentDto contactMomentDto)
		{
			ContactHandleType contactHandleType = ContactHandleType.Direct;
			foreach (var obj in contactMomentDto.ObjectDtos) {
				if (string.Compare (obj.ObjectType, "Dorneno.Kcs.Tasks.Entities.CallbackNote", true) == 0) {
					if (Global.GetContactHistoryCount (obj.ObjectId) == 1)
						contactHandleType = ContactHandleType.Indirect;
					break;
				}
			}
			return contactHandleType;
		}

		private LogReportDataRequest CreateLogReportDataRequest(string Id, string userId, LogReportAction action, string callId)
		{
			LogReportDataRequest reportDataRequest = null;
			var contactMomentDto = Global.GetContactHistoryById (Id);

			if (contactMomentDto != null) {
				Dorneno.Kcs.Reports.Dtos.ContactHistoryDto entityDto = new Dorneno.Kcs.Reports.Dtos.ContactHistoryDto ();
				entityDto.ContactHistoryId = Id;
				entityDto.ContactType = contactMomentDto.ContactType;
				// The cast converts by numeric value, so the contact moment's source must use the
				// same numbering as ContactSourceOption.
				entityDto.ContactSource = (Dorneno.Kcs.Reports.Dtos.ContactSourceOption)contactMomentDto.ContactSource;
				entityDto.ReceivedDate = contactMomentDto.ReceivedDate;
				entityDto.StartDate = contactMomentDto.StartDate;
				entityDto.EndDate = contactMomentDto.EndDate;
				entityDto.Question = contactMomentDto.Subject;
				entityDto.Answer = contactMomentDto.Memo;
				entityDto.HandleType = GetHandleType (contactMomentDto);
				// CreatedById takes the user on the response message, so an edit records the
				// editing user rather than anyone stored on the moment.
				entityDto.CreatedById = userId;
				entityDto.CustomerRole = contactMomentDto.CustomerRole;
				entityDto.ProductId = GetProductId(contactMomentDto.ObjectDtos);
				entityDto.ThemepageId = GetThemepageId (contactMomentDto.ObjectDtos);
				entityDto.PhoneId = Global.GetPhoneById (callId);
				entityDto.IsPrivateMessage = contactMomentDto.IsPrivateSocialMessage;
				entityDto.SessionTime = contactMomentDto.SessionTime;
				entityDto.ContactTypeSource = contactMomentDto.ContactTypeSource;
				entityDto.Tags = contactMomentDto.Tags;
				entityDto.QuestionFreeText = contactMomentDto.SubjectFreeText;
				entityDto.AnswerFreeText = contactMomentDto.MemoFreeText;
				entityDto.ContactEmail = contactMomentDto.ContactEmail;
				entityDto.ContactPhoneNumber = contactMomentDto.ContactPhoneNumber;
				entityDto.CaseNumber = contactMomentDto.CaseNumber;
				entityDto.RoleId = contactMomentDto.RoleId;
				entityDto.ForwardedToType = contactMomentDto.ForwardedToType;
				entityDto.ForwardedTo = contactMomentDto.ForwardedTo;
				entityDto.HandledOnBehalfType = contactMomentDto.HandledOnBehalfType;
				entityDto.HandledOnBehalf = contactMomentDto.HandledOnBehalf;
				entityDto.Notes = contactMomentDto.Notes;
				entityDto.ForwardedToName = GetForwardedToName (contactMomentDto.ForwardedTo, contactMomentDto.ForwardedToType);
				reportDataRequest = new LogReportDataRequest { EntityDto = entityDto, Action = action };
			}
			return reportDataRequest;
		}

		/// <summary>
		/// Gets the name of the handler.
		/// </summary>
		/// <returns>The handler name.</returns>
		/// <param name="id">Identifier.</param>
		/// <param name="contactHandlerType">Contact handler type.</param>
		private string GetForwardedToName(string id, ContactHandlerType contactHandlerType )
		{
			// An empty id, ContactHandlerType.None or any type not listed yields an empty name.
			string handlerName = string.Empty;

			if (!string.IsNullOrEmpty (id)) {
				switch (contactHandlerType) {
				case ContactHandlerType.None:
					break;
				case ContactHandlerType.Employee:
					handlerName = GetEmployeeNameById (id);
					break;
				case ContactHandlerType.Department:
					handlerName = GetDepartmentNameById (id);
					break;
				case ContactHandlerType.Mailbox:
					handlerName = GetMailboxNameById (id);
					break;
				}
			}

			return handlerName;
		}

		internal string GetEmployeeNameById(string id)
		{
			string employeeName = string.Empty;

			try {
				using(KcsWebClient client = new KcsWebClient()) {
				// %20 and %27 are an encoded space and single quote, so the filter reads ID eq
				// '<id>'. EscapeODataLiteral keeps quotes inside the id from ending that literal.
				string servicePointName = string.Format ("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataLiteral (id));
				string employee = client.DownloadString (servicePointName);
				if (!string.IsNullOrEmpty (employee)) {
					// TrimStart and TrimEnd strip any leading '?' and '(' and trailing ')' and ';'
					// characters around the JSON array, so a body like ?([...]); becomes [...].
					// Only the first match supplies the name.
					EmployeeDto[] employeeDto = JsonConvert.DeserializeObject<EmployeeDto[]> (employee.TrimStart ('?', '(').TrimEnd (')', ';'));
					if (employeeDto != null && employeeDto.Any ()) {
						employeeName = employeeDto [0].FirstName + " " + employeeDto [0].Surname;
					}
				}
				}
			} catch(Exception ex) {
				_logger.Error (ex);
			}

			return employeeName;
		}

		internal string GetDepartmentNameById(string id)
		{ 
			string departmentName = string.Empty;

			try {
				using(KcsWebClient client = new KcsWebClient()) {
				// Same request and unwrapping as GetEmployeeNameById, against the Departments set.
				string servicePointName = string.Format ("{0}Departments?$filter=ID%20eq%20%27{1}%27&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataLiteral (id));
				string department = client.DownloadString (servicePointName);
				if (!string.IsNullOrEmpty (department)) {
					DepartmentDto[] departmentDto = JsonConvert.DeserializeObject<DepartmentDto[]> (department.TrimStart ('?', '(').TrimEnd (')', ';'));
					if (departmentDto != null && departmentDto.Any ()) {
						departmentName = departmentDto [0].Name;
					}
				}
				}
			} catch(Exception ex) {
				_logger.Error (ex);
			}

			return departmentName;
		}

		internal string GetMailboxNameById(string id)
		{
			string mailboxName = string.Empty;

			try {
				using(KcsWebClient client = new KcsWebClient()) {
				// Same request and unwrapping as GetEmployeeNameById, against the TaskMailboxes
				// set.
				string servicePointName = string.Format ("{0}TaskMailboxes?$filter=ID%20eq%20%27{1}%27&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, EscapeODataLiteral (id));
				string mailbox = client.DownloadString (servicePointName);
				if (!string.IsNullOrEmpty (mailbox)) {
					TaskMailboxDto[] mailboxDto = JsonConvert.DeserializeObject<TaskMailboxDto[]> (mailbox.TrimStart ('?', '(').TrimEnd (')', ';'));
					if (mailboxDto != null && mailboxDto.Any ()) {
						mailboxName = mailboxDto [0].Name;
					}
				}
				}
			} catch(Exception ex) {
				_logger.Error (ex);
			}

			return mailboxName;
		}

		private static string EscapeODataLiteral(string value)
		{
			// Quotes are doubled before percent-encoding, so O'Brien becomes O''Brien and then
			// O%27%27Brien. A null or empty id gives an empty literal.
			if (string.IsNullOrEmpty (value))
				return string.Empty;
			return Uri.EscapeDataString (value.Replace ("'", "''"));
		}

		private string GetProductId(List<Dtos.ContactObjectDto> objectDtos)
		{
			// string.Equals without options compares ordinally, so the type name must match
			// exactly in case, unlike the case-insensitive callback note check in GetHandleType.
			// Only the first product object is used, and no match gives an empty string.
			Dtos.ContactObjectDto productDto = objectDtos.FirstOrDefault (x => string.Equals (x.ObjectType, "Dorneno.Kcs.Products.Entities.Product"));
			if (productDto != null) 
				return productDto.ObjectId;
			else
				return string.Empty;
		}

		private string GetThemepageId(List<Dtos.ContactObjectDto> objectDtos)
		{
			// Same exact-match rule as GetProductId, applied to the first theme object.
			Dtos.ContactObjectDto themeDto = objectDtos.FirstOrDefault (x => string.Equals (x.ObjectType, "Dorneno.Kcs.Themes.Entities.Theme"));
			if (themeDto != null) 
				return themeDto.ObjectId;
			else
				return string.Empty;
		}
	}
}
