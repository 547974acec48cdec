/*
 * Maps a recorded customer contact between its stored entity form and two transfer shapes: a full
 * ContactHistoryDto that mirrors every field in both directions, and a one-way
 * ApiContactHistoryDto for report output. Every converter is static and turns null input into null
 * output, so callers must check results. The list overloads loop over the single-item converters
 * and keep one output slot per input, nulls included. Enum fields travel as raw values where the
 * target has them, each with a text companion built from the enum name. Only the contact type text
 * is looked up through Resources, and the report converter can drop weekend contacts by returning
 * null for them.
 */
using System;
using System.Collections.Generic;

using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Dtos.ReportApi;

using DtoBase = Dorneno.Kcs.Core.Dtos.BaseDto;

namespace Dorneno.Kcs.Reports.Entities
{
	/// <summary>
	/// A plain state holder. Each property reads and writes its backing field with no checks, so
	/// any value, including null strings and null dates, is stored as given. All conversion logic
	/// lives in the static methods further down.
	/// </summary>
	[Schema(ClassType.ENTITY)]
    public class ContactHistory : BaseEntity
    {
		#region Members
        private string contactHistoryId;
		private ContactTypeOption contactType;
		private ContactSourceOption contactSource;
		/// <summary>
		/// All three dates are nullable. ToReportDto tests only startDate when filtering weekends,
		/// so a record with no start date is never excluded by that filter.
		/// </summary>
		private DateTime? receivedDate;
		private DateTime? startDate;
		private DateTime? endDate;
		private string question;
		private string answer;
		private ContactHandleType handleType;
		private string createdById;
		private string customerRole;
		private string productId;
		private string themepageId;
		private string phoneId;
		/// <summary>
		/// This is the backing field of the IsPrivateMessage property. Both DTOs and both
		/// converters use the property name, not this field name.
		/// </summary>
		private bool isPrivateSocialMessage;
		private string sessionTime;
		private string contactTypeSource;
		private string tags;
		private string questionFreeText;
		private string answerFreeText;
		private string contactEmail;
		private string contactPhoneNumber;
		private string caseNumber;
		private string roleId;
		private ContactHandlerType forwardedToType;
		private string forwardedTo;
		private ContactHandlerType handledOnBehalfType;
		private string handledOnBehalf;
		private string notes;
		private string forwardedToName;
		#endregion

		#region Properties
        public virtual string ContactHistoryId
		{
			get { return contactHistoryId; }
			set { contactHistoryId = value; }
		}
		
		public virtual ContactTypeOption ContactType
		{
			get { return contactType; }
			set { contactType = value; }
		}
		
		public virtual ContactSourceOption ContactSource
		{
			get { return contactSource; }
			set { contactSource = value; }
		}
		
		public virtual DateTime? ReceivedDate
		{
			get { return receivedDate; }
			set { receivedDate = value; }
		}
		
		public virtual DateTime? StartDate
		{
			get { return startDate; }
			set { startDate = value; }
		}
		
		public virtual DateTime? EndDate
		{
			get { return endDate; }
			set { endDate = value; }
		}

		public virtual string Question
		{
			get { return question; }
			set { question = value; }
		}

		public virtual string Answer
		{
			get { return answer; }
			set { answer = value; }
		}

		public virtual ContactHandleType HandleType
		{
			get { return handleType; }
			set { handleType = value; }
		}
		
		public virtual string CreatedById
		{
			get { return createdById; }
			set { createdById = value; }
		}
		
		public virtual string CustomerRole
		{
			get { return customerRole; }
			set { customerRole = value; }
		}
		
		public virtual string ProductId
		{
			get { return productId; }
			set { productId = value; }
		}
		
		public virtual string ThemepageId
		{
			get { return themepageId; }
			set { themepageId = value; }
		}
		
		public virtual string PhoneId
		{
			get { return phoneId; }
			set { phoneId = value; }
		}
		
		/// <summary>
		/// The property name is shorter than its backing field isPrivateSocialMessage. Both DTO
		/// shapes use this property name.
		/// </summary>
		public virtual bool IsPrivateMessage
		{
			get { return isPrivateSocialMessage; }
			set { isPrivateSocialMessage = value; }
		}

		public virtual string SessionTime
		{
			get { return sessionTime; }
			set { sessionTime = value; }
		}

		public virtual string ContactTypeSource
		{
			get { return contactTypeSource; }
			set { contactTypeSource = value; }
		}

		public virtual string Tags
		{
			get { return tags; }
			set { tags = value; }
		}

		public virtual string QuestionFreeText
		{
			get { return questionFreeText; }
			set { questionFreeText = value; }
		}

