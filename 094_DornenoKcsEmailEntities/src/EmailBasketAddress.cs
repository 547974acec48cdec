/*
 * Converts between the EmailBasketAddress entity and its EmailBasketAddressDto in both directions,
 * for single objects and for lists. Each single-object method builds a fresh target and copies
 * only the inherited Id and EmailAddress, so any property added later must be copied in both
 * directions by hand. The list methods loop over their input and pass each element to the matching
 * single-object method, keeping the order. Null input gives null output at every level, and no
 * state is shared between calls.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Dtos;

namespace Dorneno.Kcs.Email.Entities
{
    [Schema(ClassType.Entity)]
    public class EmailBasketAddress : BaseEntity
    {
	    virtual public string EmailAddress { get; set; }
        
		/// <summary>
		/// A null DTO returns null rather than an empty entity, so callers must check the result.
		/// </summary>
		public static EmailBasketAddress FromDto(EmailBasketAddressDto emailBasketAddressDto)
        {
            EmailBasketAddress emailBasketAddress = null;
            if (emailBasketAddressDto != null)
            {
                emailBasketAddress = new EmailBasketAddress();
                emailBasketAddress.Id = emailBasketAddressDto.Id;
                emailBasketAddress.EmailAddress = emailBasketAddressDto.EmailAddress;
            }
            return emailBasketAddress;
        }

        /// <summary>
        /// A null list yields null and an empty list yields an empty list. A null element becomes a
        /// null entry at the same index, because the single-object overload returns null for it.
        /// </summary>
        public static List<EmailBasketAddress> FromDto(IList<EmailBasketAddressDto> emailBasketAddressDtoList)
        {
            List<EmailBasketAddress> emailBasketAddressList = null;
            if (emailBasketAddressDtoList != null)
            {
                emailBasketAddressList = new List<EmailBasketAddress>();
                foreach (var emailBasketAddressDto in emailBasketAddressDtoList)
                {
                    emailBasketAddressList.Add(EmailBasketAddress.FromDto(emailBasketAddressDto));
                }
            }
            return emailBasketAddressList;
        }
        
        /// <summary>
        /// Mirrors the single-object FromDto, copying the same two fields the other way.
        /// </summary>
        public static EmailBasketAddressDto ToDto(EmailBasketAddress emailBasketAddress)
        {
            EmailBasketAddressDto emailBasketAddressDto = null;
            if (emailBasketAddress != null)
            {
                emailBasketAddressDto = new EmailBasketAddressDto();
                emailBasketAddressDto.Id = emailBasketAddress.Id;
                emailBasketAddressDto.EmailAddress = emailBasketAddress.EmailAddress;
            }
            return emailBasketAddressDto;
        }
        
        public static List<EmailBasketAddressDto> ToDto(IList<EmailBasketAddress> emailBasketAddressList)
        {
            List<EmailBasketAddressDto> emailBasketAddressDtoList = null;
            if (emailBasketAddressList!=null)
            {
                emailBasketAddressDtoList = new List<EmailBasketAddressDto>();
                foreach (var emailBasketAddress in emailBasketAddressList)
                {
                    emailBasketAddressDtoList.Add(EmailBasketAddress.ToDto(emailBasketAddress));
                }
            }
            return emailBasketAddressDtoList;
        }
    }
}
