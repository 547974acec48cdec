/*
 * Address location made up of zip code, house number, addition, letter and an identifier.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using Newtonsoft.Json;

namespace Dorneno.Kcs.Faqs.Dtos
{
    [Schema(ClassType.Dto)]
    [Serializable]
    public class ZipCodeLocationDto : BaseDto
    {
        public string ZipCode;

        /// <summary>
        /// Not nullable, so an unset house number reads as 0.
        /// </summary>
        public int HouseNumber;

        public string HouseNumberAddition;

        public string HouseLetter;

        public string Identifier;
    }
}
