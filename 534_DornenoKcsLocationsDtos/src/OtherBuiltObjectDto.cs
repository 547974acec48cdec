/*
 * Detail for a built object that is not residential: official and partial addresses, public space,
 * location text, build date and a free-text type.
 */
using System;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class OtherBuiltObjectDto
    {
        public AddressableObjectMarkDto OfficialAddressDto;

        public DateTime BuiltDate;

        public string LocationDescription;

        public AddressableObjectMarkDto PartialAddressDto;

        public PublicSpaceDto PublicSpaceDto;

        public string OtherBuiltObjectType;
    }
}
