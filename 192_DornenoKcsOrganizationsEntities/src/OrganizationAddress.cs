/*
 * Converts between the stored set of organization addresses and the single RegistrationAddress an
 * OrganizationDto carries. AddressListFromDto wraps the one DTO address in a new set, and ToDto
 * reduces a set back to the first element it enumerates. Conversion of the inner Address is handed
 * to Address.FromDto and Address.ToDto.
 */
using System.Collections.Generic;
using Dorneno.Kcs.Organizations.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Organizations.Entities
{
    [Schema(Dorneno.Kcs.Core.Global.ClassType.Entity)]
    public class OrganizationAddress : BaseEntity
    {
        private Address address;
        public virtual Address Address
        {
            get { return  address; }
            set { address = value; }
        }

        /// <summary>
        /// Not set by FromDto, so entities built there have a null OrganizationId.
        /// </summary>
        private string organizationId;

        public virtual string OrganizationId
        {
            get{ return  organizationId; }
            set{ organizationId = value; }
        }

        /// <summary>
        /// A null DTO gives null.
        /// </summary>
        public static OrganizationAddress FromDto(OrganizationAddressDto organizationAddressDto)
        {
            OrganizationAddress organizationAddress = null;

            if (organizationAddressDto != null)
            {
                organizationAddress = new OrganizationAddress
                                             {
                                                 Id = organizationAddressDto.Id,
                                                 Address = Address.FromDto(organizationAddressDto.Address)                                               
                                             };
            }
            return organizationAddress;
        }

        /// <summary>
        /// organizationDto itself must not be null. The result is null, not an empty set, when
        /// there is no address, and otherwise holds exactly one element.
        /// </summary>
        public static HashSet<OrganizationAddress> AddressListFromDto(OrganizationDto organizationDto)
        {
            HashSet<OrganizationAddress> list = null;

            if (organizationDto.RegistrationAddress != null)
            {
                list = new HashSet<OrganizationAddress>();
                list.Add(FromDto(organizationDto.RegistrationAddress));
            }

            return list;
        }

        /// <summary>
        /// A null or empty set gives null.
        /// </summary>
        public static OrganizationAddressDto ToDto(ISet<OrganizationAddress> organizationAddressList)
        {
            OrganizationAddressDto organizationAddressDto = null;
            if (organizationAddressList != null && organizationAddressList.Count != 0)
            {
                foreach(OrganizationAddress organizationAddress in organizationAddressList)
                {
                    organizationAddressDto = new OrganizationAddressDto
                    {
                        Id = organizationAddress.Id,
                        Address = Address.ToDto(organizationAddress.Address)
                    };          
                    // Only the first element is used; with more than one, which one a HashSet
                    // yields is unspecified.
                    break;
                }                
            }

            return organizationAddressDto;
        }
    }
}
