/*
 * Describes one partnership: the partners as a PersonDto list, plus a country, municipality, place
 * and date for its start and its end, an end reason and a type string.
 */
using System;
using System.Collections.Generic;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Persons.Dtos
{
    [Schema(ClassType.Class)]
    [Serializable]
    public class PartnershipDto : BaseDto
    {
        #region Field members

        public string EndCountryId;

        public DateTime EndDate;

        public string EndMunicipalityId;

        public string EndPlace;

        public string EndReason;

        /// <summary>
        /// Null until assigned; no constructor or initializer creates this list.
        /// </summary>
        public List<PersonDto> Partners;

        public string StartCountryId;

        public DateTime StartDate;

        public string StartMunicipalityId;

        public string StartPlace;

        #endregion

        public string PartnershipType;
        #region Default constructor

        public PartnershipDto()
        {
        }

        #endregion
    }
}
