/*
 * Carries one address mark: house number and addition, zip code, validity period, the public space
 * and city it lies in, and a map point. Extra detail goes in the number-mark or other-mark
 * sub-object. ObjectType records the kind, but the class does not check it against which
 * sub-object is set.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class AddressableObjectMarkDto : BaseDto
    {
        public AddressableObjectMarkDtoTypeOption ObjectType;

        public PublicSpaceDto PublicSpaceDto;

        public CityDto CityDto;

        /// <summary>
        /// An unset DateTime holds DateTime.MinValue, not null.
        /// </summary>
        public DateTime EndDateValidity;

        public int HouseNumber;

        public string HouseNumberAddition;

        public string Identification;

        public DateTime StartDateValidity;

        public string ZipCode;

        public AddressableObjectNumberMarkDto AddressableObjectNumberMarkDto;

        public AddressableObjectOtherMarkDto AddressableObjectOtherMarkDto;

        public EntityFqdn RelatedEntityFqdn;

        public CoordinateDto MapLocation;
    }
}
