/*
 * Base record for one contact moment: start and end dates, handler, subject, memo, contact person
 * details, linked objects, messages and forwarding data. CallbackAttemptDto and ContactHistoryDto
 * inherit it without adding members, and the record also carries its own ContactHistoryType value.
 * Most reference members default to null and the dates are nullable, so anything reading the
 * record must handle absent values. Only members marked with a JsonConverter are written by name
 * in JSON; every other enum member keeps Json.NET's numeric form.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Dorneno.Kcs.ContactHistory.Dtos
{
	[Schema(ClassType.ClassArray)]
	[Serializable]
	public class ContactMomentDto : BaseDto
	{
		/// <summary>
		/// No initialiser, so an unset value is the first enum member, ContactHistory.
		/// </summary>
		public ContactHistoryType ContactHistoryType { get; set; }
		public string ContactTypeText { get; set; }

		[JsonConverter(typeof(StringEnumConverter))]
		public ContactTypeOption ContactType { get; set; }

		/// <summary>
		/// Defaults to Manual; with no string converter, Json.NET writes it as 0.
		/// </summary>
		public ContactSourceOption ContactSource { get; set; } = ContactSourceOption.Manual;
		public DateTime? EndDate { get; set; } = null;
		public ContactHandlerDto HandlerDto { get; set; } = null;

		/// <summary>
		/// Makes XmlSerializer emit a nil element for a null Memo instead of leaving the element
		/// out.
		/// </summary>
		[XmlElement(IsNullable = true)]
		public string Memo { get; set; } = null;
		public string MemoFreeText { get; set; } = null;

		/// <summary>
		/// A public field rather than a property; it defaults to Department and is written by name
		/// in JSON.
		/// </summary>
		[JsonConverter(typeof(StringEnumConverter))]
		public EntityFqdn RelatedEntityFqdn = EntityFqdn.Department;

		public List<ContactObjectDto> ObjectDtos { get; set; } = null;
		public DateTime? StartDate { get; set; } = null;
		public string Subject { get; set; } = null;
		public string SubjectFreeText { get; set; } = null;
		public string CustomerRole { get; set; } = null;
		public string CustomerRoleFreeText { get; set; } = null;
		public string ContactPerson { get; set; } = null;
		public string ContactPhoneNumber { get; set; } = null;
		public string ContactEmail { get; set; } = null;
		public string Notes { get; set; } = null;
		public DateTime? RequiredCallbackDate { get; set; } = null;
		public string CaseNumber { get; set; } = null;
		public string AssignedMailbox { get; set; } = null;
		public string CreatedById { get; set; } = null;
		public bool NeverDelete { get; set; } = false;
		public DateTime? ReceivedDate { get; set; } = null;
		public bool IsPrivateSocialMessage { get; set; } = false;
		public string SessionTime { get; set; } = null;
		public string ContactTypeSource { get; set; } = null;
		public string CallId { get; set; } = null;
		public string Tags { get; set; } = null;
		public bool HasPartialViewRights { get; set; } = false;
		public string RoleId { get; set; } = null;
		public List<ContactMessageDto> ContactMessages { get; set; } = null;
		/// <summary>
		/// Neither handler type has an initialiser, so both default to the ContactHandlerType value
		/// zero.
		/// </summary>
		public ContactHandlerType ForwardedToType { get; set; }
		public string ForwardedTo { get; set; } = null;
		public ContactHandlerType HandledOnBehalfType { get; set; }
		public string HandledOnBehalf { get; set; } = null;
		public bool AddToCase { get; set; } = false;
	}
}