		public virtual string AnswerFreeText
		{
			get { return answerFreeText; }
			set { answerFreeText = value; }
		}

		public virtual string ContactEmail
		{
			get { return contactEmail; }
			set { contactEmail = value; }
		}

		public virtual string ContactPhoneNumber
		{
			get { return contactPhoneNumber; }
			set { contactPhoneNumber = value; }
		}

		public virtual string CaseNumber
		{
			get { return caseNumber; }
			set { caseNumber = value; }
		}

		public virtual string RoleId
		{
			get { return roleId; }
			set { roleId = value; }
		}

		/// <summary>
		/// ForwardedToType and HandledOnBehalfType share the ContactHandlerType enum. Their paired
		/// strings ForwardedTo and HandledOnBehalf are stored separately, and nothing in this class
		/// keeps a type and its string consistent.
		/// </summary>
		public virtual ContactHandlerType ForwardedToType {
			get { return forwardedToType; }
			set { forwardedToType = value; }
		}

		public virtual string ForwardedTo
		{
			get { return forwardedTo; }
			set { forwardedTo = value; }
		}

		public virtual ContactHandlerType HandledOnBehalfType {
			get { return handledOnBehalfType; }
			set { handledOnBehalfType = value; }
		}

		public virtual string HandledOnBehalf
		{
			get { return handledOnBehalf; }
			set { handledOnBehalf = value; }
		}

		public virtual string Notes
		{
			get { return notes; }
			set { notes = value; }
		}

		public virtual string ForwardedToName
		{
			get { return forwardedToName; }
			set { forwardedToName = value; }
		}
		#endregion

		#region ToDto
		/// <summary>
		/// Copies every field, including the inherited Id, into a new ContactHistoryDto and adds
		/// display text for the four enum fields. A null entity yields null rather than an empty
		/// DTO.
		/// </summary>
		public static ContactHistoryDto ToDto(ContactHistory contactHistory)
        {
            ContactHistoryDto contactHistoryDto = null;
            if (contactHistory != null)
            {
                contactHistoryDto = new ContactHistoryDto();

                contactHistoryDto.Id = contactHistory.Id;
                contactHistoryDto.ContactHistoryId = contactHistory.ContactHistoryId;
                contactHistoryDto.ContactType = contactHistory.ContactType;
                // The localized text is found by building a resource key from the enum name. For
                // example, a member named, say, Phone is looked up as ContactType_Phone, so
                // renaming a ContactType member needs a matching resource entry.
                contactHistoryDto.ContactTypeText = Resources.ToString("ContactType_" + contactHistory.ContactType.ToString());
				contactHistoryDto.ContactSource = contactHistory.ContactSource;
				// Unlike ContactTypeText, this text field and the other text fields are bare enum
				// names from ToString and are not localized. A value outside the enum's defined
				// members comes out as its digits.
				contactHistoryDto.ContactSourceText = contactHistory.ContactSource.ToString();
				contactHistoryDto.ReceivedDate = contactHistory.ReceivedDate;
                contactHistoryDto.StartDate = contactHistory.StartDate;
                contactHistoryDto.EndDate = contactHistory.EndDate;
				contactHistoryDto.Question = contactHistory.Question;
				contactHistoryDto.Answer = contactHistory.Answer;
				contactHistoryDto.HandleType = contactHistory.HandleType;
				contactHistoryDto.HandleTypeText = contactHistory.HandleType.ToString(); 
                contactHistoryDto.CreatedById = contactHistory.CreatedById;
                contactHistoryDto.CustomerRole = contactHistory.CustomerRole;
                contactHistoryDto.ProductId = contactHistory.ProductId;
                contactHistoryDto.ThemepageId = contactHistory.ThemepageId;
				contactHistoryDto.PhoneId = contactHistory.PhoneId;                
                contactHistoryDto.IsPrivateMessage = contactHistory.IsPrivateMessage;
                contactHistoryDto.SessionTime = contactHistory.SessionTime;
                contactHistoryDto.ContactTypeSource = contactHistory.ContactTypeSource;
                contactHistoryDto.Tags = contactHistory.Tags;
                contactHistoryDto.QuestionFreeText = contactHistory.QuestionFreeText;
                contactHistoryDto.AnswerFreeText = contactHistory.AnswerFreeText;
				contactHistoryDto.ContactEmail = contactHistory.ContactEmail;
				contactHistoryDto.ContactPhoneNumber = contactHistory.ContactPhoneNumber;
                contactHistoryDto.CaseNumber = contactHistory.CaseNumber;
                contactHistoryDto.RoleId = contactHistory.RoleId;
				contactHistoryDto.ForwardedToType = contactHistory.ForwardedToType;
				contactHistoryDto.ForwardedToTypeText = contactHistory.ForwardedToType.ToString();
				contactHistoryDto.ForwardedTo = contactHistory.ForwardedTo;
				contactHistoryDto.HandledOnBehalfType = contactHistory.HandledOnBehalfType;
				contactHistoryDto.HandledOnBehalfTypeText = contactHistory.HandledOnBehalfType.ToString();
				contactHistoryDto.HandledOnBehalf = contactHistory.HandledOnBehalf;
				contactHistoryDto.Notes = contactHistory.Notes;
				contactHistoryDto.ForwardedToName = contactHistory.ForwardedToName;
			}

            return contactHistoryDto;
        }


