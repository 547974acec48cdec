/*
 * Converts general contact-history moments to and from ContactHistoryDto. The single-item and list
 * overloads all return null for null input. Outbound, the contact type is turned into localized
 * text via a resource key, and the handler and objects are converted by ContactHandler and
 * ContactObject. Inbound, the stored fields are copied back and the display text is discarded.
 * Both directions force ContactHistoryType to ContactHistory. Unlike CallbackAttempt, this class
 * sets no StringRepresentationStaticText.
 */
namespace Dorneno.Kcs.ContactHistory.Entities
{
    using System.Collections.Generic;

    using Dorneno.Kcs.ContactHistory.Dtos;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Resources;

    [Schema(ClassType.Physical)]
    public class ContactHistory : ContactMoment
    {
        /// <summary>
        /// Sets the discriminator at construction, so new instances and those created in FromDto
        /// are typed as ContactHistory before any fields are copied.
        /// </summary>
        public ContactHistory()
            : base()
        {
            this.ContactHistoryType = Dtos.ContactHistoryType.ContactHistory;
        }

        /// <summary>
        /// Returns null for a null entity, which lets the list overload map null elements to null
        /// entries instead of failing.
        /// </summary>
        public static ContactHistoryDto ToDto(ContactHistory contactHistory)
        {
            ContactHistoryDto dto = null;

            if (contactHistory != null)
            {
                dto = new ContactHistoryDto();
                dto.Id = contactHistory.Id;

                // The key is the enum member name with a fixed prefix: a member named Foo gives
                // ContactType_Foo. Its localized text goes to ContactTypeText, and ContactType
                // still carries the raw value.
                string contactTypeEnum = "ContactType_" + contactHistory.ContactType.ToString();
                dto.ContactTypeText = Dorneno.Kcs.Core.Resources.Resources.ToString(contactTypeEnum);
                dto.ContactType = contactHistory.ContactType;
                dto.ContactSource = contactHistory.ContactSource;
                dto.EndDate = contactHistory.EndDate;
                // Delegates to ContactHandler.ToDto, which yields null when the moment has no
                // handler.
                dto.HandlerDto = ContactHandler.ToDto(contactHistory.Handler);
                dto.Memo = contactHistory.Memo;
                dto.MemoFreeText = contactHistory.MemoFreeText;
                dto.ObjectDtos = ContactObject.ToDto(contactHistory.Objects);
                dto.StartDate = contactHistory.StartDate;
                dto.Subject = contactHistory.Subject;
                dto.SubjectFreeText = contactHistory.SubjectFreeText;
                dto.LastChangedDate = contactHistory.LastChangedDate;

                // Set from the class rather than the entity's field, so the DTO is always labelled
                // ContactHistory.
                dto.ContactHistoryType = Dtos.ContactHistoryType.ContactHistory;

                dto.ContactPerson = contactHistory.ContactPerson;
                dto.ContactPhoneNumber = contactHistory.ContactPhoneNumber;
            }

            return dto;
        }

        /// <summary>
        /// One output entry per input element, in the same order. A null list returns null and an
        /// empty list returns an empty list.
        /// </summary>
        public static List<ContactHistoryDto> ToDto(IList<ContactHistory> contactHistoryList)
        {
            List<ContactHistoryDto> contactHistoryDtoList = null;

            if (contactHistoryList != null)
            {
                contactHistoryDtoList = new List<ContactHistoryDto>();

                foreach (ContactHistory contactHistory in contactHistoryList)
                {
                    contactHistoryDtoList.Add(ContactHistory.ToDto(contactHistory));
                }
            }

            return contactHistoryDtoList;
        }

        /// <summary>
        /// Calls the single-item FromDto per element, so null DTO entries become null entities in
        /// the result.
        /// </summary>
        public static List<ContactHistory> FromDto(List<ContactHistoryDto> contactHistoryDtoList)
        {
            List<ContactHistory> contactHistoryList = null;

            if (contactHistoryDtoList != null)
            {
                contactHistoryList = new List<ContactHistory>();

                foreach (ContactHistoryDto contactHistoryDto in contactHistoryDtoList)
                {
                    contactHistoryList.Add(ContactHistory.FromDto(contactHistoryDto));
                }
            }

            return contactHistoryList;
        }

        /// <summary>
        /// ContactTypeText is not read back, because it is derived from ContactType on the way out.
        /// Changing that text in the DTO has no effect on the entity.
        /// </summary>
        public static ContactHistory FromDto(ContactHistoryDto contactHistoryDto)
        {
            ContactHistory contactHistory = null;

            if (contactHistoryDto != null)
            {
                contactHistory = new ContactHistory();
                contactHistory.Id = contactHistoryDto.Id;
                contactHistory.ContactType = contactHistoryDto.ContactType;
                contactHistory.ContactSource = contactHistoryDto.ContactSource;
                contactHistory.EndDate = contactHistoryDto.EndDate;
                contactHistory.Handler = ContactHandler.FromDto(contactHistoryDto.HandlerDto);
                contactHistory.Memo = contactHistoryDto.Memo;
                contactHistory.MemoFreeText = contactHistoryDto.MemoFreeText;
                contactHistory.Objects = ContactObject.FromDto(contactHistoryDto.ObjectDtos);
                contactHistory.StartDate = contactHistoryDto.StartDate;
                contactHistory.Subject = contactHistoryDto.Subject;
                contactHistory.SubjectFreeText = contactHistoryDto.SubjectFreeText;
                contactHistory.LastChangedDate = contactHistoryDto.LastChangedDate;
                // Overrides whatever type the DTO carries, keeping the entity's discriminator
                // consistent with its class.
                contactHistory.ContactHistoryType = Dtos.ContactHistoryType.ContactHistory;
                contactHistory.ContactPerson = contactHistoryDto.ContactPerson;
                contactHistory.ContactPhoneNumber = contactHistoryDto.ContactPhoneNumber;
            }

            return contactHistory;
        }
    }
}
