using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using System.Collections.Generic;

namespace Dorneno.Kcs.Persons.Entities
{
    [Schema(ClassType.Entity)]
    public class PersonAddress : BaseEntity
    {
        #region Fields

        private Address address;
        private string personId;
        private AddressType addressType;

        #endregion

        #region Properties

        /// <summary>
        /// Address of the person
        /// </summary>
        public virtual Address Address
        {
            get { return this.address; }
            set { this.address = value; }
        }

        /// <summary>
        /// Id of the person
        /// </summary>
        public virtual string PersonId
        {
            get { return this.personId; }
            set { this.personId = value; }
        }

        /// <summary>
        /// Address type of the person
        /// </summary>
        public virtual AddressType AddressType
        {
            get { return this.addressType; }
            set { this.addressType = value; }
        }
        #endregion

        #region FromDto

        /// <summary>
        /// convert dto to Entity
        /// </summary>
        /// <param name="personAddressDto">Person address dto</param>
        /// <returns>Person address entity</returns>
        public static PersonAddress FromDto(Dtos.PersonAddressDto personAddressDto)
        {
            PersonAddress personAddress = null;

            if (personAddressDto != null)
            {
                personAddress = new PersonAddress();
                personAddress.Id = personAddressDto.Id;
                personAddress.Address = Address.FromDto(personAddressDto.Address);
            }

            return personAddress;
        }

        /// <summary>
        /// convert dto to Entity list
        /// </summary>
        /// <param name="personAddressDtoList">Person address dto list</param>
        /// <returns>Person address entity list</returns>
        public static HashSet<PersonAddress> FromDto(IList<Dtos.PersonAddressDto> personAddressDtoList)
        {
            HashSet<PersonAddress> personAddressList = null;

            if (personAddressDtoList != null)
            {
                personAddressList = new HashSet<PersonAddress>();
                foreach (var item in personAddressDtoList)
                {
                    personAddressList.Add(FromDto(item));
                }
            }

            return personAddressList;
        }
        #endregion

        #region ToDto

        /// <summary>
        /// convert entity to dto
        /// </summary>
        /// <param name="personAddress">Person address entity</param>
        /// <returns>Person address dto</returns>
        public static Dtos.PersonAddressDto ToDto(PersonAddress personAddress)
        {
            Dtos.PersonAddressDto personAddressDto = null;

            if (personAddress != null)
            {
                personAddressDto = new Dtos.PersonAddressDto();
                personAddressDto.Id = personAddress.Id;
                personAddressDto.Address = Address.ToDto(personAddress.Address);
            }

            return personAddressDto;
        }

        /// <summary>
        /// convert entity list to dto
        /// </summary>
        /// <param name="personAddressList">Person address entity list</param>
        /// <returns>Person address dto list</returns>
        public static List<Dtos.PersonAddressDto> ToDto(ISet<PersonAddress> personAddressList)
        {
            List<Dtos.PersonAddressDto> personAddressDtoList = null;

            if (personAddressList != null)
            {
                personAddressDtoList = new List<Dtos.PersonAddressDto>();
                foreach (PersonAddress item in personAddressList)
                {
                    personAddressDtoList.Add(ToDto(item));
                }
            }

            return personAddressDtoList;
        }

        /// <summary>
        /// convert entity list of the person to particular dto
        /// </summary>
        /// <param name="personAddresses">Person address entity list</param>
        /// <param name="addressType">Type of address</param>
        /// <returns>Person address dto</returns>
        internal static Dtos.PersonAddressDto ToDto(ISet<PersonAddress> personAddresses, AddressType addressType)
        {
            Dtos.PersonAddressDto personAddressDto = null;

            if (personAddresses.Count == 0)
                return personAddressDto;

            foreach (PersonAddress item in personAddresses)
            {
                if (item.AddressType == addressType)
                {
                    personAddressDto = ToDto(item);
                    break;
                }
            }

            return personAddressDto;
        }
        #endregion
    }
  }
