/*
 * Maps postal address records between the Address entity and AddressDto in both directions, one
 * object at a time or a list at a time. The list overloads loop over their input and call the
 * single-object overload for each element, so the null and field rules of the single-object
 * mapping hold for every item. The nested country is passed to Country's own FromDto and ToDto,
 * which keeps its date handling in one place. Of the BaseEntity members, only Id is carried
 * across.
 */
using System.Collections.Generic;

using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Core.Entities
{
    [Schema(ClassType.Entity)]
    public class Address : BaseEntity
    {
        #region Fields
        /// <summary>
        /// The string fields start as empty strings, so a newly constructed Address reads back ""
        /// rather than null until set. FromDto overwrites them with whatever the DTO holds, which
        /// may be null.
        /// </summary>
        string streetName = string.Empty;
        string zipcode = string.Empty;
        /// <summary>
        /// Plain int, so an address without a house number is stored as 0.
        /// </summary>
        int houseNumber;
        string houseNumberAddition = string.Empty;
        string city = string.Empty;
        string state = string.Empty;
        Country country;
        string postbus = string.Empty;
        #endregion

        #region Properties
        public virtual string StreetName
        {
            get { return streetName; }
            set { streetName = value; }
        }

        public virtual string ZipCode
        {
            get { return zipcode; }
            set { zipcode = value; }
        }

        public int HouseNumber
        {
            get { return houseNumber; }
            set { houseNumber = value; }
        }

        public virtual string HouseNumberAddition
        {
            get { return houseNumberAddition; }
            set { houseNumberAddition = value; }
        }

        public virtual string City
        {
            get { return city; }
            set { city = value; }
        }

        public virtual string State
        {
            get { return state; }
            set { state = value; }
        }

        public virtual Country Country
        {
            get { return country; }
            set { country = value; }
        }

        public virtual string Postbus
        {
            get { return postbus; }
            set { postbus = value; }
        }
        #endregion

        #region Public Methods

        public static Address FromDto(AddressDto addressDto)
        {
            Address address = null;

            if (addressDto != null)
            {
                address = new Address();
                address.Id = addressDto.Id;
                address.StreetName = addressDto.StreetName;
                address.ZipCode = addressDto.ZipCode;
                // The DTO's house number is nullable, and a missing one becomes 0 here. ToDto then
                // writes 0 back, so a DTO with no house number comes back from a round trip with
                // 0, not null.
                address.HouseNumber = addressDto.HouseNumber.GetValueOrDefault();
                address.HouseNumberAddition = addressDto.HouseNumberAddition;
                address.City = addressDto.City;
                address.State = addressDto.State;
                // Postbus and POBoxNumber hold the same value under different names on the two
                // sides.
                address.Postbus = addressDto.POBoxNumber;
                // A null DTO country yields a null Country, because Country.FromDto returns null
                // for null input.
                address.Country = Country.FromDto(addressDto.Country);
            }
            return address;
        }


        public static List<Address> FromDto(IList<AddressDto> addressDtoList)
        {
            List<Address> addressList = null;
            // A null list gives null and an empty list gives an empty list. A null element gives a
            // null entry in the same position, so the output has the input's count and order.
            if (addressDtoList != null)
            {
                addressList = new List<Address>();
                foreach (AddressDto addressDto in addressDtoList)
                {
                    addressList.Add(FromDto(addressDto));
                }

            }

            return addressList;

        }
        public static AddressDto ToDto(Address address)
        {
            AddressDto addressDto = null;
            // A null entity maps to a null DTO rather than an empty one.
            if (address != null)
            {
                addressDto = new AddressDto();
                addressDto.Id = address.Id;
                addressDto.StreetName = address.StreetName;
                addressDto.ZipCode = address.ZipCode;
                addressDto.HouseNumber = address.HouseNumber;
                addressDto.HouseNumberAddition = address.HouseNumberAddition;
                addressDto.City = address.City;
                addressDto.State = address.State;
                addressDto.POBoxNumber = address.Postbus;
                addressDto.Country = Entities.Country.ToDto(address.Country);
            }
            return addressDto;
        }


        public static List<AddressDto> ToDto(IList<Address> addressList)
        {
            // Same list rules as the FromDto overload: null in gives null out, and otherwise there
            // is one DTO per element, in order, with null elements kept as null.
            List<AddressDto> addressDtoList = null;
            if (addressList != null)
            {
                addressDtoList = new List<AddressDto>();
                foreach (Address address in addressList)
                {
                    addressDtoList.Add(ToDto(address));
                }
            }

            return addressDtoList;

        }
        #endregion
    }
}