        /// <summary>
        /// Builds the report-facing DTO, which carries only the text forms of the enums and no Id.
        /// It returns null both for a null entity and for a weekend contact that is filtered out,
        /// so a caller cannot tell these two cases apart from the result.
        /// </summary>
        public static ApiContactHistoryDto ToReportDto(ContactHistory contactHistory, bool isWeekendIncluded)
        {
            ApiContactHistoryDto contactHistoryDto = null;
            if (contactHistory != null)
            {
                // The weekend test runs only when weekends are excluded and a start date exists.
                // The day is read from the stored DateTime as it is, with no time-zone conversion;
                // for example, a StartDate of Saturday 23:30 is dropped while Friday 23:59 is
                // kept.
                if (!isWeekendIncluded)
                {
                    if (contactHistory.StartDate.HasValue)
                    {
                        if (contactHistory.StartDate.Value.DayOfWeek == DayOfWeek.Saturday || contactHistory.StartDate.Value.DayOfWeek == DayOfWeek.Sunday)
                        {
                            // contactHistoryDto is still null at this point, so this returns null
                            // and skips all the field copying below.
                            return contactHistoryDto;
                        }
                    }
                }
                contactHistoryDto = new ApiContactHistoryDto();

                contactHistoryDto.ContactHistoryId = contactHistory.ContactHistoryId;
                // Uses the same resource key scheme as ToDto, so both outputs show the same
                // contact type text for a given record.
                contactHistoryDto.ContactTypeText = Resources.ToString("ContactType_" + contactHistory.ContactType.ToString());
                contactHistoryDto.ContactSourceText = contactHistory.ContactSource.ToString();
                contactHistoryDto.ReceivedDate = contactHistory.ReceivedDate;
                contactHistoryDto.StartDate = contactHistory.StartDate;
                contactHistoryDto.EndDate = contactHistory.EndDate;
                contactHistoryDto.Question = contactHistory.Question;
                contactHistoryDto.Answer = contactHistory.Answer;
                contactHistoryDto.HandleTypeText = contactHistory.HandleType.ToString();
                contactHistoryDto.CreatedById = contactHistory.CreatedById;
                contactHistoryDto.CustomerRole = contactHistory.CustomerRole;
                contactHistoryDto.ProductId = contactHistory.ProductId;
                contactHistoryDto.ThemepageId = contactHistory.ThemepageId;
                contactHistoryDto.PhoneId = contactHistory.PhoneId;
                contactHistoryDto.IsPrivateMessage = contactHistory.IsPrivateMessage;
                contactHistoryDto.SessionTime = contactHistory.SessionTime;
                contactHistoryDto.ContactTypeSource = contactHistory.ContactTypeSource;
                contactHistoryDto.Tags = contactHistory.Tags;
                contactHistoryDto.QuestionFreeText = contactHistory.QuestionFreeText;
                contactHistoryDto.AnswerFreeText = contactHistory.AnswerFreeText;
                contactHistoryDto.ContactEmail = contactHistory.ContactEmail;
                contactHistoryDto.ContactPhoneNumber = contactHistory.ContactPhoneNumber;
                contactHistoryDto.CaseNumber = contactHistory.CaseNumber;
                contactHistoryDto.RoleId = contactHistory.RoleId;
                // Handler types are sent only as enum names. ForwardedTo and HandledOnBehalf carry
                // the matching values next to them unchanged.
                contactHistoryDto.ForwardedToTypeText = contactHistory.ForwardedToType.ToString();
                contactHistoryDto.ForwardedTo = contactHistory.ForwardedTo;
                contactHistoryDto.HandledOnBehalfTypeText = contactHistory.HandledOnBehalfType.ToString();
                contactHistoryDto.HandledOnBehalf = contactHistory.HandledOnBehalf;
                contactHistoryDto.Notes = contactHistory.Notes;
                contactHistoryDto.ForwardedToName = contactHistory.ForwardedToName;
            }

            return contactHistoryDto;
        }

