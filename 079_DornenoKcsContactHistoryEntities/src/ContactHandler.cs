/*
 * Holds the user identity of whoever handled a contact moment and maps it to and from
 * ContactHandlerDto, copying only Id and UserId. The single-item conversions return null for null
 * input. The list conversions call them once per element, so a null list stays null and null
 * elements stay null in their positions.
 */
namespace Dorneno.Kcs.ContactHistory.Entities
{
    using System.Collections.Generic;

    using Dorneno.Kcs.ContactHistory.Dtos;
    using Dorneno.Kcs.Core.Entities;
    using Dorneno.Kcs.Core.Global;

    [Schema(ClassType.Physical)]
    public class ContactHandler : BaseEntity
    {
        public ContactHandler()
            : base()
        {
        }

        /// <summary>
        /// Backing field for UserId. No validation is done, so null or empty values pass through
        /// both conversions unchanged.
        /// </summary>
        private string userId;
        public virtual string UserId
        {
            get
            {
                return this.userId;
            }
            set
            {
                this.userId = value;
            }
        }

        /// <summary>
        /// CallbackAttempt.ToDto and ContactHistory.ToDto call this for their Handler. A moment
        /// without a handler therefore gets a null HandlerDto rather than an error.
        /// </summary>
        public static ContactHandlerDto ToDto(ContactHandler contactHandler)
        {
            ContactHandlerDto dto = null;

            if (contactHandler != null)
            {
                dto = new ContactHandlerDto();
                dto.Id = contactHandler.Id;
                dto.UserId = contactHandler.UserId;
            }

            return dto;
        }

        public static List<ContactHandlerDto> ToDto(IList<ContactHandler> contactHandlerList)
        {
            List<ContactHandlerDto> contactHandlerDtoList = null;

            if (contactHandlerList != null)
            {
                contactHandlerDtoList = new List<ContactHandlerDto>();

                foreach (ContactHandler contactHandler in contactHandlerList)
                {
                    contactHandlerDtoList.Add(ContactHandler.ToDto(contactHandler));
                }
            }

            return contactHandlerDtoList;
        }

        /// <summary>
        /// Declared to return IList but builds a List. Null input yields null rather than an empty
        /// list, so callers must check before iterating.
        /// </summary>
        public static IList<ContactHandler> FromDto(List<ContactHandlerDto> contactHandlerDtoList)
        {
            List<ContactHandler> contactHandlerList = null;

            if (contactHandlerDtoList != null)
            {
                contactHandlerList = new List<ContactHandler>();

                foreach (ContactHandlerDto contactHandlerDto in contactHandlerDtoList)
                {
                    contactHandlerList.Add(ContactHandler.FromDto(contactHandlerDto));
                }
            }

            return contactHandlerList;
        }

        /// <summary>
        /// Creates a fresh entity rather than looking one up, so the result carries only the Id and
        /// UserId taken from the DTO.
        /// </summary>
        public static ContactHandler FromDto(ContactHandlerDto contactHandlerDto)
        {
            ContactHandler contactHandler = null;

            if (contactHandlerDto != null)
            {
                contactHandler = new ContactHandler();
                contactHandler.Id = contactHandlerDto.Id;
                contactHandler.UserId = contactHandlerDto.UserId;
            }

            return contactHandler;
        }
    }
}
