/*
 * Serializable country record holding a numeric code, an ISO code, a name and the dates that bound
 * its validity.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Dto class for country.
    /// </summary>
    [Schema(ClassType.Dto)]
    [Serializable]
    public class CountryDto : BaseDto
    {
        public int Code;
        public string CodeIso;
        public DateTime EndDateValidity;
        public string Name;
        public DateTime StartDateValidity;
    }
}
