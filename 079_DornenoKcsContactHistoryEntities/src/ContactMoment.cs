/*
 * Maps a contact record between its entity form and its DTO form, blanking a chosen set of text
 * fields on the way out and restoring them on the way in. ToDto picks the DTO subtype from
 * ContactHistoryType and copies every property. It resolves the contact type label from resources,
 * then passes the result to ToPrivateDto, which blanks the fields named in a pipe-delimited
 * privateFields string and records that string on the DTO. FromDto copies back into the matching
 * entity subtype and then calls FromPrivateEntity, which reads the recorded string and takes the
 * blanked fields from a previously saved entity instead of from the empty DTO values. The list
 * overloads apply the single-item methods element by element.
 */
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Kcs.ContactHistory.Entities
{
    /// <summary>
    /// Contact entity whose properties are all virtual and mostly backed by explicit private
    /// fields; the static methods below do all conversion to and from ContactMomentDto and its
    /// subtypes.
    /// </summary>
    [Schema(ClassType.ChContactMoment)]
    public class ContactMoment : BaseEntity
    {
        private ContactSourceOption contactSource;
        private ContactTypeOption contactType;
        private DateTime? endDate;
        private ContactHandler handler;
        private string memo;
        private string memoFreeText;
        /// <summary>
        /// Backing list for Objects; it may be null until the getter first runs, because the getter
        /// creates it lazily.
        /// </summary>
        private IList<ContactObject> objects;
        private DateTime? receivedDate;
        private DateTime? startDate;
        private string subject;
        private string subjectFreeText;
        private ContactHistoryType contactHistoryType;
        private string contactPerson;
        private string contactPhoneNumber;
        private string notes;
        private DateTime? requiredCallbackDate;
        private string customerRoleFreeText;
        private string assignedMailbox;
        /// <summary>
        /// Creator identity; FromDto keeps a saved entity's non-empty value over the DTO's, so an
        /// update that passes the saved entity cannot change it.
        /// </summary>
        private string createdById;
        private bool neverDelete;
        private bool isPrivateSocialMessage;
        private string sessionTime;
        private string contactTypeSource;
        private string tags;
        private string roleId;
        /// <summary>
        /// Each of the two handler-type and handler-string pairs is copied unchanged in both
        /// directions and is never masked by the private-field methods.
        /// </summary>
        private ContactHandlerType forwardedToType;
        private string forwardedTo;
        private ContactHandlerType handledOnBehalfType;
        private string handledOnBehalf;

        public virtual ContactSourceOption ContactSource
        {
            get { return this.contactSource; }
            set { this.contactSource = value; }
        }

        public virtual ContactTypeOption ContactType
        {
            get { return this.contactType; }
            set { this.contactType = value; }
        }

        public virtual DateTime? EndDate
        {
            get { return this.endDate; }
            set { this.endDate = value; }
        }

        public virtual ContactHandler Handler
        {
            get { return this.handler; }
            set { this.handler = value; }
        }

        public virtual string Memo
        {
            get { return this.memo; }
            set { this.memo = value; }
        }

        public virtual string MemoFreeText
        {
            get { return this.memoFreeText; }
            set { this.memoFreeText = value; }
        }

        /// <summary>
        /// Never returns null: a null backing list, including one assigned through the setter, is
        /// replaced by a new empty list on the next read, so ToDto and other callers can enumerate
        /// without a null check.
        /// </summary>
        public virtual IList<ContactObject> Objects
        {
            get 
            {
                if (this.objects == null)
                {
                    this.objects = new List<ContactObject>();
                }

                return this.objects; 
            }
            set { this.objects = value; }
        }

        public virtual DateTime? ReceivedDate
        {
            get { return this.receivedDate; }
            set { this.receivedDate = value; }
        }

        public virtual DateTime? StartDate
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }

        public virtual string Subject
        {
            get { return this.subject; }
            set { this.subject = value; }
        }

        public virtual string SubjectFreeText
        {
            get { return this.subjectFreeText; }
            set { this.subjectFreeText = value; }
        }

        public virtual string CustomerRole { get; set; }

        public virtual string CustomerRoleFreeText
        {
            get { return this.customerRoleFreeText; }
            set { this.customerRoleFreeText = value; }
        }

        /// <summary>
        /// Decides which DTO subtype ToDto creates, and on the DTO side which entity subtype
        /// FromDto creates; values other than ContactHistory and CallbackAttempt map to the base
        /// types.
        /// </summary>
        public virtual ContactHistoryType ContactHistoryType
        {
            get { return this.contactHistoryType; }
            set { this.contactHistoryType = value; }
        }

        public virtual string ContactPhoneNumber
        {
            get { return this.contactPhoneNumber; }
            set { this.contactPhoneNumber = value; }
        }

        public virtual string ContactEmail { get; set; }

        public virtual string ContactPerson
        {
            get { return this.contactPerson; }
            set { this.contactPerson = value; }
        }

        public virtual string Notes
        {
            get { return this.notes; }
            set { this.notes = value; }
        }

        public virtual DateTime? RequiredCallbackDate
        {
            get { return this.requiredCallbackDate; }
            set { this.requiredCallbackDate = value; }
        }

        public virtual string CaseNumber { get; set; }

        public virtual string AssignedMailbox
        {
            get { return this.assignedMailbox; }
            set { this.assignedMailbox = value; }
        }

        public virtual string CreatedById
        {
            get { return this.createdById; }
            set { this.createdById = value; }
        }

        public virtual bool NeverDelete
        {
            get { return this.neverDelete; }
            set { this.neverDelete = value; }
        }

        public virtual bool IsPrivateSocialMessage
        {
            get { return this.isPrivateSocialMessage; }
            set { this.isPrivateSocialMessage = value; }
        }

        public virtual string SessionTime
        {
            get { return this.sessionTime; }
            set { this.sessionTime = value; }
        }

        public virtual string ContactTypeSource
        {
            get { return this.contactTypeSource; }
            set { this.contactTypeSource = value; }
        }

        public virtual string Tags
        {
            get { return this.tags; }
            set { this.tags = value; }
        }

        public virtual string RoleId
        {
            get { return this.roleId; }
            set { this.roleId = value; }
        }

        public virtual ContactHandlerType ForwardedToType
        {
            get { return this.forwardedToType; }
            set { this.forwardedToType = value; }
        }

        public virtual string ForwardedTo
        {
            get { return this.forwardedTo; }
            set { this.forwardedTo = value; }
        }

        public virtual ContactHandlerType HandledOnBehalfType
        {
            get { return this.handledOnBehalfType; }
            set { this.handledOnBehalfType = value; }
        }

        public virtual string HandledOnBehalf
        {
            get { return this.handledOnBehalf; }
            set { this.handledOnBehalf = value; }
        }

        /// <summary>
        /// Converts without masking: a null privateFields makes ToPrivateDto return the DTO
        /// untouched.
        /// </summary>
        public static ContactMomentDto ToDto(ContactMoment contactMoment)
        {
            return ToDto(contactMoment, null);
        }

        /// <summary>
        /// Returns null for a null entity. Otherwise it creates the DTO subtype that matches
        /// ContactHistoryType, copies each property across, and finally blanks the fields named in
        /// privateFields; Handler and Objects are converted through ContactHandler.ToDto and
        /// ContactObject.ToDto.
        /// </summary>
        public static ContactMomentDto ToDto(ContactMoment contactMoment, string privateFields)
        {
            ContactMomentDto contactMomentDto = null;
            if (contactMoment != null)
            {
                // Only the two known history types set ContactHistoryType explicitly; the default
                // branch leaves the new DTO's ContactHistoryType at the DTO's own default.
                switch (contactMoment.ContactHistoryType)
                {
                    case ContactHistoryType.ContactHistory:
                        contactMomentDto = new ContactHistoryDto();
                        contactMomentDto.ContactHistoryType = ContactHistoryType.ContactHistory;
                        break;
                    case ContactHistoryType.CallbackAttempt:    
                        contactMomentDto = new CallbackAttemptDto();
                        contactMomentDto.ContactHistoryType = ContactHistoryType.CallbackAttempt;
                        // Callback attempts also carry a static representation text read from the
                        // resource key shown; the other branches leave
                        // StringRepresentationStaticText unset.
                        contactMomentDto.StringRepresentationStaticText = global::Dorneno.Kcs.Core.Resources.Resources.ToString("CallbackAttemptDto_RepresentationStaticText");
                        break;
                    default:
                        contactMomentDto = new ContactMomentDto();
                        break;
                }
                contactMomentDto.Id = contactMoment.Id;
                // The key is built from the enum member name, so a member named Foo looks up
                // ContactType_Foo; a value with no named member turns into its number, giving a
                // key such as ContactType_7.
                string contactTypeText = "ContactType_" + contactMoment.ContactType.ToString();
                // ContactTypeText is derived for display only, and FromDto does not read it back.
                contactMomentDto.ContactTypeText = global::Dorneno.Kcs.Core.Resources.Resources.ToString(contactTypeText);
                contactMomentDto.ContactType = contactMoment.ContactType;
                contactMomentDto.ContactSource = contactMoment.ContactSource;
                contactMomentDto.EndDate = contactMoment.EndDate;
                contactMomentDto.HandlerDto = ContactHandler.ToDto(contactMoment.Handler);
                contactMomentDto.Memo = contactMoment.Memo;
                contactMomentDto.MemoFreeText = contactMoment.MemoFreeText;
                // With the Objects getter above, ObjectDtos receives a list here, which is empty
                // when the entity has no linked objects.
                contactMomentDto.ObjectDtos = ContactObject.ToDto(contactMoment.Objects);
                contactMomentDto.ReceivedDate = contactMoment.ReceivedDate;
                contactMomentDto.StartDate = contactMoment.StartDate;
                contactMomentDto.Subject = contactMoment.Subject;
                contactMomentDto.SubjectFreeText = contactMoment.SubjectFreeText;
                contactMomentDto.CustomerRole = contactMoment.CustomerRole;
                contactMomentDto.CustomerRoleFreeText = contactMoment.CustomerRoleFreeText;
                contactMomentDto.LastChangedDate = contactMoment.LastChangedDate;
                contactMomentDto.ContactPerson = contactMoment.ContactPerson;
                contactMomentDto.ContactPhoneNumber = contactMoment.ContactPhoneNumber;
                contactMomentDto.ContactEmail = contactMoment.ContactEmail;
                contactMomentDto.Notes = contactMoment.Notes;
                contactMomentDto.RequiredCallbackDate = contactMoment.RequiredCallbackDate;
                contactMomentDto.CaseNumber = contactMoment.CaseNumber;
                contactMomentDto.AssignedMailbox = contactMoment.assignedMailbox;
                contactMomentDto.CreatedById = contactMoment.CreatedById;
                contactMomentDto.NeverDelete = contactMoment.NeverDelete;
                contactMomentDto.IsPrivateSocialMessage = contactMoment.IsPrivateSocialMessage;
                contactMomentDto.SessionTime = contactMoment.SessionTime;
                contactMomentDto.ContactTypeSource = contactMoment.ContactTypeSource;
                contactMomentDto.Tags = contactMoment.Tags;
                contactMomentDto.RoleId = contactMoment.RoleId;
                contactMomentDto.ForwardedToType = contactMoment.ForwardedToType;
                contactMomentDto.ForwardedTo = contactMoment.ForwardedTo;
                contactMomentDto.HandledOnBehalfType = contactMoment.HandledOnBehalfType;
                contactMomentDto.HandledOnBehalf = contactMoment.HandledOnBehalf;

                // Masking runs last so that it sees the fully copied values. It changes and
                // returns the same DTO and, when privateFields is non-empty, stores the string in
                // PrivateFields for FromDto to read back.
                contactMomentDto = ToPrivateDto(contactMomentDto, privateFields);
            }
            return contactMomentDto;
        }

        /// <summary>
        /// List form without masking.
        /// </summary>
        public static List<ContactMomentDto> ToDto(IList<ContactMoment> contactMomentList)
        {
            return ToDto(contactMomentList, null);
        }

        /// <summary>
        /// Returns null for a null list and an empty list for an empty one; null elements come out
        /// as null entries because the single-item ToDto returns null for them.
        /// </summary>
        public static List<ContactMomentDto> ToDto(IList<ContactMoment> contactMomentList, string privateFields)
        {
            List<ContactMomentDto> contactMomentDtoList = null;
            if (contactMomentList != null)
            {
                contactMomentDtoList = new List<ContactMomentDto>();
                foreach (ContactMoment contactMoment in contactMomentList)
                {
                    contactMomentDtoList.Add(ToDto(contactMoment, privateFields));
                }
            }
            return contactMomentDtoList;
        }

        /// <summary>
        /// Converts each DTO with no saved entity, so CreatedById comes straight from each DTO and
        /// FromPrivateEntity restores nothing; null input gives null and null elements give null
        /// entries.
        /// </summary>
        public static List<ContactMoment> FromDto(List<ContactMomentDto> contactMomentDtoList)
        {
            List<ContactMoment> contactMomentList = null;
            if (contactMomentDtoList != null)
            {
                contactMomentList = new List<ContactMoment>();
                foreach (ContactMomentDto contactMomentDto in contactMomentDtoList)
                {
                    contactMomentList.Add(FromDto(contactMomentDto));
                }
            }
            return contactMomentList;
        }

        /// <summary>
        /// Without a saved entity, masked fields stay as the DTO holds them, which is an empty
        /// string for any field that ToPrivateDto blanked.
        /// </summary>
        public static ContactMoment FromDto(ContactMomentDto contactMomentDto)
        {
            return FromDto(contactMomentDto, null);
        }

        /// <summary>
        /// Builds a new entity from the DTO; savedEntity, when given, is the stored copy used for
        /// CreatedById and for undoing masking. The switch mirrors ToDto but creates
        /// CallbackAttempt or ContactHistory entities, and its default case gives a plain
        /// ContactMoment. ContactTypeText and StringRepresentationStaticText are not copied back.
        /// </summary>
        public static ContactMoment FromDto(ContactMomentDto contactMomentDto, ContactMoment savedEntity)
        {
            ContactMoment contactMoment = null;
            if (contactMomentDto != null)
            {
                switch (contactMomentDto.ContactHistoryType)
                {
                    case ContactHistoryType.CallbackAttempt:
                        contactMoment = new CallbackAttempt();
                        contactMoment.ContactHistoryType = ContactHistoryType.CallbackAttempt;
                        break;
                    case ContactHistoryType.ContactHistory:
                        contactMoment = new ContactHistory();
                        contactMoment.ContactHistoryType = ContactHistoryType.ContactHistory;
                        break;
                    default:
                        contactMoment = new ContactMoment();
                        break;
                }

                contactMoment.Id = contactMomentDto.Id;
                contactMoment.ContactType = contactMomentDto.ContactType;
                contactMoment.ContactSource = contactMomentDto.ContactSource;
                contactMoment.EndDate = contactMomentDto.EndDate;
                contactMoment.Handler = ContactHandler.FromDto(contactMomentDto.HandlerDto);
                contactMoment.Memo = contactMomentDto.Memo;
                contactMoment.MemoFreeText = contactMomentDto.MemoFreeText;
                contactMoment.Objects = ContactObject.FromDto(contactMomentDto.ObjectDtos);
                contactMoment.ReceivedDate = contactMomentDto.ReceivedDate;
                contactMoment.StartDate = contactMomentDto.StartDate;
                contactMoment.Subject = contactMomentDto.Subject;
                contactMoment.SubjectFreeText = contactMomentDto.SubjectFreeText;
                contactMoment.CustomerRole = contactMomentDto.CustomerRole;
                contactMoment.CustomerRoleFreeText = contactMomentDto.CustomerRoleFreeText;
                contactMoment.LastChangedDate = contactMomentDto.LastChangedDate;
                contactMoment.ContactPerson = contactMomentDto.ContactPerson;
                contactMoment.ContactPhoneNumber = contactMomentDto.ContactPhoneNumber;
                contactMoment.ContactEmail = contactMomentDto.ContactEmail;
                contactMoment.Notes = contactMomentDto.Notes;
                contactMoment.RequiredCallbackDate = contactMomentDto.RequiredCallbackDate;
                contactMoment.CaseNumber = contactMomentDto.CaseNumber;
                contactMoment.assignedMailbox = contactMomentDto.AssignedMailbox;
                // Example: a saved CreatedById of u1 and a DTO value of u2 gives u1; an empty
                // saved CreatedById, or no saved entity, gives u2.
                contactMoment.CreatedById = savedEntity != null && !string.IsNullOrEmpty(savedEntity.CreatedById) ? savedEntity.CreatedById : contactMomentDto.CreatedById;
                contactMoment.NeverDelete = contactMomentDto.NeverDelete;
                contactMoment.IsPrivateSocialMessage = contactMomentDto.IsPrivateSocialMessage;
                contactMoment.SessionTime = contactMomentDto.SessionTime;
                contactMoment.ContactTypeSource = contactMomentDto.ContactTypeSource;
                contactMoment.Tags = contactMomentDto.Tags;
                contactMoment.RoleId = contactMomentDto.RoleId;
                contactMoment.ForwardedToType = contactMomentDto.ForwardedToType;
                contactMoment.ForwardedTo = contactMomentDto.ForwardedTo;
                contactMoment.HandledOnBehalfType = contactMomentDto.HandledOnBehalfType;
                contactMoment.HandledOnBehalf = contactMomentDto.HandledOnBehalf;

                // Uses the PrivateFields string that ToPrivateDto stored, so a DTO masked with
                // |MEMO| gets Memo and MemoFreeText back from savedEntity instead of storing the
                // empty strings it carries.
                contactMoment = FromPrivateEntity(contactMoment, savedEntity, contactMomentDto.PrivateFields);
            }
            return contactMoment;
        }

        /// <summary>
        /// Copies back from savedEntity each field whose token appears in privateFields and leaves
        /// the rest as they were set from the DTO. It does nothing when privateFields is null or
        /// empty or savedEntity is null. It changes contactMoment in place and returns it; when
        /// both conditions hold, contactMoment must be non-null or the first assignment throws
        /// NullReferenceException.
        /// </summary>
        public static ContactMoment FromPrivateEntity(ContactMoment contactMoment, ContactMoment savedEntity, string privateFields)
        {
            if (!string.IsNullOrEmpty(privateFields) && savedEntity != null)
            {
                // Tokens are found by a case-sensitive substring search that includes the
                // surrounding pipes, and neighbouring tokens may share a pipe: |MEMO|TAGS| matches
                // both |MEMO| and |TAGS|, while MEMO or |memo| matches neither.
                contactMoment.CaseNumber = privateFields.Contains("|CASENUMBER|") ? savedEntity.CaseNumber : contactMoment.CaseNumber;
                // One token can cover several fields: CUSTOMERROLE governs both CustomerRole and
                // CustomerRoleFreeText, and SUBJECT and MEMO likewise take their free-text fields
                // with them.
                contactMoment.CustomerRole = privateFields.Contains("|CUSTOMERROLE|") ? savedEntity.CustomerRole : contactMoment.CustomerRole;
                contactMoment.CustomerRoleFreeText = privateFields.Contains("|CUSTOMERROLE|") ? savedEntity.CustomerRoleFreeText : contactMoment.CustomerRoleFreeText;
                contactMoment.ContactPerson = privateFields.Contains("|CONTACTPERSON|") ? savedEntity.ContactPerson : contactMoment.ContactPerson;
                contactMoment.ContactPhoneNumber = privateFields.Contains("|CONTACTPHONENUMBER|") ? savedEntity.ContactPhoneNumber : contactMoment.ContactPhoneNumber;
                contactMoment.ContactEmail = privateFields.Contains("|CONTACTEMAIL|") ? savedEntity.ContactEmail : contactMoment.ContactEmail;
                contactMoment.Subject = privateFields.Contains("|SUBJECT|") ? savedEntity.Subject : contactMoment.Subject;
                contactMoment.SubjectFreeText = privateFields.Contains("|SUBJECT|") ? savedEntity.SubjectFreeText : contactMoment.SubjectFreeText;
                contactMoment.Memo = privateFields.Contains("|MEMO|") ? savedEntity.Memo : contactMoment.Memo;
                contactMoment.MemoFreeText = privateFields.Contains("|MEMO|") ? savedEntity.MemoFreeText : contactMoment.MemoFreeText;
                contactMoment.Tags = privateFields.Contains("|TAGS|") ? savedEntity.Tags : contactMoment.Tags;
                contactMoment.Notes = privateFields.Contains("|NOTES|") ? savedEntity.Notes : contactMoment.Notes;
                contactMoment.AssignedMailbox = privateFields.Contains("|ASSIGNEDMAILBOX|") ? savedEntity.AssignedMailbox : contactMoment.AssignedMailbox;
                // The DURATION token governs SessionTime, so token names do not always match
                // property names.
                contactMoment.SessionTime = privateFields.Contains("|DURATION|") ? savedEntity.SessionTime : contactMoment.SessionTime;
            }

            return contactMoment;
        }

        /// <summary>
        /// Blanks the named fields to empty strings on the entity itself, using the same tokens as
        /// ToPrivateDto. Unlike ToPrivateDto, it records nothing on the object, so
        /// FromPrivateEntity cannot later tell which fields it blanked. A null or empty
        /// privateFields leaves the entity unchanged, and a null entity with a non-empty
        /// privateFields throws.
        /// </summary>
        public static ContactMoment ToPrivateEntity(ContactMoment contactMoment, string privateFields)
        {
            if (!string.IsNullOrEmpty(privateFields))
            {
                contactMoment.CaseNumber = privateFields.Contains("|CASENUMBER|") ? "" : contactMoment.CaseNumber;
                contactMoment.CustomerRole = privateFields.Contains("|CUSTOMERROLE|") ? "" : contactMoment.CustomerRole;
                contactMoment.CustomerRoleFreeText = privateFields.Contains("|CUSTOMERROLE|") ? "" : contactMoment.CustomerRoleFreeText;
                contactMoment.ContactPerson = privateFields.Contains("|CONTACTPERSON|") ? "" : contactMoment.ContactPerson;
                contactMoment.ContactPhoneNumber = privateFields.Contains("|CONTACTPHONENUMBER|") ? "" : contactMoment.ContactPhoneNumber;
                contactMoment.ContactEmail = privateFields.Contains("|CONTACTEMAIL|") ? "" : contactMoment.ContactEmail;
                contactMoment.Subject = privateFields.Contains("|SUBJECT|") ? "" : contactMoment.Subject;
                contactMoment.SubjectFreeText = privateFields.Contains("|SUBJECT|") ? "" : contactMoment.SubjectFreeText;
                contactMoment.Memo = privateFields.Contains("|MEMO|") ? "" : contactMoment.Memo;
                contactMoment.MemoFreeText = privateFields.Contains("|MEMO|") ? "" : contactMoment.MemoFreeText;
                contactMoment.Tags = privateFields.Contains("|TAGS|") ? "" : contactMoment.Tags;
                contactMoment.Notes = privateFields.Contains("|NOTES|") ? "" : contactMoment.Notes;
                contactMoment.AssignedMailbox = privateFields.Contains("|ASSIGNEDMAILBOX|") ? "" : contactMoment.AssignedMailbox;
                contactMoment.SessionTime = privateFields.Contains("|DURATION|") ? "" : contactMoment.SessionTime;
            }

            return contactMoment;
        }

        /// <summary>
        /// Masks each DTO when privateFields is non-empty and the list has items; otherwise it
        /// returns the argument unchanged, including null. The returned list is new, but its
        /// elements are the same DTO objects changed in place, so the caller's original list shows
        /// the masking too.
        /// </summary>
        public static List<ContactMomentDto> ToPrivateDto(List<ContactMomentDto> contactMomentDtoList, string privateFields)
        {
            if (!string.IsNullOrEmpty(privateFields) && contactMomentDtoList != null && contactMomentDtoList.Any())
            {
                var privateTexts = new List<ContactMomentDto>();
                foreach (var contactMomentDto in contactMomentDtoList)
                {
                    privateTexts.Add(ToPrivateDto(contactMomentDto, privateFields));
                }

                contactMomentDtoList = privateTexts;
            }

            return contactMomentDtoList;
        }

        /// <summary>
        /// Sets each named field to an empty string rather than null and stores privateFields on
        /// the DTO. That stored value is the only way FromDto later learns which fields were
        /// masked. Fields not named keep their values, and a null privateFields or a null DTO
        /// returns the argument unchanged.
        /// </summary>
        public static ContactMomentDto ToPrivateDto(ContactMomentDto contactMomentDto, string privateFields)
        {
            if (!string.IsNullOrEmpty(privateFields) && contactMomentDto != null)
            {
                contactMomentDto.CaseNumber = privateFields.Contains("|CASENUMBER|") ? "" : contactMomentDto.CaseNumber;
                contactMomentDto.CustomerRole = privateFields.Contains("|CUSTOMERROLE|") ? "" : contactMomentDto.CustomerRole;
                contactMomentDto.CustomerRoleFreeText = privateFields.Contains("|CUSTOMERROLE|") ? "" : contactMomentDto.CustomerRoleFreeText;
                contactMomentDto.ContactPerson = privateFields.Contains("|CONTACTPERSON|") ? "" : contactMomentDto.ContactPerson;
                contactMomentDto.ContactPhoneNumber = privateFields.Contains("|CONTACTPHONENUMBER|") ? "" : contactMomentDto.ContactPhoneNumber;
                contactMomentDto.ContactEmail = privateFields.Contains("|CONTACTEMAIL|") ? "" : contactMomentDto.ContactEmail;
                contactMomentDto.Subject = privateFields.Contains("|SUBJECT|") ? "" : contactMomentDto.Subject;
                contactMomentDto.SubjectFreeText = privateFields.Contains("|SUBJECT|") ? "" : contactMomentDto.SubjectFreeText;
                contactMomentDto.Memo = privateFields.Contains("|MEMO|") ? "" : contactMomentDto.Memo;
                contactMomentDto.MemoFreeText = privateFields.Contains("|MEMO|") ? "" : contactMomentDto.MemoFreeText;
                contactMomentDto.Tags = privateFields.Contains("|TAGS|") ? "" : contactMomentDto.Tags;
                contactMomentDto.Notes = privateFields.Contains("|NOTES|") ? "" : contactMomentDto.Notes;
                contactMomentDto.AssignedMailbox = privateFields.Contains("|ASSIGNEDMAILBOX|") ? "" : contactMomentDto.AssignedMailbox;
                contactMomentDto.SessionTime = privateFields.Contains("|DURATION|") ? "" : contactMomentDto.SessionTime;
                // Without this, FromDto would restore nothing, and the blanked empty strings would
                // replace the saved values.
                contactMomentDto.PrivateFields = privateFields;
            }

            return contactMomentDto;
        }
    }
}
