/*
 * Maps an external address DTO onto the core address DTO as an extension method. Postcode, city
 * and street are copied directly, the house number is parsed, and the three house-number suffix
 * parts are joined into one addition. The country code is wrapped in a new country DTO, and a
 * debug line is logged after each field.
 */
using Dorneno.Integrations.ExternalData.Dtos;
using Dorneno.Kcs.Core.Dtos;
using log4net;

namespace Dorneno.Integrations.ExternalData.Mappers.Kcs
{
    /// <summary>
    /// Help for mapping.
    /// </summary>
    public static class AddressDtoExtention
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddressDtoExtention));

        /// <summary>
        /// Convert to kcs.
        /// </summary>
        /// <param name="edpAddressDto">The EDP address dto.</param>
        /// <returns>The Dto</returns>
        public static Dorneno.Kcs.Core.Dtos.AddressDto ToKcsDto(this ExternalData.Dtos.AddressDto edpAddressDto)
        {
            Logger.DebugFormat("Mapping core address...");
            var addressDto = new Dorneno.Kcs.Core.Dtos.AddressDto();
            addressDto.ZipCode = edpAddressDto.PostCode;
            Logger.DebugFormat("ZipCode='{0}'", addressDto.ZipCode);
            addressDto.City = edpAddressDto.City;
            Logger.DebugFormat("City='{0}'", addressDto.City);
            addressDto.StreetName = edpAddressDto.Street;
            Logger.DebugFormat("StreetName='{0}'", addressDto.StreetName);
            int n;
            // HouseNumber is set only when the text parses as an int. "12" gives 12, while "12a",
            // empty text or null leaves the property as the new DTO had it.
            if (int.TryParse(edpAddressDto.HouseNumber, out n))
            {
                addressDto.HouseNumber = n;
            }

            Logger.DebugFormat("HouseNumber='{0}'", addressDto.HouseNumber);
            // string.Format turns null arguments into empty text, so letter "A", no addon and
            // indication "bis" give "Abis". When all three are missing the result is an empty
            // string, not null.
            addressDto.HouseNumberAddition = string.Format("{0}{1}{2}",
                                                edpAddressDto.HouseLetter,
                                                edpAddressDto.HouseNumberAddon,
                                                edpAddressDto.HouseNumberIndication);
            Logger.DebugFormat("HouseNumberAddition='{0}'", addressDto.HouseNumberAddition);
            var country = new CountryDto();
            country.CodeIso = edpAddressDto.CountryCode;
            Logger.DebugFormat("country.CodeIso='{0}'", country.CodeIso);
            addressDto.Country = country;
            Logger.DebugFormat("Mapped core address.");
            return addressDto;
        }
    }
}
