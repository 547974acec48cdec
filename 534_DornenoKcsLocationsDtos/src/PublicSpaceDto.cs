/*
 * Links a public space identifier to its city and its municipal record, and holds three lists of
 * house numbers.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Locations.Dtos
{
    [Serializable]
    [Schema((ClassType)2)]
    public class PublicSpaceDto : BaseDto
    {
        public CityDto CityDto;

        public string Identification;

        public MunicipalPublicSpaceDto MunicipalPublicSpaceDto;

        /// <summary>
        /// All three lists start empty rather than null. The class does not keep the even and
        /// uneven lists in step with the full range.
        /// </summary>
        public List<int> HouseNumberRange = new System.Collections.Generic.List<int>();

        public List<int> HouseNumberRangeEven = new System.Collections.Generic.List<int>();

        public List<int> HouseNumberRangeUneven = new System.Collections.Generic.List<int>();
    }
}