        /// <summary>
        /// Converts items in input order. A null list gives null and an empty list gives an empty
        /// list; a null element becomes a null entry at the same position, so three inputs with the
        /// middle one null give [dto, null, dto]. This overload goes through ToDto, not
        /// ToReportDto, so it applies no weekend filter.
        /// </summary>
        public static List<ContactHistoryDto> ToDto(IList<ContactHistory> contactHistoryList)
        {
            List<ContactHistoryDto> contactHistoryDtoList = null;
            if (contactHistoryList != null)
            {
                contactHistoryDtoList = new List<ContactHistoryDto>();
                foreach(ContactHistory contactHistory in contactHistoryList)
                {
                    contactHistoryDtoList.Add(ToDto(contactHistory));
                }
            }
            
            return contactHistoryDtoList;
        }
		#endregion

		#region FromDto

		/// <summary>
		/// The reverse of ToDto. It restores the raw enum values from the DTO and ignores the text
		/// companions, so changes made to ContactTypeText, HandleTypeText or the other text fields
		/// do not flow back into the entity.
		/// </summary>
		public static ContactHistory FromDto(ContactHistoryDto contactHistoryDto)
		{
			ContactHistory contactHistory = null;
			if (contactHistoryDto != null)
			{
				contactHistory = new ContactHistory();

				contactHistory.Id = contactHistoryDto.Id;
				contactHistory.ContactHistoryId = contactHistoryDto.ContactHistoryId;
				contactHistory.ContactType = contactHistoryDto.ContactType;
				contactHistory.ContactSource = contactHistoryDto.ContactSource;
				contactHistory.ReceivedDate = contactHistoryDto.ReceivedDate;
                contactHistory.StartDate = contactHistoryDto.StartDate;
                contactHistory.EndDate = contactHistoryDto.EndDate;
                contactHistory.Question = contactHistoryDto.Question;
				contactHistory.Answer = contactHistoryDto.Answer;
				contactHistory.HandleType = contactHistoryDto.HandleType;
                contactHistory.CreatedById = contactHistoryDto.CreatedById;
				contactHistory.CustomerRole = contactHistoryDto.CustomerRole;
				contactHistory.ProductId = contactHistoryDto.ProductId;
				contactHistory.ThemepageId = contactHistoryDto.ThemepageId;
				contactHistory.PhoneId = contactHistoryDto.PhoneId;
                contactHistory.IsPrivateMessage = contactHistoryDto.IsPrivateMessage;
				contactHistory.SessionTime = contactHistoryDto.SessionTime;
				contactHistory.ContactTypeSource = contactHistoryDto.ContactTypeSource;                
				contactHistory.Tags = contactHistoryDto.Tags;
				contactHistory.QuestionFreeText = contactHistoryDto.QuestionFreeText;
				contactHistory.AnswerFreeText = contactHistoryDto.AnswerFreeText;
				contactHistory.ContactEmail = contactHistoryDto.ContactEmail;
				contactHistory.ContactPhoneNumber = contactHistoryDto.ContactPhoneNumber;
				contactHistory.CaseNumber = contactHistoryDto.CaseNumber;
				contactHistory.RoleId = contactHistoryDto.RoleId;
				contactHistory.ForwardedToType = contactHistoryDto.ForwardedToType;
				contactHistory.ForwardedTo = contactHistoryDto.ForwardedTo;
				contactHistory.HandledOnBehalfType = contactHistoryDto.HandledOnBehalfType;
				contactHistory.HandledOnBehalf = contactHistoryDto.HandledOnBehalf;
				contactHistory.Notes = contactHistoryDto.Notes;
				// This assigns the backing field directly instead of going through the
				// ForwardedToName property. In this class both routes store the same value.
				contactHistory.forwardedToName = contactHistoryDto.ForwardedToName;
			}

			return contactHistory;
		}
        /// <summary>
        /// Mirrors the list ToDto: a null list gives null, and null elements stay as null entries
        /// in their original positions.
        /// </summary>
        public static List<ContactHistory> FromDto(IList<ContactHistoryDto> contactHistoryDtoList)
        {
            List<ContactHistory> contactHistoryList = null;
            if (contactHistoryDtoList != null)
            {
                contactHistoryList = new List<ContactHistory>();
                foreach (ContactHistoryDto contactHistoryDto in contactHistoryDtoList)
                {
                    contactHistoryList.Add(FromDto(contactHistoryDto));
                }
            }

            return contactHistoryList;
        }
		#endregion
	}
}
